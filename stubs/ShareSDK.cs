// Stand-in for the ShareSDK plug-in: keeps what it is handed and reads its image; a call of shareHandler answers.
using System;
using System.Collections;
using System.IO;
using UnityEngine;

namespace cn.sharesdk.unity3d;

public enum PlatformType { WeChatMoments, SinaWeibo }
public enum ResponseState { Success, Fail }
public enum ContentType { Image }

public class ShareContent : Hashtable
{
    public void SetText(string value) => this["text"] = value;
    public void SetTitle(string value) => this["title"] = value;
    public void SetTitleUrl(string value) => this["titleUrl"] = value;
    public void SetSite(string value) => this["site"] = value;
    public void SetSiteUrl(string value) => this["siteUrl"] = value;
    public void SetUrl(string value) => this["url"] = value;
    public void SetComment(string value) => this["comment"] = value;
    public void SetShareType(ContentType value) => this["shareType"] = value;
    public void SetImagePath(string value) => this["imagePath"] = value;
}

public class ShareSDK : MonoBehaviour
{
    public Action<int, ResponseState, PlatformType, Hashtable> shareHandler;
    public PlatformType[] platforms;
    public ShareContent content;

    /// <summary>
    /// Unlike the plug-in, which opens a share menu, this only reads the image file and stores its
    /// arguments; nothing here calls shareHandler.
    /// </summary>
    public void ShowPlatformList(PlatformType[] platforms, ShareContent content, int x, int y)
    {
        File.ReadAllBytes((string)content["imagePath"]);
        (this.platforms, this.content) = (platforms, content);
    }

    public void ShareContent(PlatformType platform, ShareContent content) => ShowPlatformList(new[] { platform }, content, 0, 0);
}
