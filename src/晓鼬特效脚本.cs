using UnityEngine;

/// <summary>
/// 晓鼬的分身特效，晓鼬通过特效转阶段切换分身动作
/// </summary>
public class 晓鼬特效脚本 : 攻击特效脚本
{
}
