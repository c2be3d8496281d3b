// Stand-in for the KTInApp in-app billing plug-in: a shared controller that takes the product ids,
// purchase and restore requests, and reports back through C# events, as InApp_call subscribes to
// them. There is no store here: every Purchase and RestorePurchases is answered with the FAILED
// event (nothing is ever paid). Only a test may report a success, through ReportSuccessForTest,
// which no script calls.
using System;

public class KTInApp
{
	private static KTInApp shared;

	/// <summary>The one controller, made on first use.</summary>
	public static KTInApp SharedController()
	{
		if (shared == null)
		{
			shared = new KTInApp();
		}
		return shared;
	}

	/// <summary>Raised with the product id of a successful purchase.</summary>
	public event Action<string> KTPurchaseSuccessful;

	/// <summary>Raised with an error text when a purchase fails.</summary>
	public event Action<string> KTPurchaseFailed;

	/// <summary>Raised with the product id of each restored purchase.</summary>
	public event Action<string> KTRestorePurchaseSuccessful;

	/// <summary>Raised with an error text when a restore fails.</summary>
	public event Action<string> KTRestorePurchaseFailed;

	/// <summary>The product ids given to InitializeInApps (empty until then).</summary>
	public string[] ProductIds { get; private set; } = new string[0];

	/// <summary>
	/// Takes the product ids and their names, paired by index. The two store options are kept
	/// by the real plug-in for the native store; here they change nothing.
	/// </summary>
	public void InitializeInApps(string[] productIds, string[] productNames, bool firstOption, bool secondOption)
	{
		ProductIds = productIds ?? new string[0];
	}

	/// <summary>
	/// Asks to buy a product; the second argument is an account tag and may be null. With no
	/// store, the request is answered at once with KTPurchaseFailed.
	/// </summary>
	public void Purchase(string productId, string accountTag)
	{
		string reason = Array.IndexOf(ProductIds, productId) < 0
			? "unknown product " + productId
			: "purchase of " + productId + " not completed: no store available";
		KTPurchaseFailed?.Invoke(reason);
	}

	/// <summary>
	/// Asks to restore earlier purchases. With no store, it is answered at once with
	/// KTRestorePurchaseFailed.
	/// </summary>
	public void RestorePurchases()
	{
		KTRestorePurchaseFailed?.Invoke("restore not completed: no store available");
	}

	/// <summary>
	/// For tests only (no script calls it): reports that the store confirmed a payment for
	/// productId, raising KTPurchaseSuccessful, or KTRestorePurchaseSuccessful when restored is
	/// true.
	/// </summary>
	public void ReportSuccessForTest(string productId, bool restored = false)
	{
		if (restored)
		{
			KTRestorePurchaseSuccessful?.Invoke(productId);
		}
		else
		{
			KTPurchaseSuccessful?.Invoke(productId);
		}
	}
}
