using UnityEngine;

/// <summary>
/// 底座贴图的存储：0为己方底座，1为敌方底座
/// </summary>
public class 贴图存储脚本 : MonoBehaviour
{
    public Sprite[] 贴图;
}
