/*
 * Takes a screenshot of the game and passes it to ShareSDK, then reports whether sharing
 * succeeded. ClipShare stores the analytics event name and the callback in static fields. It then
 * starts the _Clip coroutine on the application singleton, either directly or through a registered
 * scene instance. _Clip builds the share content, waits frames, captures the image, and either
 * opens the platform list or shares straight to WeChat Moments. EventHandler reads the static
 * fields when the SDK responds.
 */
using UnityEngine;
using System.Collections;
using cn.sharesdk.unity3d;
using System;
using System.Collections.Generic;

public class ShareScreenClip : MonoBehaviour
{
    private static ShareScreenClip instance;

    /// <summary>
    /// 微信独有，只分享微信
    /// </summary>
    public static bool WeChatOnly = false;
    private static string statistics;
    private static Action<bool> callback;
    // Use this for initialization
    void Start()
    {
        // The object starts hidden; _Clip shows it only for the capture, and EventHandler or a
        // five-second timer hides it.
        gameObject.SetActive(false);
    }

    public static void ClipShare(PlatformType[] platforms, string s, Action<bool> cb = null)
    {
        statistics = s;
        callback = cb;
        // instance is set only after Share has run on a component, so the first static call takes
        // the else branch.
        if (instance != null)
        {
            instance.Share(platforms, statistics, callback);
        }
        else
        {
            BaseApplication.BaseSingleton.StartCoroutine(_Clip(platforms));
        }
    }

    public void Share(PlatformType[] platforms, string s, Action<bool> cb)
    {
        instance = this;
        ShareSDK shareSDK = GameEnviroment.Instance.GetComponent<ShareSDK>();
        if (shareSDK == null)
            return;

        statistics = s;
        callback = cb;

        BaseApplication.BaseSingleton.StartCoroutine(_Clip(platforms));
    }



    public static IEnumerator _Clip(PlatformType[] platforms)
    {
        ShareSDK shareSDK = GameEnviroment.Instance.GetComponent<ShareSDK>();
        // A second ClipShare call before the response arrives overwrites statistics and callback,
        // so the handler reports for the later call.
        shareSDK.shareHandler = EventHandler;

        ShareContent content = new ShareContent();
        if (WeChatOnly)
        { }
        else
        {
            content.SetText(Localization.Get("ShareScreenClipText"));
            content.SetTitle(Localization.Get("ShareScreenClipTitle"));
            content.SetTitleUrl(Localization.Get("ShareScreenClipTitleUrl"));
            content.SetSite(Localization.Get("ShareScreenClipSite"));
            content.SetSiteUrl(Localization.Get("ShareScreenClipSiteUrl"));
            content.SetUrl(Localization.Get("ShareScreenClipUrl"));
            content.SetComment(Localization.Get("ShareScreenClipComment"));


        }
        content.SetShareType(ContentType.Image);

        if (instance != null)
            instance.gameObject.SetActive(true);

        yield return new WaitForEndOfFrame();

        //for static camera, CaptureScreenshot executed 1 frame earlier than now then  it will take a pix error picture. so we wait two frame
        yield return new WaitForEndOfFrame();

        Application.CaptureScreenshot("Shot4Share.png");
        // The file is written at end of frame.
        yield return new WaitForEndOfFrame();
        // The path joins persistentDataPath to the same file name that was passed to
        // CaptureScreenshot.
        content.SetImagePath(Application.persistentDataPath + "/Shot4Share.png");

        if (!WeChatOnly)
        {
            shareSDK.ShowPlatformList(platforms, content, 100, 100);
        }
        else
        {
            shareSDK.ShareContent(PlatformType.WeChatMoments, content);
        }

        // Hides the object after five seconds even when no share response arrives.
        Timer.AddDelayFunc(5f, () =>
        {
            if (instance != null)
                instance.gameObject.SetActive(false);
        });
    }

    private static void EventHandler(int reqID, ResponseState state, PlatformType type, Hashtable data)
    {
        Debug.Log("state = " + state.ToString());
        if (state == ResponseState.Success && GameEnviroment.Instance.EnableGA)
        {
            GameAnalyticsSDK.Wrapper.GA_Wrapper.AddDesignEvent(statistics);
        }

        if (callback != null)
            callback(state == ResponseState.Success);
        // Clearing the callback keeps a repeated response for the same share from invoking it
        // again.
        callback = null;

        if (instance != null)
            instance.gameObject.SetActive(false);
    }
}
