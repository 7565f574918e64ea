/*
 * Runs one shared dialog: Awake makes the latest window the instance and hides it; Show sets text
 * and callbacks, shows it and brings its canvas to the front; Accept or Discard hide it before
 * calling back.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class DialogWindow : MonoBehaviour
{
	public Text message;

	private static DialogWindow instance;
	Action onAccept;
	Action onDiscard;

	void Awake()
	{
		instance = this;
		gameObject.SetActive(false);
	}

	public static void Show(string text, Action accept, Action discard)
	{
		instance.message.text = text;
		instance.onAccept = accept;
		instance.onDiscard = discard;
		instance.gameObject.SetActive(true);
		UIManager.SetToFront(instance.GetComponent<Canvas>());
	}

	public void Accept()
	{
		Hide();
		onAccept();
	}

	public void Discard()
	{
		Hide();
		onDiscard();
	}

	void Hide()
	{
		gameObject.SetActive(false);
		UIManager.Remove(GetComponent<Canvas>());
	}
}
