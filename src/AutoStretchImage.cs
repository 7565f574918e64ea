/*
 * Every frame, in the editor too, this forces the Image to keep its sprite's aspect and the fitter
 * to envelope its parent, choosing a narrow ratio in portrait and a wide one in landscape.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
[RequireComponent(typeof(AspectRatioFitter))]
[RequireComponent(typeof(Image))]
public class AutoStretchImage : MonoBehaviour
{
    private AspectRatioFitter fitter;
    private Image img;

    private void Awake()
    {
        fitter = GetComponent<AspectRatioFitter>();
        img = GetComponent<Image>();
    }

    private void Update()
    {
        img.preserveAspect = true;
        fitter.aspectMode = AspectRatioFitter.AspectMode.EnvelopeParent;

        if (Screen.width < Screen.height)
        { // portrait mode
            // Enveloping a 1080x1920 parent at ratio 0.1 gives a 1080x10800 rect, so the
            // preserved-aspect sprite fills the width.
            fitter.aspectRatio = 0.1f; //width/height < 1
        }
        else
        { // landscape mode
            fitter.aspectRatio = 2.0f; //width/height > 1
        }
    }
}
