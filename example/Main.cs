/*
 * Builds a scene on the stubbed engine, shares through ShareScreenClip, ticks three zero-second
 * frames so queued coroutines reach ShareSDK, prints the handed text and image path, then answers
 * success.
 */
using cn.sharesdk.unity3d;
using UnityEngine;

public static class Example
{
    public static ShareScreenClip Scene()
    {
        // Each AddComponent runs Awake at once, so BaseSingleton and Instance are set before the
        // clip is made.
        GameObject game = new();
        game.AddComponent<BaseApplication>();
        game.AddComponent<GameEnviroment>().EnableGA = true;
        game.AddComponent<ShareSDK>();
        return new GameObject().AddComponent<ShareScreenClip>();
    }

    public static void Main()
    {
        Scene().Share(new[] { PlatformType.WeChatMoments, PlatformType.SinaWeibo }, "Share", ok => Debug.Log("Shared: " + ok));
        for (int i = 0; i < 3; i++)
            MonoBehaviour.Tick(0);
        ShareSDK sdk = GameEnviroment.Instance.GetComponent<ShareSDK>();
        Debug.Log(sdk.content["text"] + " " + sdk.content["imagePath"]);
        sdk.shareHandler(1, ResponseState.Success, 0, null);
    }
}
