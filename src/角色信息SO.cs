using UnityEngine;

/// <summary>
/// A pool of selectable entries. The real entries end at the one whose 图标名称 is "暂无".
/// </summary>
public class 角色信息SO : ScriptableObject
{
    public 角色信息类[] 角色信息;
}
