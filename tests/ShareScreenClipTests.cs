/*
 * Each test builds a fresh scene, starts a share, steps pending coroutines with ThreeFrames, then
 * checks what reached ShareSDK and answers through its shareHandler; GA_Wrapper.DesignEvents is
 * never cleared between tests.
 */
using System.Collections.Generic;
using cn.sharesdk.unity3d;
using GameAnalyticsSDK.Wrapper;
using UnityEngine;
using Xunit;

public class ShareScreenClipTests
{
    readonly PlatformType[] platforms = { PlatformType.WeChatMoments, PlatformType.SinaWeibo };
    readonly List<bool> results = new();

    /// <summary>
    /// Each zero-second Tick resumes every routine already due once, so three ticks let a routine
    /// pass three frame yields without moving time.
    /// </summary>
    static ShareSDK ThreeFrames()
    {
        for (int i = 0; i < 3; i++)
            MonoBehaviour.Tick(0);
        return GameEnviroment.Instance.GetComponent<ShareSDK>();
    }

    /// <summary>
    /// The literal 0 converts to PlatformType.WeChatMoments.
    /// </summary>
    static void Answer(ResponseState state) => ThreeFrames().shareHandler(1, state, 0, null);

    [Fact]
    public void ClipShareSendsTextsAndImageAndAnswersOnce()
    {
        Example.Scene();
        ShareScreenClip.ClipShare(platforms, "Failed", results.Add);
        ShareContent content = ThreeFrames().content;
        Assert.Equal("Look at my game!", content["text"]);
        Assert.Equal(Application.persistentDataPath + "/Shot4Share.png", content["imagePath"]);
        // A Fail answer must log no event, and the later Success answer must not reach the
        // callback, since results keeps only false.
        Answer(ResponseState.Fail);
        Assert.DoesNotContain("Failed", GA_Wrapper.DesignEvents);
        Answer(ResponseState.Success);
        Assert.Equal(new[] { false }, results);
    }

    [Fact]
    public void PlacedClipIsShownWhileSharing()
    {
        GameObject clip = Example.Scene().gameObject;
        Assert.False(clip.activeSelf);
        clip.GetComponent<ShareScreenClip>().Share(platforms, "Shared", results.Add);
        Assert.True(clip.activeSelf);
        Answer(ResponseState.Success);
        Assert.False(clip.activeSelf);
        Assert.Equal(new[] { true }, results);
        Assert.Contains("Shared", GA_Wrapper.DesignEvents);

        ShareScreenClip.ClipShare(platforms, "Shared");
        ThreeFrames();
        Assert.True(clip.activeSelf);
        // Time moves five seconds, releasing waits of up to five seconds, and the clip must hide
        // without any answer.
        MonoBehaviour.Tick(5);
        Assert.False(clip.activeSelf);
    }

    [Fact]
    public void WeChatOnlySendsTheImageToMoments()
    {
        Example.Scene();
        ShareScreenClip.WeChatOnly = true;
        ShareScreenClip.ClipShare(platforms, "WeChat");
        ShareSDK sdk = ThreeFrames();
        // Reset before asserting so a failing assert cannot leave the static flag on for other
        // tests.
        ShareScreenClip.WeChatOnly = false;
        Assert.Equal(new[] { PlatformType.WeChatMoments }, sdk.platforms);
        Assert.False(sdk.content.ContainsKey("text"));
    }
}
