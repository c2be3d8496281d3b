using UnityEngine;

public class RateTheApp : MonoBehaviour
{

private bool show_rate;

    public void Rate_The_App()
       {
       // The market scheme opens the Android store, so productName must equal the package id.
       Application.OpenURL("market://details?id=" + Application.productName);
       }

}
