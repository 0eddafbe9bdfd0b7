using UnityEngine;

/// <summary>
/// Values are numbered explicitly, so reordering members does not change them.
/// </summary>
public enum FlyMoveCase
{
    /// <summary>
    /// DOTweenPath
    /// </summary>
    Attractor = 0,

    /// <summary>
    /// DOTweenAnimation
    /// </summary>
    Tweener = 1,


    /// <summary>
    /// 直线运动
    /// </summary>
    Straight = 2,

    ///缩放+贝塞尔路径
    SacleAndPosTweener = 3,


    AttractorReverse = 4,
}


public enum FlyEffectCase
{
    GameElemSprite = 0, //场景两点之间放缩移动，颜色渐变

    UISIngleSprite = 1, //UI两点之间放缩移动，颜色渐变

    UIBoardSpriteOnUI = 2, //场景中一息飞出飘离移动，在UI的容器中

    UISingleSpriteOnUI = 3,//场景中一息飞出飘离移动，在UI的容器中

    Particle = 4, //场景两点直线飞行粒子旋转

}
