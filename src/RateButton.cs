/*
 * Clicking shows a localized rating prompt; accepting opens this app's store page via a market
 * URI, and declining does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RateButton : MonoBehaviour, IPointerClickHandler
{

	public void OnPointerClick(PointerEventData eventData)
	{	
		DialogWindow.Show (XLocalization.Get ("Did you like our app?"), Accept, Discard);
	}
	private void Accept(){
		Application.OpenURL("market://details?id=" + Application.identifier);
	}
	private void Discard(){

	}
}
