using UnityEngine;

public class GameEnviroment : MonoBehaviour
{
    public static GameEnviroment Instance;

    /// <summary>
    /// Lets design events go to GameAnalytics.
    /// </summary>
    public bool EnableGA;

    void Awake()
    {
        Instance = this;
    }
}
