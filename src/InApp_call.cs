/*
 * Shows test buttons that buy or restore in-app products through KTInApp.SharedController(), and
 * reports what the controller sends back. Enabling the component starts a coroutine that waits one
 * second, registers the product ids with their display names and then subscribes the four result
 * handlers. Disabling the component removes those handlers. The handlers print the outcome, and
 * two of them play this object's AudioSource, so that component must be present.
 */
using System.Collections;
using UnityEngine;

public class InApp_call : MonoBehaviour
{
	private void Start()
	{
	}

	/// <summary>
	/// OnGUI can run several times per frame, but GUI.Button returns true only for the event in
	/// which the click lands, so each click sends one request.
	/// </summary>
	private void OnGUI()
	{
		if (GUI.Button(new Rect(100f, 100f, 100f, 50f), "Buy Apache"))
		{
			KTInApp.SharedController().Purchase("apache_v1", "test1@mail.example");
		}
		if (GUI.Button(new Rect(100f, 200f, 100f, 50f), "Buy KA-50"))
		{
			KTInApp.SharedController().Purchase("ka50_v1", "test1@mail.example");
		}
		if (GUI.Button(new Rect(100f, 300f, 100f, 50f), "Restore"))
		{
			KTInApp.SharedController().RestorePurchases();
		}
		if (GUI.Button(new Rect(100f, 400f, 100f, 50f), "Buy Tiger"))
		{
			KTInApp.SharedController().Purchase("tiger_v1", null);
		}
	}

	private void OnEnable()
	{
		base.StartCoroutine(this.SetupInAppIds());
	}

	private void OnDisable()
	{
		KTInApp.SharedController().KTPurchaseSuccessful -= this.PurchaseSuccessful;
		KTInApp.SharedController().KTPurchaseFailed -= this.PurchaseFailed;
		KTInApp.SharedController().KTRestorePurchaseSuccessful -= this.RestoreSuccessful;
		KTInApp.SharedController().KTRestorePurchaseFailed -= this.RestoreFailed;
	}

	private IEnumerator SetupInAppIds()
	{
		yield return new WaitForSeconds(1f);
		// inappIds and names are parallel arrays: entry i of one goes with entry i of the other.
		// Both must keep the same 20 entries in the same order.
		string[] inappIds = new string[]
		{
			"uh60",
			"mi8_v1",
			"apache_v1",
			"uh1_v1",
			"oh6_v1",
			"mountains_v1",
			"desert_v1",
			"mi24_v3",
			"ka50_v1",
			"carrierops",
			"cobra_v1",
			"chinook_v1",
			"afghanistan_v1",
			"ch53_v1",
			"kiowa_v1",
			"tiger_v1",
			"stealthhawk_v3",
			"osprey_v1",
			"pavehawk_v1",
			"vietnam_v1"
		};
		string[] names = new string[]
		{
			"UH-60",
			"Mi-8",
			"AH-64",
			"UH-1",
			"OH-6",
			"Mountains",
			"Desert",
			"Mi-24",
			"Ka-50",
			"Carrier Ops",
			"AH-1",
			"CH-43",
			"Afghanistan",
			"CH-53",
			"Kiowa",
			"Tiger",
			"StealthHawk",
			"Osprey",
			"PaveHawk",
			"Vietnam"
		};
		// The handlers are attached only after this call, so no handler here receives a result
		// raised before this point.
		KTInApp.SharedController().InitializeInApps(inappIds, names, true, false);
		KTInApp.SharedController().KTPurchaseSuccessful += this.PurchaseSuccessful;
		KTInApp.SharedController().KTPurchaseFailed += this.PurchaseFailed;
		KTInApp.SharedController().KTRestorePurchaseSuccessful += this.RestoreSuccessful;
		KTInApp.SharedController().KTRestorePurchaseFailed += this.RestoreFailed;
		yield break;
	}

	private void PurchaseSuccessful(string productId)
	{
		MonoBehaviour.print("purchase success of " + productId);
		base.GetComponent<AudioSource>().Play();
	}

	private void PurchaseFailed(string error)
	{
		MonoBehaviour.print("purchase failed with error " + error);
	}

	private void RestoreFailed(string error)
	{
		MonoBehaviour.print("restore failed with error " + error);
	}

	private void RestoreSuccessful(string productId)
	{
		MonoBehaviour.print("restore success of " + productId);
		// Of all restored ids, only this one plays the sound.
		if (productId == "apache_v1")
		{
			base.GetComponent<AudioSource>().Play();
			MonoBehaviour.print("APACHE JSI JIZ ZAKOUPIL A JE OBNOVEN");
		}
		else
		{
			MonoBehaviour.print(productId + " JE ZAMKNUTO");
		}
	}
}
