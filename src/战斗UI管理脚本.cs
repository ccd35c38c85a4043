using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The battle UI's pause: the pause button stops time and shows the panel, its continue button
/// resumes. While 是否暂停 is set, 百战水's time stop leaves Time.timeScale alone.
/// </summary>
public class 战斗UI管理脚本 : SingletonBase<战斗UI管理脚本>
{
    public bool 是否暂停;
    public Button 暂停按钮;
    public Button 继续按钮;
    public GameObject 暂停面板;

    void Start()
    {
        暂停按钮.onClick.AddListener(暂停);
        继续按钮.onClick.AddListener(继续);
        暂停面板.SetActive(false);
    }

    public void 暂停()
    {
        是否暂停 = true;
        Time.timeScale = 0;
        暂停面板.SetActive(true);
    }

    public void 继续()
    {
        是否暂停 = false;
        Time.timeScale = 1;
        暂停面板.SetActive(false);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        //离开战斗场景时不把暂停带走
        if (是否暂停)
        {
            Time.timeScale = 1;
        }
    }
}
