/*
 * Start scales 音效播放器.volume once by 全局管理脚本.Instance.音效音量, and 播放音频 plays each clip as a one-shot,
 * scaled further by 音量.
 */
using UnityEngine;

/// <summary>
/// 战斗场景的音效播放，音量随设置里的音效音量
/// </summary>
public class 音频管理脚本 : SingletonBase<音频管理脚本>
{
    public AudioSource 音效播放器;

    void Start()
    {
        音效播放器.volume = 音效播放器.volume * 全局管理脚本.Instance.音效音量;
    }

    public void 播放音频(AudioClip 音频, float 音量)
    {
        音效播放器.PlayOneShot(音频, 音量);
    }
}
