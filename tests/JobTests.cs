/*
 * Checks one behaviour per test against the engine in stubs. The constructor, run by xUnit before
 * each test, rebuilds the example's scene: a root with AppInfo, AdsManager and UIManager and two
 * panels. Tests add objects, run Engine.Frame or call handlers, then assert on fields, PlayerPrefs
 * and captured output.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Facebook.Unity;
using Xunit;

public class JobTests
{
	StringWriter output = new StringWriter();
	UIManager manager;

	public JobTests()
	{
		// Destroys the last test's components and drops pending coroutines; PlayerPrefs keeps its
		// values between tests.
		Engine.NewScene();
		// Captured output lets tests assert on printed lines.
		Console.SetOut(output);
		Screen.height = 1920;
		Billing.paid = false;
		GameObject root = new GameObject();
		root.transform.sizeDelta = new Vector2(720, 1280);
		root.AddComponent<AppInfo>();
		root.AddComponent<AdsManager>();
		manager = root.AddComponent<UIManager>();
		manager.mainPanel = new GameObject().transform;
		manager.bannerPanel = new GameObject().transform;
	}

	[Fact]
	public void BackgroundFillsPortraitAndLandscape()
	{
		GameObject background = new GameObject();
		Image image = background.AddComponent<Image>();
		AspectRatioFitter fitter = background.AddComponent<AspectRatioFitter>();
		background.AddComponent<AutoStretchImage>();
		Engine.Frame();
		Assert.True(image.preserveAspect && fitter.aspectMode == AspectRatioFitter.AspectMode.EnvelopeParent);
		Assert.Equal(0.1f, fitter.aspectRatio);
		Screen.height = 1080;
		Engine.Frame();
		Assert.Equal(2f, fitter.aspectRatio);
	}

	[Fact]
	public void BannerRoomIsMadeOnceUnlessPro()
	{
		AppInfo.Instance.proVersion = true;
		Engine.Frame();
		Assert.Equal(0f, manager.bannerPanel.sizeDelta.y);
		AppInfo.Instance.proVersion = false;
		Engine.Frame();
		Screen.height = 960;
		Engine.Frame();
		// Precision 2 rounds both values to two decimals; the main panel is expected to lose
		// exactly the banner's height.
		Assert.Equal(66.67, manager.bannerPanel.sizeDelta.y, 2);
		Assert.Equal(-66.67, manager.mainPanel.sizeDelta.y, 2);
		Assert.Equal(1f, manager.mainPanel.pivot.y);
	}

	[Fact]
	public void WindowStackKeepsTheTop()
	{
		Canvas a = new GameObject().AddComponent<Canvas>();
		Canvas b = new GameObject().AddComponent<Canvas>();
		Canvas c = new GameObject().AddComponent<Canvas>();
		// a comes twice; it is expected to move to the top, not repeat, so three canvases give it
		// order 2.
		foreach (Canvas canvas in new Canvas[] { a, b, c, a })
			UIManager.SetToFront(canvas);
		Assert.Equal(2, a.sortingOrder);
		Assert.True(UIManager.isTopWindow(a));
		// Object's == now treats c as null, and the next SetToFront is expected to drop it from
		// Canvases.
		UnityEngine.Object.Destroy(c);
		UIManager.SetToFront(b);
		Assert.Equal(new Canvas[] { a, b }, UIManager.Canvases);
		UIManager.Remove(b);
		Engine.Frame();
		Assert.Same(a, UIManager.TopCanvas);
	}

	[Fact]
	public void LinkOpensPageAndLogsOnceInitialized()
	{
		// The constructor's AppInfo Awake already called FB.Init, so the flag is cleared to test
		// the uninitialized click.
		FB.IsInitialized = false;
		OpenURL link = new GameObject().AddComponent<OpenURL>();
		link.analText = "Tap";
		link.OnClick();
		Assert.Equal("OpenURL " + link.URL + "\n", output.ToString());
		// This Awake calls FB.Init again, so the second click logs.
		new GameObject().AddComponent<AppInfo>();
		link.OnClick();
		Assert.Contains("LogAppEvent Tap", output.ToString());
	}

	[Fact]
	public void RateAsksInDeviceLanguageAndOpensStore()
	{
		Application.systemLanguage = SystemLanguage.Spanish;
		GameObject dialog = new GameObject();
		Canvas canvas = dialog.AddComponent<Canvas>();
		DialogWindow window = dialog.AddComponent<DialogWindow>();
		window.message = dialog.AddComponent<Text>();
		new GameObject().AddComponent<RateButton>().OnPointerClick(new PointerEventData());
		Assert.Equal("¿Te ha gustado nuestra aplicación?", window.message.text);
		Assert.True(UIManager.isTopWindow(canvas));
		window.Accept();
		Assert.Contains("market://details?id=" + Application.identifier, output.ToString());
		Assert.False(dialog.activeSelf);
	}

	[Fact]
	public void PurchaseGrantsGoldOrRemovesAdsWhileListenedUpToMaxCount()
	{
		GameObject listener = new GameObject();
		listener.AddComponent<ShopListener>();
		ShopItem gold = new ShopItem { id = "Gold2", buyCount = 250, maxCount = 1 };
		Shop.Buy(gold);
		Assert.Equal(0, gold.CurrentCount);
		Billing.paid = true;
		// Count 1 is not below maxCount 1, so this Buy never reaches Billing and Gold stays 250.
		Shop.Buy(gold);
		Shop.Buy(gold);
		Assert.Equal(250, PlayerPrefs.GetInt("Gold"));
		Shop.Buy(new ShopItem { id = "RemoveBannerAdsWeek", maxCount = 1 });
		Assert.Equal(DateTime.Today.AddDays(7), DateTime.Parse(PlayerPrefs.GetString("AdsDisabledBanner")).Date);
		// Gold1's own count still rises to 1 in Shop.Buy, but no gold is expected once the
		// listener's object is inactive.
		listener.SetActive(false);
		Shop.Buy(new ShopItem { id = "Gold1", buyCount = 1, maxCount = 1 });
		Assert.Equal(250, PlayerPrefs.GetInt("Gold"));
	}
}
