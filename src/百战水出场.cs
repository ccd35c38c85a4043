/*
 * At start, clears the player's render texture and plays the assigned clip; each frame stores
 * playback progress in t and destroys this object at 98%.
 */
using UnityEngine;
using UnityEngine.Video;

public class 百战水出场 : MonoBehaviour
{
    public double t;
    public GameObject vedio;
    public VideoClip vc;
    VideoPlayer vp;

    void Start()
    {
        vp = vedio.GetComponent<VideoPlayer>();
        vp.targetTexture.Release();
        vp.clip = vc;
        vp.Play();
    }

    private void Update()
    {
        t = vp.time / vp.clip.length;
        if (vp.time/vp.clip.length>= 0.98f)
        {
            Destroy(gameObject);
        }
    }
}
