/*
 * Reacts to successful shop purchases by crediting gold or turning off banner or interstitial ads
 * for a week, then logs each purchase. The handler is subscribed to Shop.onBuySuccess while the
 * component is enabled and removed when it is disabled or destroyed; subclasses can override all
 * three.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class ShopListener : MonoBehaviour
{
    protected virtual void OnEnable()
    {
        Shop.onBuySuccess += OnBuySuccess;
    }

    protected virtual void OnDisable()
    {
        Shop.onBuySuccess -= OnBuySuccess;
    }

    protected virtual void OnDestroy()
    {
        // Removing a handler that is not attached does nothing for a C# event, so unsubscribing
        // again after OnDisable is harmless.
        Shop.onBuySuccess -= OnBuySuccess;
    }

    protected virtual void OnBuySuccess(ShopItem item)
    {
        // Ids not listed fall through to default and are only logged.
        switch (item.id)
        {
            case "Gold1":
                {
                    // Each gold pack adds exactly its buyCount, so a buyCount of 500 adds 500
                    // gold.
                    AchievementsManager.AddGold(item.buyCount);
                    break;
                }
            case "Gold2":
                {
                    AchievementsManager.AddGold(item.buyCount);
                    break;
                }
            case "Gold3":
                {
                    AchievementsManager.AddGold(item.buyCount);
                    break;
                }
            case "Gold4":
                {
                    AchievementsManager.AddGold(item.buyCount);
                    break;
                }
            case "Gold5":
                {
                    AchievementsManager.AddGold(item.buyCount);
                    break;
                }
            // remove ads
            case "RemoveBannerAdsWeek":
                {
                    AdsManager.Instance.DisableAds(AdsManager.AdType.Banner, AdsManager.PeriodType.Week);
                    break;
                }
            case "RemoveInterstitialAdsWeek":
                {
                    AdsManager.Instance.DisableAds(AdsManager.AdType.Interstitial, AdsManager.PeriodType.Week);
                    break;
                }
            default:
                {
                    break;
                }
        }
        // The name fills both {1} slots, showing the current count against maxCount.
        print(string.Format("[ShopListener] Was bought {0} {1}. Current count of {1} - {2} / {3}",
            item.buyCount,
            item.name,
            item.CurrentCount,
            item.maxCount));
    }

}
