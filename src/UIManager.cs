/*
 * Keeps a static list of canvases ordered by sortingOrder and tracks the topmost one, and also
 * shrinks the main panel once to make room for an ad banner. SetToFront and Remove change the
 * shared list and rely on SortCanvases, so the last entry is always the top. Remove recomputes
 * TopCanvas at the end of the frame, through a coroutine on the scene's instance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class UIManager : MonoBehaviour {

    /// <summary>
    /// Shared by all instances; after SortCanvases, each canvas's index equals its sortingOrder.
    /// </summary>
    private static List<Canvas> canvases = new List<Canvas>();

    private static Canvas topCanvas;

    public static Canvas TopCanvas
    {
        get { return topCanvas; }
        private set { topCanvas = value; }
    }

    public static List<Canvas> Canvases
    {
        get { return canvases; }
    }

	public RectTransform bannerPanel;
	public RectTransform mainPanel;
	public RectTransform background;

    bool isResized=false;

	public float ScreenSizeDelta{
		get{
			// Converts screen pixels to canvas units, and needs Start to have cached canvas first.
			return (canvas.sizeDelta.y / Screen.height);
		}
	}
	RectTransform canvas;
	public float bannerHeight{
		get{
			float density = AndroidScreenInfo.Density;
			// 50 dp times density gives pixels, then scaled to canvas units; for example, density
			// 2 and delta 1.5 give 150.
			return bannerSizeInDP * density*ScreenSizeDelta;
		}
	}
	float bannerSizeInDP{
		get{
			return 50f;
		}
	}
	
	bool useBanner{
		get{
			return AdsManager.Instance != null && Application.internetReachability != NetworkReachability.NotReachable && !AppInfo.Instance.proVersion;
		}
	}

	private static UIManager instance;
	public static UIManager Instance{
		get{
			if (instance==null)
				instance = FindObjectOfType<UIManager>();
			return instance;
		}
	}
	
	// Use this for initialization
	void Awake () {
	}
	void Start(){
		canvas = transform.root as RectTransform;
	}
	// Update is called once per frame
    void Update()
    {
        // Applied once, and only after ads, network and non-pro conditions all hold; isResized
        // then blocks reapplying.
        if (useBanner&&!isResized)
        {
            mainPanel.pivot = new Vector2(.5f, 1);
            mainPanel.sizeDelta = new Vector2(0, -bannerHeight);    // bottom - max banner height
            bannerPanel.pivot = new Vector2(.5f, 0);
            bannerPanel.sizeDelta = new Vector2(0, bannerHeight);   // bottom - max banner height
            isResized = true;
        }
    }

    public static void SetToFront(Canvas window) 
    {
        // Drops canvases destroyed since they were added.
        canvases.RemoveAll(x => x == null);
        canvases.TrimExcess();
        if (!canvases.Contains(window))
            canvases.Add(window);
        SortCanvases();

        // Lifts window above the current top; the second sort then renumbers so it lands last.
        if (window!=canvases[canvases.Count - 1])
            window.sortingOrder = canvases[canvases.Count - 1].sortingOrder + 1;

        SortCanvases();
        TopCanvas = canvases.FindLast(x => true);
    }
    private static void SortCanvases()
    {
        if (canvases.Count > 0)
        {
            canvases.Sort((x, y) => {
                if (x.sortingOrder > y.sortingOrder) return 1;
                else if (x.sortingOrder < y.sortingOrder) return -1;
                else return 0;
            });
            for (int i = 0; i < canvases.Count; i++)
            {
                // Renumbers to 0..n-1, removing gaps and ties left by earlier assignments.
                canvases[i].sortingOrder = i;
            }
        }
    }

    public static bool isTopWindow(Canvas window)
    {
        return window == TopCanvas;
    }

    public static void Remove(Canvas window)
    {
        canvases.Remove(window);
        SortCanvases();
        // Throws if no UIManager exists in the scene, since Instance is then null.
        Instance.StartCoroutine(Instance.GetTopWindow());
    }

    public IEnumerator GetTopWindow()
    {
        yield return new WaitForEndOfFrame();
        SortCanvases();
        TopCanvas = canvases.FindLast(x => true);
    }
}
