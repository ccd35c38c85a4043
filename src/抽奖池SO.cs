/*
 * Wraps one 抽奖池类 so a prize pool can live as an asset.
 */
using UnityEngine;

public class 抽奖池SO : ScriptableObject
{
    public 抽奖池类 抽奖池;
}
