/*
 * Looks up a numbered group of sound ids and a volume, then forwards them to the 播放音效 overload of
 * the sibling Character component that takes that many ids.
 */
using System.Collections.Generic;
using UnityEngine;
using 设置表;

public class 音效列表 : MonoBehaviour
{
    public List<node> 列表;

    [System.Serializable]
    public struct node
    {
        public List<int> 音效;
        public float 音量;
    }

    private Character 角色;

    void Start()
    {
        // The Character is cached here, so 音效 relies on Start having run.
        角色 = GetComponent<Character>();
    }

    /// <summary>
    /// n must be a valid index into 列表. A group with zero or more than four ids plays nothing.
    /// </summary>
    public void 音效(int n)
    {
        if (列表[n].音效.Count == 1)
        {
            角色.播放音效(列表[n].音效[0], 列表[n].音量);
        }
        else if (列表[n].音效.Count == 2)
        {
            角色.播放音效(列表[n].音效[0], 列表[n].音效[1], 列表[n].音量);
        }
        else if (列表[n].音效.Count == 3)
        {
            角色.播放音效(列表[n].音效[0], 列表[n].音效[1], 列表[n].音效[2], 列表[n].音量);
        }
        else if (列表[n].音效.Count == 4)
        {
            角色.播放音效(列表[n].音效[0], 列表[n].音效[1], 列表[n].音效[2], 列表[n].音效[3], 列表[n].音量);
        }
    }
}
