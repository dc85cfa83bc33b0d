// Stand-in for the UniWebView plug-in (UWinBeach shows the event notice in it): UniWebView, the
// component, and UniWebViewHelper, UniWebViewMessage, UniWebViewEdgeInsets. Its
// UniWebViewOrientation is the game's own file (003_comrgVeldeTor/src/UniWebViewOrientation.cs),
// compiled into this assembly by Stubs.csproj.
// No view is opened. Load fetches the url (HttpClient, so http_proxy applies; file:// reads the
// file) only to learn whether the page loads, and raises OnLoadComplete with that on the main
// thread in a later frame. Show asks InsetsForScreenOreitation for the layout and logs it; the
// back key (KeyCode.Escape) while shown asks OnWebViewShouldClose and closes the view if allowed.
// OnReceivedMessage and OnEvalJavaScriptFinished never fire: no page runs.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
    public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
    public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);
    public delegate void EvalJavaScriptFinishedDelegate(UniWebView webView, string result);
    public delegate bool WebViewShouldCloseDelegate(UniWebView webView);
    public delegate UniWebViewEdgeInsets InsetsForScreenOrientationDelegate(UniWebView webView, UniWebViewOrientation orientation);

    public event LoadCompleteDelegate OnLoadComplete;
    public event ReceivedMessageDelegate OnReceivedMessage;
    public event EvalJavaScriptFinishedDelegate OnEvalJavaScriptFinished;
    public event WebViewShouldCloseDelegate OnWebViewShouldClose;
    public event InsetsForScreenOrientationDelegate InsetsForScreenOreitation;

    static readonly HttpClient sHttp = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

    /// <summary>The page to load.</summary>
    public string url;

    public bool zoomEnable;

    bool mShowSpinnerWhenLoading = true;
    bool mShown;
    int mLoadCount;

    public void SetShowSpinnerWhenLoading(bool _show)
    {
        mShowSpinnerWhenLoading = _show;
    }

    /// <summary>Nothing is cached here; logged.</summary>
    public void CleanCache()
    {
        Debug.Log("UniWebView.CleanCache");
    }

    public void Load()
    {
        string tUrl = url;
        int tLoad = ++mLoadCount;
        Debug.Log("UniWebView.Load " + tUrl + (mShowSpinnerWhenLoading ? " (spinner)" : string.Empty));
        Task.Run(() => Fetch(tUrl)).ContinueWith(t =>
        {
            string tError = t.Result;
            EngineLoop.PostToMainThread(() =>
            {
                // A destroyed view or a newer Load gets no answer for this one.
                if (this == null || tLoad != mLoadCount)
                {
                    return;
                }
                Debug.Log("UniWebView loaded " + tUrl + ": " + (tError ?? "ok"));
                if (OnLoadComplete != null)
                {
                    OnLoadComplete(this, tError == null, tError);
                }
            });
        });
    }

    public void Show()
    {
        mShown = true;
        UniWebViewOrientation tOrientation = Screen.width > Screen.height ? UniWebViewOrientation.LandScape : UniWebViewOrientation.Portrait;
        UniWebViewEdgeInsets tInsets = InsetsForScreenOreitation != null ? InsetsForScreenOreitation(this, tOrientation) : new UniWebViewEdgeInsets(0, 0, 0, 0);
        Debug.Log("UniWebView.Show " + url + " " + tOrientation + " insets " + tInsets + " (no view on this machine)");
    }

    public void Hide()
    {
        if (mShown)
        {
            mShown = false;
            Debug.Log("UniWebView.Hide " + url);
        }
    }

    void Update()
    {
        // The device's back key closes a shown view if the game allows it.
        if (mShown && Input.GetKeyDown(KeyCode.Escape))
        {
            bool tClose = OnWebViewShouldClose == null || OnWebViewShouldClose(this);
            if (tClose)
            {
                Hide();
                Destroy(this);
            }
        }
    }

    void OnDestroy()
    {
        Hide();
    }

    // null when the page loads, else the error message
    static string Fetch(string _url)
    {
        try
        {
            if (string.IsNullOrEmpty(_url))
            {
                return "no url";
            }
            Uri tUri = new Uri(_url);
            if (tUri.IsFile)
            {
                return File.Exists(tUri.LocalPath) ? null : "file not found: " + tUri.LocalPath;
            }
            using (HttpResponseMessage tRes = sHttp.GetAsync(tUri).GetAwaiter().GetResult())
            {
                return tRes.IsSuccessStatusCode ? null : "HTTP " + (int)tRes.StatusCode + " " + tRes.ReasonPhrase;
            }
        }
        catch (Exception e)
        {
            return e.GetBaseException().Message;
        }
    }
}

public static class UniWebViewHelper
{
    /// <summary>Screen height the web view lays out in.</summary>
    public static int screenHeight
    {
        get { return Screen.height; }
    }
}

/// <summary>A message a page sends by navigating to a uniwebview:// url.</summary>
public struct UniWebViewMessage
{
    public UniWebViewMessage(string _rawMessage)
    {
        rawMessage = _rawMessage;
    }

    public string rawMessage { get; private set; }
}

/// <summary>Margins of the web view from the screen edges.</summary>
public class UniWebViewEdgeInsets
{
    public int top;
    public int left;
    public int bottom;
    public int right;

    public UniWebViewEdgeInsets(int _top, int _left, int _bottom, int _right)
    {
        top = _top;
        left = _left;
        bottom = _bottom;
        right = _right;
    }

    public override string ToString()
    {
        return "(" + top + ", " + left + ", " + bottom + ", " + right + ")";
    }
}
