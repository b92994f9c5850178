using Appcoins.Purchasing;
using UnityEngine;
using UnityEngine.Events;

public class coinbeli : MonoBehaviour
{
	// Unique identifier for your Product as configured in the developer portal.
	public static string kYourProductID = "noads";

	// Reference the Purchaser to use via the Inspector window
	[SerializeField]
	Purchaser _purchaser;
	public GameObject buybutton;
	void OnPurchaseSuccess(AppcoinsProduct product)
	{
		Debug.Log("On purchase success called with product: \n " +
		          "skuID: " + product.skuID + " \n " +
		          "type: " + product.productType);

		// Only the "noads" product lifts ads. The flag is static, so it lasts for the session, and
		// nothing here saves it.
		if (product.skuID == kYourProductID)
		{
			ads.adsremoved = true;
			buybutton.SetActive(false);
		}
	}
	/// <summary>
	/// Listeners and the product are registered before InitializePurchasing, so its callbacks reach
	/// this component.
	/// </summary>
	void SetupPurchaser()
	{
		_purchaser.onInitializeSuccess.AddListener(OnInitializeSuccess);
		_purchaser.onPurchaseSuccess.AddListener(OnPurchaseSuccess);
		_purchaser.AddProduct(kYourProductID, AppcoinsProductType.NonConsumable);
		_purchaser.InitializePurchasing();
	}
	
	void OnInitializeSuccess(){
	}
	
	// Sample logic to initiate your purchase. You can call this from some UI being clicked
	public void BuyAds()
	{
		_purchaser.BuyProductID(kYourProductID);
	}

  // Use this for initialization
  void Start () {
	SetupPurchaser();
	}

  // Update is called once per frame
  void Update () {
	
	}

}
