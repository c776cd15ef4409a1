// Stand-in for the in-app billing controller: no store is reached. Every purchase answers unpaid
// and a restore finds nothing, so InApp is never set.
using UnityEngine;

public class GSF_InAppController
{
    public static GSF_InAppController Instance = new GSF_InAppController();

    public void BuyInAppProduct(int productIndex) => Debug.Log("purchase: product " + productIndex + " not paid");
    public void RestorePurchases() => Debug.Log("restore: no purchases to restore");
}
