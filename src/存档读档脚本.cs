/*
 * Maps save keys to JSON files. 保存存档 copies the chosen fields of the global manager into a small
 * serializable class, or serializes the mode data object directly for any key other than "基本",
 * "设置" or "奖励". 读取存档 either replaces the mode data object, for "玩法" only, or overwrites the
 * manager's fields whose names match the JSON.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// Saves by key, one JSON file per key in Application.persistentDataPath: "基本", "设置" and
/// "奖励" hold fields of 全局管理脚本.Instance, "玩法" holds 存档实例玩法. A key whose file does
/// not exist yet keeps the values it has.
/// </summary>
public static class 存档读档脚本
{
    /// <summary>
    /// Replaced by a new object when "玩法" is loaded, so references taken before loading keep the
    /// old data.
    /// </summary>
    public static 玩法存档类 存档实例玩法 = new 玩法存档类();

    [System.Serializable]
    class 基本存档
    {
        public int 金币数量;
    }

    [System.Serializable]
    class 设置存档
    {
        public float 背景音量;
        public float 音效音量;
        public bool 是否动态模糊;
        public bool 是否屏幕抖动;
    }

    [System.Serializable]
    class 奖励存档
    {
        public int 抽奖当前次数;
        public int 抽奖出来次数;
        public bool 是否解锁五条;
        public bool 是否解锁叉子;
        public bool 是否解锁呆毛;
        public bool 是否解锁奶龙;
        public bool 是否解锁新春熊猫;
        public bool 是否解锁新骨架;
        public bool 是否解锁桃式;
        public bool 是否解锁索伦森;
        public bool 是否解锁虚白;
        public bool 是否解锁解斑;
        public bool 是否解锁谱尼;
        public bool 是否解锁贝利亚;
        public bool 是否解锁金币;
    }

    static string 存档路径(string 存档名)
    {
        // e.g. "设置" becomes 设置.json in the persistent data folder.
        return Path.Combine(Application.persistentDataPath, 存档名 + ".json");
    }

    public static void 保存存档(string 存档名)
    {
        全局管理脚本 全局 = 全局管理脚本.Instance;
        string 存档内容;
        if (存档名 == "基本")
        {
            存档内容 = JsonUtility.ToJson(new 基本存档
            {
                金币数量 = 全局.金币数量
            });
        }
        else if (存档名 == "设置")
        {
            存档内容 = JsonUtility.ToJson(new 设置存档
            {
                背景音量 = 全局.背景音量,
                音效音量 = 全局.音效音量,
                是否动态模糊 = 全局.是否动态模糊,
                是否屏幕抖动 = 全局.是否屏幕抖动
            });
        }
        else if (存档名 == "奖励")
        {
            存档内容 = JsonUtility.ToJson(new 奖励存档
            {
                抽奖当前次数 = 全局.抽奖当前次数,
                抽奖出来次数 = 全局.抽奖出来次数,
                是否解锁五条 = 全局.是否解锁五条,
                是否解锁叉子 = 全局.是否解锁叉子,
                是否解锁呆毛 = 全局.是否解锁呆毛,
                是否解锁奶龙 = 全局.是否解锁奶龙,
                是否解锁新春熊猫 = 全局.是否解锁新春熊猫,
                是否解锁新骨架 = 全局.是否解锁新骨架,
                是否解锁桃式 = 全局.是否解锁桃式,
                是否解锁索伦森 = 全局.是否解锁索伦森,
                是否解锁虚白 = 全局.是否解锁虚白,
                是否解锁解斑 = 全局.是否解锁解斑,
                是否解锁谱尼 = 全局.是否解锁谱尼,
                是否解锁贝利亚 = 全局.是否解锁贝利亚,
                是否解锁金币 = 全局.是否解锁金币
            });
        }
        else
        {
            //玩法
            存档内容 = JsonUtility.ToJson(存档实例玩法);
        }
        // Creates the folder if absent so the write has a place to go.
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(存档路径(存档名), 存档内容);
    }

    public static void 读取存档(string 存档名)
    {
        if (!File.Exists(存档路径(存档名)))
        {
            return;
        }
        string 存档内容 = File.ReadAllText(存档路径(存档名));
        // Only the exact key "玩法" replaces the mode data; every other key overwrites the global
        // manager, whereas saving writes the mode data for any unknown key.
        if (存档名 == "玩法")
        {
            存档实例玩法 = JsonUtility.FromJson<玩法存档类>(存档内容);
        }
        else
        {
            //基本、设置、奖励存档的字段与全局管理脚本同名，读回时直接覆盖
            JsonUtility.FromJsonOverwrite(存档内容, 全局管理脚本.Instance);
        }
    }
}
