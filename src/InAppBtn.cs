using UnityEngine;
using OnePF;

/// <summary>
/// Asks the billing for a product. A paid "buy_pro" removes the ads.
/// </summary>
public class InAppBtn : MonoBehaviour {

	void Awake() {
		OpenIABEventManager.purchaseSucceededEvent -= PurchaseSucceeded;
		OpenIABEventManager.purchaseSucceededEvent += PurchaseSucceeded;
		OpenIABEventManager.purchaseFailedEvent -= PurchaseFailed;
		OpenIABEventManager.purchaseFailedEvent += PurchaseFailed;
	}

	public void PurchaseCall(string sku) {
		OpenIAB.purchaseProduct(sku);
	}

	static void PurchaseSucceeded(Purchase purchase) {
		if(purchase.Sku == "buy_pro") {
			PlayerPrefs.SetInt("RemoveAds", 1);
		}
	}

	static void PurchaseFailed(string error) {
		Debug.Log("Purchase failed: " + error);
	}
}
