/*
 * Sells capped items: Buy asks Billing only while the count stored in PlayerPrefs under the item
 * id is below maxCount, then increments that count and notifies onBuySuccess listeners.
 */
using System;
using UnityEngine;

[Serializable]
public class ShopItem
{
	public string id;
	public string name;
	public int buyCount;
	public int maxCount;

	public int CurrentCount
	{
		get { return PlayerPrefs.GetInt(id); }
		set { PlayerPrefs.SetInt(id, value); }
	}
}

public static class Shop
{
	public static event Action<ShopItem> onBuySuccess;

	public static void Buy(ShopItem item)
	{
		if (item.CurrentCount < item.maxCount && Billing.Purchase(item.id))
		{
			item.CurrentCount++;
			if (onBuySuccess != null)
				onBuySuccess(item);
		}
	}
}
