/// <summary>
/// 人机控制脚本's difficulty; the field defaults to 简单.
/// </summary>
public enum E_人机难度
{
    简单,
    一般,
    困难
}
