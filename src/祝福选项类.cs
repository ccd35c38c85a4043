/// <summary>
/// Holds one blessing option's name and description as serializable text.
/// </summary>
[System.Serializable]
public class 祝福选项类
{
    public string 祝福名称;
    public string 祝福描述;
}
