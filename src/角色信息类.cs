using UnityEngine;

/// <summary>
/// One entry of a pool: the name the code matches, its icon, the fighter prefab (ninjas only)
/// and the name shown, where every letter n becomes a line break.
/// </summary>
[System.Serializable]
public class 角色信息类
{
    public string 图标名称;
    public Sprite 图标贴图;
    public GameObject 图标绑定对象;
    public string 展示名称;
}
