using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The options of one endless trial chest type; the option index is the blessing index that
/// 存档读档脚本.存档实例玩法 counts.
/// </summary>
public class 无尽试炼祝福SO : ScriptableObject
{
    public List<祝福选项类> 选项信息;
}
