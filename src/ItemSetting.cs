/*
 * Maps item IDs 1 to 27 to display and synthesis data held in two hard-coded dictionaries. One
 * dictionary is used when the game language is Japanese and the other for every other language.
 * GetItemData reads the static Initializer.language on each call, picks a table, and copies the
 * entry field by field into a new ItemSettingBase, so callers never hold a reference into either
 * table. Image keys come from the Japanese-path table in both branches, while names, text, face
 * and synthesis IDs come from the chosen table. An ID must therefore exist in itemSetting for any
 * language, and also in itemSetting_Overseas for non-Japanese languages, because Dictionary
 * indexing throws KeyNotFoundException for a missing key.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Attached to a GameObject as a MonoBehaviour, yet it defines no Unity message methods such as
/// Awake or Update; it only holds the two tables and the lookup. Both dictionaries are built by
/// field initializers when the component instance is created. Unity's serializer does not store
/// Dictionary fields, so their contents come only from the initializers below, never from scene or
/// prefab data, and any edit to item data has to be made in this code.
/// </summary>
public class ItemSetting : MonoBehaviour
{
    /// <summary>
    /// Table read for any language other than Japanese, keyed by item ID, with itemNumber equal to
    /// the key in every entry. Only entries 2, 3, 14 and 17 have isSynthesis set to true. Each pair
    /// names the other as synthesisNumber and shares one completionNumber: item 2 lists partner 3
    /// and result 4, and item 3 lists partner 2 and result 4, so combining them from either side
    /// yields item 4. Entries that cannot be combined use -1 in both ID fields. GetItemData never
    /// reads the image keys in this table.
    /// </summary>
    public Dictionary<int, ItemSettingBase> itemSetting_Overseas = new Dictionary<int, ItemSettingBase>
    {
        // No1 手帕
        { 1, new ItemSettingBase {
            itemNumber = 1,
            itemName = "手帕",
            itemText = string.Empty,
            itemImage = "Item_1",
            itemGetImage = "ItemGet_1",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No2 打湿的手帕
        { 2, new ItemSettingBase {
            itemNumber = 2,
            itemName = "打湿的手帕",
            itemText = string.Empty,
            itemImage = "Item_2",
            itemGetImage = "ItemGet_2",
            face = string.Empty,
            isSynthesis = true,
            synthesisNumber = 3,
            completionNumber = 4
        } },

        // No3 脏污的按钮
        { 3, new ItemSettingBase {
            itemNumber = 3,
            itemName = "满是灰尘的按钮",
            itemText = string.Empty,
            itemImage = "Item_3",
            itemGetImage = "ItemGet_3",
            face = string.Empty,
            isSynthesis = true,
            synthesisNumber = 2,
            completionNumber = 4
        } },

        // No4 按钮
        { 4, new ItemSettingBase {
            itemNumber = 4,
            itemName = "按钮",
            itemText = string.Empty,
            itemImage = "Item_4",
            itemGetImage = "ItemGet_4",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No5 泡面
        { 5, new ItemSettingBase {
            itemNumber = 5,
            itemName = "泡面",
            itemText = string.Empty,
            itemImage = "Item_5",
            itemGetImage = "ItemGet_5",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No6 棒
        { 6, new ItemSettingBase {
            itemNumber = 6,
            itemName = "棒",
            itemText = string.Empty,
            itemImage = "Item_6",
            itemGetImage = "ItemGet_6",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No7 茶釜
        { 7, new ItemSettingBase {
            itemNumber = 7,
            itemName = "茶釜",
            itemText = string.Empty,
            itemImage = "Item_7",
            itemGetImage = "ItemGet_7",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No8 镰刀
        { 8, new ItemSettingBase {
            itemNumber = 8,
            itemName = "镰刀",
            itemText = string.Empty,
            itemImage = "Item_8",
            itemGetImage = "ItemGet_8",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No9 武士刀
        { 9, new ItemSettingBase {
            itemNumber = 9,
            itemName = "武士刀",
            itemText = string.Empty,
            itemImage = "Item_9",
            itemGetImage = "ItemGet_9",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No10 不悦的金鱼
        { 10, new ItemSettingBase {
            itemNumber = 10,
            itemName = "不高兴的金鱼",
            itemText = string.Empty,
            itemImage = "Item_10",
            itemGetImage = "ItemGet_10",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No11 打火机
        { 11, new ItemSettingBase {
            itemNumber = 11,
            itemName = "打火机",
            itemText = string.Empty,
            itemImage = "Item_11",
            itemGetImage = "ItemGet_11",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No12 烤鱼
        { 12, new ItemSettingBase {
            itemNumber = 12,
            itemName = "烤鱼",
            itemText = string.Empty,
            itemImage = "Item_12",
            itemGetImage = "ItemGet_12",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No13 生发剂
        { 13, new ItemSettingBase {
            itemNumber = 13,
            itemName = "生发剂",
            itemText = string.Empty,
            itemImage = "Item_13",
            itemGetImage = "ItemGet_13",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No14 竹棒
        { 14, new ItemSettingBase {
            itemNumber = 14,
            itemName = "竹棒",
            itemText = string.Empty,
            itemImage = "Item_14",
            itemGetImage = "ItemGet_14",
            face = string.Empty,
            isSynthesis = true,
            synthesisNumber = 17,
            completionNumber = 18
        } },

        // No15 树叶
        { 15, new ItemSettingBase {
            itemNumber = 15,
            itemName = "叶子",
            itemText = string.Empty,
            itemImage = "Item_15",
            itemGetImage = "ItemGet_15",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No16 剪刀
        { 16, new ItemSettingBase {
            itemNumber = 16,
            itemName = "剪刀",
            itemText = string.Empty,
            itemImage = "Item_16",
            itemGetImage = "ItemGet_16",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No17 头发
        { 17, new ItemSettingBase {
            itemNumber = 17,
            itemName = "头发",
            itemText = string.Empty,
            itemImage = "Item_17",
            itemGetImage = "ItemGet_17",
            face = string.Empty,
            isSynthesis = true,
            synthesisNumber = 14,
            completionNumber = 18
        } },

        // No18 笔
        { 18, new ItemSettingBase {
            itemNumber = 18,
            itemName = "笔",
            itemText = string.Empty,
            itemImage = "Item_18",
            itemGetImage = "ItemGet_18",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No19 蘸好墨的笔
        { 19, new ItemSettingBase {
            itemNumber = 19,
            itemName = "蘸好墨的笔",
            itemText = string.Empty,
            itemImage = "Item_19",
            itemGetImage = "ItemGet_19",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No20 七猫珠
        { 20, new ItemSettingBase {
            itemNumber = 20,
            itemName = "七猫珠",
            itemText = string.Empty,
            itemImage = "Item_20",
            itemGetImage = "ItemGet_20",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No21 竹蜻蜓
        { 21, new ItemSettingBase {
            itemNumber = 21,
            itemName = "飞天竹蜻蜓",
            itemText = string.Empty,
            itemImage = "Item_21",
            itemGetImage = "ItemGet_21",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No22 磁铁
        { 22, new ItemSettingBase {
            itemNumber = 22,
            itemName = "磁铁",
            itemText = string.Empty,
            itemImage = "Item_22",
            itemGetImage = "ItemGet_22",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No23 钥匙
        { 23, new ItemSettingBase {
            itemNumber = 23,
            itemName = "钥匙",
            itemText = string.Empty,
            itemImage = "Item_23",
            itemGetImage = "ItemGet_23",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No24 撬棍
        { 24, new ItemSettingBase {
            itemNumber = 24,
            itemName = "撬棍",
            itemText = string.Empty,
            itemImage = "Item_24",
            itemGetImage = "ItemGet_24",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No25 小判
        { 25, new ItemSettingBase {
            itemNumber = 25,
            itemName = "小判",
            itemText = string.Empty,
            itemImage = "Item_25",
            itemGetImage = "ItemGet_25",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No26 红色的盘子
        { 26, new ItemSettingBase {
            itemNumber = 26,
            itemName = "红色的盘子",
            itemText = string.Empty,
            itemImage = "Item_26",
            itemGetImage = "ItemGet_26",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No27 秘宝...?
        { 27, new ItemSettingBase {
            itemNumber = 27,
            itemName = "秘宝…？",
            itemText = string.Empty,
            itemImage = "Item_27",
            itemGetImage = "ItemGet_27",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

    };

    /// <summary>
    /// Table read when Initializer.language is exactly Japanese, and also the source of itemImage
    /// and itemGetImage for every language. Its keys, itemNumber values, image keys, itemText, face
    /// and synthesis fields match the overseas table entry for entry; only itemName differs, and
    /// only for some IDs. For example, item 14 pairs with 17 and item 17 pairs with 14, both
    /// completing as 18, in both tables. A new item needs the same ID in both tables, or
    /// non-Japanese lookups throw when they reach the image lines.
    /// </summary>
    public Dictionary<int, ItemSettingBase> itemSetting = new Dictionary<int, ItemSettingBase>
    {
        // No1 手帕
        { 1, new ItemSettingBase {
            itemNumber = 1,
            itemName = "手帕",
            itemText = string.Empty,
            itemImage = "Item_1",
            itemGetImage = "ItemGet_1",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No2 打湿的手帕
        { 2, new ItemSettingBase {
            itemNumber = 2,
            itemName = "濡れた手帕",
            itemText = string.Empty,
            itemImage = "Item_2",
            itemGetImage = "ItemGet_2",
            face = string.Empty,
            isSynthesis = true,
            synthesisNumber = 3,
            completionNumber = 4
        } },

        // No3 脏污的按钮
        { 3, new ItemSettingBase {
            itemNumber = 3,
            itemName = "满是灰尘的按钮",
            itemText = string.Empty,
            itemImage = "Item_3",
            itemGetImage = "ItemGet_3",
            face = string.Empty,
            isSynthesis = true,
            synthesisNumber = 2,
            completionNumber = 4
        } },

        // No4 按钮
        { 4, new ItemSettingBase {
            itemNumber = 4,
            itemName = "ボタン",
            itemText = string.Empty,
            itemImage = "Item_4",
            itemGetImage = "ItemGet_4",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No5 泡面
        { 5, new ItemSettingBase {
            itemNumber = 5,
            itemName = "泡面",
            itemText = string.Empty,
            itemImage = "Item_5",
            itemGetImage = "ItemGet_5",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No6 棒
        { 6, new ItemSettingBase {
            itemNumber = 6,
            itemName = "棒",
            itemText = string.Empty,
            itemImage = "Item_6",
            itemGetImage = "ItemGet_6",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No7 茶釜
        { 7, new ItemSettingBase {
            itemNumber = 7,
            itemName = "茶釜",
            itemText = string.Empty,
            itemImage = "Item_7",
            itemGetImage = "ItemGet_7",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No8 镰刀
        { 8, new ItemSettingBase {
            itemNumber = 8,
            itemName = "鎌",
            itemText = string.Empty,
            itemImage = "Item_8",
            itemGetImage = "ItemGet_8",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No9 武士刀
        { 9, new ItemSettingBase {
            itemNumber = 9,
            itemName = "刀",
            itemText = string.Empty,
            itemImage = "Item_9",
            itemGetImage = "ItemGet_9",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No10 不悦的金鱼
        { 10, new ItemSettingBase {
            itemNumber = 10,
            itemName = "不機嫌な金魚",
            itemText = string.Empty,
            itemImage = "Item_10",
            itemGetImage = "ItemGet_10",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No11 打火机
        { 11, new ItemSettingBase {
            itemNumber = 11,
            itemName = "ライター",
            itemText = string.Empty,
            itemImage = "Item_11",
            itemGetImage = "ItemGet_11",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No12 烤鱼
        { 12, new ItemSettingBase {
            itemNumber = 12,
            itemName = "焼き魚",
            itemText = string.Empty,
            itemImage = "Item_12",
            itemGetImage = "ItemGet_12",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No13 生发剂
        { 13, new ItemSettingBase {
            itemNumber = 13,
            itemName = "生发剂",
            itemText = string.Empty,
            itemImage = "Item_13",
            itemGetImage = "ItemGet_13",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No14 竹棒
        { 14, new ItemSettingBase {
            itemNumber = 14,
            itemName = "竹の棒",
            itemText = string.Empty,
            itemImage = "Item_14",
            itemGetImage = "ItemGet_14",
            face = string.Empty,
            isSynthesis = true,
            synthesisNumber = 17,
            completionNumber = 18
        } },

        // No15 树叶
        { 15, new ItemSettingBase {
            itemNumber = 15,
            itemName = "葉っぱ",
            itemText = string.Empty,
            itemImage = "Item_15",
            itemGetImage = "ItemGet_15",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No16 剪刀
        { 16, new ItemSettingBase {
            itemNumber = 16,
            itemName = "ハサミ",
            itemText = string.Empty,
            itemImage = "Item_16",
            itemGetImage = "ItemGet_16",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No17 头发
        { 17, new ItemSettingBase {
            itemNumber = 17,
            itemName = "髪の毛",
            itemText = string.Empty,
            itemImage = "Item_17",
            itemGetImage = "ItemGet_17",
            face = string.Empty,
            isSynthesis = true,
            synthesisNumber = 14,
            completionNumber = 18
        } },

        // No18 笔
        { 18, new ItemSettingBase {
            itemNumber = 18,
            itemName = "筆",
            itemText = string.Empty,
            itemImage = "Item_18",
            itemGetImage = "ItemGet_18",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No19 蘸好墨的笔
        { 19, new ItemSettingBase {
            itemNumber = 19,
            itemName = "墨の付いた筆",
            itemText = string.Empty,
            itemImage = "Item_19",
            itemGetImage = "ItemGet_19",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No20 七猫珠
        { 20, new ItemSettingBase {
            itemNumber = 20,
            itemName = "ネコネコボール",
            itemText = string.Empty,
            itemImage = "Item_20",
            itemGetImage = "ItemGet_20",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No21 竹蜻蜓
        { 21, new ItemSettingBase {
            itemNumber = 21,
            itemName = "空飛ぶ竹トンボ",
            itemText = string.Empty,
            itemImage = "Item_21",
            itemGetImage = "ItemGet_21",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No22 磁铁
        { 22, new ItemSettingBase {
            itemNumber = 22,
            itemName = "磁石",
            itemText = string.Empty,
            itemImage = "Item_22",
            itemGetImage = "ItemGet_22",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No23 钥匙
        { 23, new ItemSettingBase {
            itemNumber = 23,
            itemName = "鍵",
            itemText = string.Empty,
            itemImage = "Item_23",
            itemGetImage = "ItemGet_23",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No24 撬棍
        { 24, new ItemSettingBase {
            itemNumber = 24,
            itemName = "バール",
            itemText = string.Empty,
            itemImage = "Item_24",
            itemGetImage = "ItemGet_24",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No25 小判
        { 25, new ItemSettingBase {
            itemNumber = 25,
            itemName = "小判",
            itemText = string.Empty,
            itemImage = "Item_25",
            itemGetImage = "ItemGet_25",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No26 红色的盘子
        { 26, new ItemSettingBase {
            itemNumber = 26,
            itemName = "赤い皿",
            itemText = string.Empty,
            itemImage = "Item_26",
            itemGetImage = "ItemGet_26",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },

        // No27 秘宝...?
        { 27, new ItemSettingBase {
            itemNumber = 27,
            itemName = "お宝…？",
            itemText = string.Empty,
            itemImage = "Item_27",
            itemGetImage = "ItemGet_27",
            face = string.Empty,
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        } },
    };

    /// <summary>
    /// 獲得アイテムに紐づくデータを返す
    /// </summary>
    public ItemSettingBase GetItemData(int itemID)
    {
        // A fresh instance is filled and returned on every call. A caller that edits the result,
        // for instance by changing itemName, therefore leaves the shared table entries untouched,
        // and later calls still see the original values. ItemSettingBase has only int, bool and
        // string fields, and strings cannot be changed in place, so copying each field is enough
        // to make the result independent of both tables.
        var data = new ItemSettingBase();

        // Plain ordinal string equality with the literal "Japanese". Any other value selects the
        // overseas branch, including a different spelling or case, an empty string, or null. The
        // comparison is evaluated on every call rather than stored, so a change to
        // Initializer.language takes effect on the very next lookup without rebuilding anything in
        // this component.
        if (Initializer.language == "Japanese")
        {
            // Every line in this branch indexes the dictionary again with the same key. If itemID
            // is outside 1 to 27, KeyNotFoundException is thrown here, before any field is set.
            // Nothing in this method catches it, so the partly built object is discarded and the
            // exception reaches the caller.
            data.itemNumber = this.itemSetting[itemID].itemNumber;
            // For IDs such as 1, 5 and 25, both tables hold identical names, so the language
            // choice makes no visible difference to them. For most other IDs, the name returned
            // here differs from the one the overseas branch would return.
            data.itemName = this.itemSetting[itemID].itemName;
            // Every entry in both tables sets itemText to string.Empty, so this method always
            // returns an empty string in this field, whichever branch runs.
            data.itemText = this.itemSetting[itemID].itemText;
            // The keys follow the pattern Item_ plus the ID and ItemGet_ plus the ID; for ID 12,
            // this branch yields Item_12 and ItemGet_12.
            data.itemImage = this.itemSetting[itemID].itemImage;
            data.itemGetImage = this.itemSetting[itemID].itemGetImage;
            // Like itemText, face is string.Empty in every entry of both tables, so callers always
            // receive an empty string here.
            data.face = this.itemSetting[itemID].face;
            // Copied together with the two ID fields below, so a caller can check isSynthesis
            // before relying on synthesisNumber and completionNumber. In both tables those two
            // fields are -1 whenever isSynthesis is false.
            data.isSynthesis = this.itemSetting[itemID].isSynthesis;
            // Trace for ID 17: synthesisNumber is 14 and completionNumber is 18, so items 14 and
            // 17 together map to item 18. Looking up ID 14 gives the mirror answer, partner 17 and
            // result 18. Changing one side of a pair without the other would break this symmetry.
            data.synthesisNumber = this.itemSetting[itemID].synthesisNumber;
            data.completionNumber = this.itemSetting[itemID].completionNumber;
        }
        else
        {
            // Non-Japanese branch. Every field except the two image keys comes from
            // itemSetting_Overseas. A missing ID therefore throws on this first line, before the
            // image lines that read itemSetting are reached.
            data.itemNumber = this.itemSetting_Overseas[itemID].itemNumber;
            // Returns the overseas name; for IDs 1, 5 and 25 this is the same string the Japanese
            // branch returns.
            data.itemName = this.itemSetting_Overseas[itemID].itemName;
            data.itemText = this.itemSetting_Overseas[itemID].itemText;
            // Images are read from itemSetting even on this branch, so editing itemImage or
            // itemGetImage in itemSetting_Overseas changes nothing that is returned. Both tables
            // hold the same keys for every ID, such as Item_20 and ItemGet_20 for ID 20, so the
            // output is the same either way. An ID present only in itemSetting_Overseas would
            // still throw here.
            data.itemImage = this.itemSetting[itemID].itemImage;
            data.itemGetImage = this.itemSetting[itemID].itemGetImage;
            // face is string.Empty throughout itemSetting_Overseas, so this branch also yields an
            // empty face string.
            data.face = this.itemSetting_Overseas[itemID].face;
            // The synthesis fields in the overseas table match those in the Japanese-path table,
            // so the combinations 2 with 3 giving 4, and 14 with 17 giving 18, are the same in
            // every language.
            data.isSynthesis = this.itemSetting_Overseas[itemID].isSynthesis;
            data.synthesisNumber = this.itemSetting_Overseas[itemID].synthesisNumber;
            data.completionNumber = this.itemSetting_Overseas[itemID].completionNumber;
        }


        // For a valid ID the result is never null and always a new copy. An invalid ID ends in the
        // exception raised by the dictionary indexer, not in a null or default value, so callers
        // that may pass unknown IDs have to check them before calling.
        return data;
    }

}
