using UnityEngine;

/// <summary>
/// Lives as long as the game; coroutines that outlive their callers run on it.
/// </summary>
public class BaseApplication : MonoBehaviour
{
    public static BaseApplication BaseSingleton;

    void Awake()
    {
        BaseSingleton = this;
    }
}
