using UnityEngine;

/// <summary>
/// The data assets of the select screen and the battle: the ninja, scroll and summon pools. A
/// lineup slot holds an index into one of these pools.
/// </summary>
public class 预制体池 : SingletonBase<预制体池>
{
    public 角色信息SO 忍者池;
    public 角色信息SO 秘卷池;
    public 角色信息SO 通灵池;
}
