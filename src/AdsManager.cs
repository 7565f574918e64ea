/*
 * Records when disabling an ad type ends: DisableAds(Banner, Week) saves now plus seven days, as
 * an "o" round-trip string, under AdsDisabledBanner; Instance finds the scene's manager lazily.
 */
using System;
using UnityEngine;

public class AdsManager : MonoBehaviour
{
	public enum AdType { Banner, Interstitial }
	// In days.
	public enum PeriodType { Week = 7 }

	private static AdsManager instance;
	public static AdsManager Instance
	{
		get
		{
			if (instance == null)
				instance = FindObjectOfType<AdsManager>();
			return instance;
		}
	}

	public void DisableAds(AdType type, PeriodType period)
	{
		PlayerPrefs.SetString("AdsDisabled" + type, DateTime.Now.AddDays((int)period).ToString("o"));
	}
}
