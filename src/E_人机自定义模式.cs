/// <summary>
/// How 困难 AI acts: 叠加 (the default, value 0) runs the built-in logic, 自定义 hands over to the
/// fighter's 困难人机攻击/追击/走位.
/// </summary>
public enum E_人机自定义模式
{
    叠加,
    自定义
}
