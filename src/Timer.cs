/*
 * Runs an action after a delay in seconds as a coroutine on BaseApplication's singleton, which
 * must be awake first or the call throws.
 */
using UnityEngine;
using System;
using System.Collections;

public static class Timer
{
    public static void AddDelayFunc(float delay, Action func)
    {
        BaseApplication.BaseSingleton.StartCoroutine(_Delay(delay, func));
    }

    private static IEnumerator _Delay(float delay, Action func)
    {
        yield return new WaitForSeconds(delay);
        func();
    }
}
