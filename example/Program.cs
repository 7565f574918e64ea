// The start: the engine's part, on a phone set to Spanish.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

// Spanish makes XLocalization answer in Spanish, so the dialog text printed below is the Spanish
// question.
Application.systemLanguage = SystemLanguage.Spanish;
GameObject root = new GameObject();
root.transform.sizeDelta = new Vector2(720, 1280);
root.AddComponent<AppInfo>();
root.AddComponent<AdsManager>();
UIManager manager = root.AddComponent<UIManager>();
manager.mainPanel = new GameObject().transform;
manager.bannerPanel = new GameObject().transform;
GameObject background = new GameObject();
background.AddComponent<Image>();
AspectRatioFitter fitter = background.AddComponent<AspectRatioFitter>();
background.AddComponent<AutoStretchImage>();
GameObject dialog = new GameObject();
Canvas dialogCanvas = dialog.AddComponent<Canvas>();
// DialogWindow's Awake registers this window as the shared instance and hides it until Show.
DialogWindow window = dialog.AddComponent<DialogWindow>();
window.message = dialog.AddComponent<Text>();
new GameObject().AddComponent<ShopListener>();
OpenURL link = new GameObject().AddComponent<OpenURL>();
link.analText = "FacebookLinkTap";

// One Frame runs Start, then Update, on each active MonoBehaviour; the prints below read what they
// set.
Engine.Frame();
Console.WriteLine("Background ratio: " + fitter.aspectRatio);
Console.WriteLine("Banner height: " + manager.bannerPanel.sizeDelta.y);
link.OnClick();
new GameObject().AddComponent<RateButton>().OnPointerClick(new PointerEventData());
Console.WriteLine("Dialog: " + window.message.text + ", on top: " + UIManager.isTopWindow(dialogCanvas));
// Accept hides the dialog, then runs the accept action stored by the last Show call.
window.Accept();
// Billing.paid is still false, so Purchase fails, no count is added and Gold prints 0.
Shop.Buy(new ShopItem { id = "Gold1", buyCount = 100, maxCount = 9 });
Console.WriteLine("Gold: " + PlayerPrefs.GetInt("Gold"));
