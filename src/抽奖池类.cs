using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The icons shown for each prize tier of the gacha; each list needs at least one sprite.
/// </summary>
[System.Serializable]
public class 抽奖池类
{
    public List<Sprite> 大奖图标;
    public List<Sprite> S图标;
    public List<Sprite> A图标;
    public List<Sprite> B图标;
    public List<Sprite> C图标;
}
