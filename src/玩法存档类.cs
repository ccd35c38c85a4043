using UnityEngine;

/// <summary>
/// The "玩法" save: the endless trial run and the boss challenge records.
/// </summary>
[System.Serializable]
public class 玩法存档类
{
    [Header("无尽试炼")]
    public int 无尽试炼当前层 = 1;
    public int 无尽试炼最高层;
    public bool 无尽是否再战;
    public int 无尽当前奥义点 = 2;
    public float 无尽当前能量;
    public float 无尽当前血量比例 = 1f;
    //每种祝福6个选项的层数
    public int[] 无尽试炼小祝福 = new int[6];
    public int[] 无尽试炼中祝福 = new int[6];
    public int[] 无尽试炼大祝福 = new int[6];

    [Header("强者挑战")]
    //按强者挑战面板的目标按钮顺序
    public int[] 强者挑战最高分 = new int[30];
}
