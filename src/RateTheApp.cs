using UnityEngine;

public class RateTheApp : MonoBehaviour
{

private bool show_rate;

    public void Rate_The_App()
       {
       // The market scheme opens the Android store's page of this package id.
       Application.OpenURL("market://details?id=" + Application.identifier);
       }

}
