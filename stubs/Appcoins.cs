// Stand-in for the Appcoins billing service (Appcoins.Purchasing): no store here. Setting up works,
// but a purchase is never paid: BuyProductID logs and raises no success. Only a caller of its own
// (a test) can raise onPurchaseSuccess.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace Appcoins.Purchasing
{
	public enum AppcoinsProductType { Consumable, NonConsumable }

	public class AppcoinsProduct
	{
		public string skuID;
		public AppcoinsProductType productType;
	}

	public class Purchaser : MonoBehaviour
	{
		public UnityEvent onInitializeSuccess = new UnityEvent ();
		public UnityEvent<AppcoinsProduct> onPurchaseSuccess = new UnityEvent<AppcoinsProduct> ();
		readonly List<AppcoinsProduct> products = new List<AppcoinsProduct> ();

		public void AddProduct (string skuID, AppcoinsProductType productType)
		{
			products.Add (new AppcoinsProduct { skuID = skuID, productType = productType });
		}

		public void InitializePurchasing ()
		{
			Debug.Log ("Purchaser ready: " + string.Join (", ", products.ConvertAll (p => p.skuID)));
			onInitializeSuccess.Invoke ();
		}

		public void BuyProductID (string productId)
		{
			Debug.Log ("Purchase of " + productId + " not paid");
		}
	}
}
