/*
 * Leaves a fading trail behind a sprite. While enabled, it spawns a ghost copy of sr's current
 * sprite, transform and sorting layer every spawnTimeval seconds, one sorting order behind, and
 * each ghost's alpha falls until the ghost is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

public class 残影 : MonoBehaviour
{
    [Header("是否开启残影效果")]
    public bool openGhoseEffect;

    [Header("残影颜色")]
    public Color ghostColor = new Color(1, 1, 1, 1);

    [Header("显示残影的持续时间")]
    public float durationTime;

    [Header("生成残影与残影之间的时间间隔")]
    public float spawnTimeval;

    private float spawnTimer;

    private List<GameObject> ghostList = new List<GameObject>();

    public SpriteRenderer sr;

    void Update()
    {
        // Fade runs before the enabled check, so existing ghosts keep fading after the effect is
        // switched off.
        Fade();
        if (!openGhoseEffect)
            return;

        DrawGhost();
    }
    void OnDestroy()
    {
        // Fade stops with this component, so the ghosts still fading are removed with it.
        foreach (GameObject ghost in ghostList)
        {
            if (ghost != null)
                Destroy(ghost);
        }
        ghostList.Clear();
    }
    void DrawGhost()
    {
        // The spawning frame adds no deltaTime, so spacing is slightly over spawnTimeval.
        if (spawnTimer >= spawnTimeval)
        {
            spawnTimer = 0;
            //生成一个ghost物体并添加SpriteRenderer组件
            GameObject ghost = new GameObject();
            ghostList.Add(ghost);
            ghost.name = "ghost";
            //添加sp组件，为ghost物体添加显示组件
            ghost.AddComponent<SpriteRenderer>();
            //设置ghost物体的位置与缩放大小与当前角色一致
            ghost.transform.position = sr.transform.position;
            ghost.transform.eulerAngles = sr.transform.eulerAngles;
            ghost.transform.localScale = sr.transform.localScale;
            //获得ghost的SpriteRenderer组件
            SpriteRenderer ghostSp = ghost.GetComponent<SpriteRenderer>();
            //设置ghost物体的sprite与角色的sprite一样
            ghostSp.sprite = sr.sprite;
            //设置深度与层级与角色的一致
            ghostSp.sortingLayerName = sr.sortingLayerName;
            ghostSp.sortingOrder = sr.sortingOrder - 1;

            ghostSp.color = ghostColor;
        }
        else
            spawnTimer += Time.deltaTime;
    }
    void Fade()
    {
        for (int i = 0; i < ghostList.Count; ++i)
        {
            SpriteRenderer ghostSp = ghostList[i].GetComponent<SpriteRenderer>();
            // A ghost is destroyed on the frame after its alpha reaches zero or below.
            if (ghostSp.color.a <= 0)
            {
                GameObject ghostTemp = ghostList[i];
                ghostList.Remove(ghostTemp);
                Destroy(ghostTemp);
                continue;
            }
            // Alpha drops by ghostColor.a per durationTime seconds, so a ghost vanishes after
            // about durationTime: alpha 1 over 0.5 seconds falls 2 per second.
            float fadeVal = ghostColor.a / durationTime;
            Color temp = ghostSp.color;
            temp.a -= fadeVal * Time.deltaTime;
            ghostSp.color = temp;

        }
    }
}
