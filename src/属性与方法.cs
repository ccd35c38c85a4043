/// <summary>
/// Wraps a nested enum 方向放置 that declares no values.
/// </summary>
public class 属性与方法
{
    public enum 方向放置
    {
    }
}
