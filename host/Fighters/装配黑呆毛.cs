// 黑呆毛's prefab fields: the same as 有马's (its code is a copy of 有马's, with the same effect clips,
// crater and 8 skill icons).
using UnityEngine;

static partial class Fighters
{
    static void 装配黑呆毛(GameObject body, Character 角色) => 装配有马(body, 角色);
}
