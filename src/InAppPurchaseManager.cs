/*
 * Defines 31 store product ids, indices 0 to 30, and a static map from some of them to
 * PlayerConfig unlock values, plus static sale flags and percentages and static entry points for
 * fetching products, buying, granting items and restoring purchases. The product-list and
 * purchase-success callbacks receive the store's product and transaction types.
 */
using System.Collections.Generic;
using UnityEngine;

public class InAppPurchaseManager : MonoBehaviour {

    //One Weapon Equipped per purchase
    //which Ids are products?
    static string[] productIdentifiers =
    {
		//Global Progression
        "com.tortano.woat.Starterpack1k","com.tortano.woat.upgradeautoShotgun",
        "com.tortano.woat.upgradecot22","com.tortano.woat.upgradeEpistole",
        "com.tortano.woat.upgradeFlamethrower","com.tortano.woat.upgradej95",
        "com.tortano.woat.upgradekorthZBase","com.tortano.woat.upgradePapaSauer",
        "com.tortano.woat.upgrademarau9mmk","com.tortano.woat.upgrademarauak47",
        "com.tortano.woat.upgradepatP31","com.tortano.woat.upgradepsk9",
        "com.tortano.woat.upgradetaam","com.tortano.woat.upgrademarau9MMA1",
        "com.tortano.woat.upgradex_88","com.tortano.woat.upgradeSniperRifle",
        "com.tortano.woat.upgradeshortega","com.tortano.woat.upgradesidewinder45",
        "com.tortano.woat.upgradescorpion","com.tortano.woat.upgradeGrenadeLauncher",
        "com.tortano.woat.upgradeM95","com.tortano.woat.upgradehellgate","com.tortano.woat.upgradeGlock18",
        "com.tortano.woat.upgrademarauMP40","com.tortano.woat.upgrademarauSterling","com.tortano.woat.upgradeKarMP40",//Variants/HatCombos
        "com.tortano.woat.upgradeCotHatAutoCotNoob","com.tortano.woat.upgradeHatAutoExec","com.tortano.woat.upgradeHatCurryLmg84",
        "com.tortano.woat.upgradeHatSteelMk5","com.tortano.woat.upgradeSgtDogBall"
    };
	
	/// <summary>
	/// Five static sale switches, all false at start; each has a matching float percent below.
	/// </summary>
	public static bool isSaleExpansion = false;
	public static bool isSale0Primary = false;
	public static bool isSale1Primary = false;
	public static bool isSale2Primary = false;
	public static bool isSaleGlobal = false;
	
	/// <summary>
	/// Sale percents, all 0 at start; being static, they are shared by every instance and by the
	/// static buy methods.
	/// </summary>
	public static float isSaleExpansionPercent = 0f;
	public static float isSale0PrimaryPercent = 0f;
	public static float isSale1PrimaryPercent = 0f;
	public static float isSale2PrimaryPercent = 0f;
	public static float isSaleGlobalPercent = 0f;

    /// <summary>
    /// Each key is read from productIdentifiers by index, which works only because that array is
    /// declared above: static initializers run in text order, so placing this map first would index
    /// a still-null array and throw. Indices 0, 2, 3, 5, 6, 8, 9, 11, 14 to 16 and 21 to 23 map to
    /// global unlock values, index 0 to the DEFAULT_REGION_UNLOCKS constant; 24 to 30 map to
    /// custom_stats. Ids at 1, 4, 7, 10, 12, 13 and 17 to 20 have no key, so indexing with one
    /// throws KeyNotFoundException. Reusing an index would add a duplicate key and make type
    /// initialization throw.
    /// </summary>
    static Dictionary<string,int> itemListGiveMap = new Dictionary<string,int>() 
    {
		//Global Unlocks
        {productIdentifiers[0],PlayerConfig.DEFAULT_REGION_UNLOCKS}, //starter unlocks
        {productIdentifiers[2],(int)PlayerConfig.UnlockType.assault},
        {productIdentifiers[3],(int)PlayerConfig.UnlockType.assault},
        {productIdentifiers[5],(int)PlayerConfig.UnlockType.assault},
        {productIdentifiers[6],(int)PlayerConfig.UnlockType.load},
        {productIdentifiers[8],(int)PlayerConfig.UnlockType.load},
        {productIdentifiers[9],(int)PlayerConfig.UnlockType.pistol},
        {productIdentifiers[11],(int)PlayerConfig.UnlockType.explosive},
        {productIdentifiers[14],(int)PlayerConfig.UnlockType.explosive},
        {productIdentifiers[15],(int)PlayerConfig.UnlockType.shotgun},
        {productIdentifiers[16],(int)PlayerConfig.UnlockType.assault},
        {productIdentifiers[21],(int)PlayerConfig.UnlockType.assault},
        {productIdentifiers[22],(int)PlayerConfig.UnlockType.assault},
        {productIdentifiers[23],(int)PlayerConfig.UnlockType.explosive},
		//Variants/hats
        {productIdentifiers[24],(int)PlayerConfig.UnlockType.custom_stats},
        {productIdentifiers[25],(int)PlayerConfig.UnlockType.custom_stats},
        {productIdentifiers[26],(int)PlayerConfig.UnlockType.custom_stats},
        {productIdentifiers[27],(int)PlayerConfig.UnlockType.custom_stats},
        {productIdentifiers[28],(int)PlayerConfig.UnlockType.custom_stats},
        {productIdentifiers[29],(int)PlayerConfig.UnlockType.custom_stats},
        {productIdentifiers[30],(int)PlayerConfig.UnlockType.custom_stats},
    };
    
    //store my global unlock progress somewhere and set permissions here
    #region event registrants
    static List<string> availableProductIds = null;
    void Start()
    {
    }
    
    public static void updateProducts()
    {			
    }
    
    // Make a copy of the products for local use 
    public static void productListReceived (List<StoreKitProduct> productList)
    {
    }
    
    /// <summary>
    /// productListReceived is public static while this and purchaseSuccessful are private instance
    /// methods, so only the first can be called without an instance.
    /// </summary>
    private void productListRequestFailed(string error)
    {
    }
    

    // the purchase was successful
    private void purchaseSuccessful(StoreKitTransaction transaction)
    {
    }
    #endregion
    //Process each buy request
    public static void buyProduct(string id, int quantity)
    {
    }

    /// <summary>
    /// Public counterpart of the private internalGiveItem, adding a quantity that internalGiveItem
    /// does not take.
    /// </summary>
    public static void giveItem(string id, int quantity)
    {
    }
    
    //give the item and save to file
    static void internalGiveItem(string id)
    {
    }
    
    public static void buyGlobal(int quantity)
    {
    }
    
    public static void buyClass(int cID, int quantity)
    {
    }
    
    public static void buyAllClassUpToThis(int theClass, int theSlot)
    {
    }
    
    /// <summary>
    /// Unlike the other buy methods it takes a PlayerConfig.UnlockType, the enum whose int values
    /// fill itemListGiveMap.
    /// </summary>
    public static void buyAllGlobalUpToThis(PlayerConfig.UnlockType uType, int theItemSlot)
    {
    }
    
    public static void buyExpansionPack1()
    {
    }
    
    public static void buyElite(int theClass)
    {
    }
    
    #region optional methods

    public static void restorePurchases()
    {
    }
    
    #endregion
}
