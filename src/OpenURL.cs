/*
 * Opens URL on click, then logs analText as a Facebook app event if the SDK is initialized.
 */
using UnityEngine;
using Facebook.Unity;

public class OpenURL : MonoBehaviour 
{
	public string URL = "https://www.facebook.com/samplestudio";
	public string analText;

    public void OnClick()
    {
		Application.OpenURL(URL);
		if (FB.IsInitialized) 
		{
			FB.LogAppEvent (analText );
		}
    }
}
