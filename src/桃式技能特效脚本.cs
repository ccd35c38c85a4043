using UnityEngine;

/// <summary>
/// 桃式的技能特效，桃式通过特效转阶段切换黑棒动作
/// </summary>
public class 桃式技能特效脚本 : 攻击特效脚本
{
}
