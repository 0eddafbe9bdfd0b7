/*
 * Publishes the most recently awakened instance through Instance and holds the EnableGA flag.
 */
using UnityEngine;

public class GameEnviroment : MonoBehaviour
{
    public static GameEnviroment Instance;

    public bool EnableGA;

    void Awake()
    {
        Instance = this;
    }
}
