/*
 * Keeps a catalogue of message entries in two string-keyed tables of TapTextSettingBase, one
 * holding Japanese text and one holding Chinese text for every other language setting. Both tables
 * are filled by collection initializers when a component instance is created, so each instance has
 * its own pair. GetTapTextData chooses a table by comparing Initializer.language with "Japanese",
 * then copies roomNumber, text, iconImage, se and continuation from the matching entry into a new
 * object stamped with the requested ID. Callers get an object they can change without touching
 * either table, and an ID missing from the chosen table raises an exception instead of producing a
 * default.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Derives from MonoBehaviour but defines no Unity message methods; its state is the two public
/// tables and its only behaviour is the lookup in GetTapTextData. Unity does not serialize
/// Dictionary fields, so neither table shows in the Inspector; the contents come only from these
/// initializers or from code that edits the public fields at run time.
/// </summary>
public class TapTextSetting : MonoBehaviour
{

	/// <summary>
	/// Japanese table of 61 entries, looked up by the exact, case-sensitive key, since the default
	/// string comparer is used. The initializer calls Add for each pair, so a repeated key throws
	/// ArgumentException as soon as the component is constructed, not when the key is first looked
	/// up. Entries never set id, so it stays null here; GetTapTextData supplies it. The position of
	/// an entry has no effect on lookup, which is why entries such as SynthesisItemButton with room
	/// 1 can sit after room 8 entries.
	/// </summary>
	public Dictionary<string,TapTextSettingBase> tapTextSetting = new Dictionary<string, TapTextSettingBase>()
	{
		{"QuestClear", new TapTextSettingBase()
		{
			roomNumber = 0,
			text = "正解にゃ",
			iconImage = string.Empty,
			se = "answer",
			continuation = false
		}},
		{"QuestFailure", new TapTextSettingBase()
		{
			roomNumber = 0,
			text = "ハズレにゃ",
			iconImage = string.Empty,
			se = "hazure",
			continuation = false
		}},
		 {"GetItemBagBefore", new TapTextSettingBase()
		{
			roomNumber = 1,
			text = "まだ宝を見つけてない",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
		{"GetItemHandkerchief", new TapTextSettingBase()
		{
			roomNumber = 1,
			text = "ポケットから手帕を手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemHandkerchiefBefore", new TapTextSettingBase()
		{
			roomNumber = 1,
			text = "倒れた花瓶から水がこぼれている",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemWater", new TapTextSettingBase()
		{
			roomNumber = 1,
			text = "濡れた手帕を手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
		{"GetItemBall", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "７つ目のネコネコボールを手に入れた！",
			iconImage = string.Empty,
			se = "special",
			continuation = false
		}},
	 	{"UseItemHairTonicBefore", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "強い怨みの念を感じる…",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"UseItemScissorsBefore", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "今度は伸びすぎてしまった…",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemHair", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "髪の毛を手に入れた",
			iconImage = string.Empty,
			se = "special",
			continuation = false
		}},
	 	{"GetItemHairAfter", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "人形は浄化された",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemGold", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "小判を手に入れた！",
			iconImage = string.Empty,
			se = "Katudon",
			continuation = false
		}},
	 	{"UseItemBrushBefore", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "墨がなみなみと注がれている",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemInk", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "墨のついた筆を手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"GetItemRamen", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "泡面を手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemPropellerBefore", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "高くて手が届かない",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
		{"UseItemMagnetBefore", new TapTextSettingBase()
		{
			roomNumber = 3,
			text = "穴の奥に何か落ちているが、手が届かない",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
		{"GetItemKey", new TapTextSettingBase()
		{
			roomNumber = 3,
			text = "鍵を手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"GetItemButtonAsh", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "满是灰尘的按钮を手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"GetItemFishbowl", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "不機嫌な金魚を手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemFireBefore", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "まだ焼けていない",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"ShowAfterText", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "上手に焼けました～",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemGrilledFish", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "焼き魚を手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"GetItemScissors", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "ハサミを手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemRamenBefore", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "何か餌になるようなものを探そう",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
		{"UseItemRamen", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "罠が完成した！",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemLeaf", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "葉っぱを手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"OnClickRamenAfter", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "見事に食べられている",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemRod", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "棒を手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"GetItemMagnet", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "磁石を手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemRodBefore", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "重みのある中华锅だ",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
		{"RaccoonRunning", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "素早くて捕まえられない",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemSickle", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "鎌を手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"GetItemSword", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "刀を手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemBallBefore", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "ねこねこボールがあと一つで７つ揃う！",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemPropeller", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "よくぞネコネコボールを７つ集めたにゃ～",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = true
		}},
		{"GetItemPropellerContinuation1", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "なんでも望みをかなえてあげるにゃ～",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = true
		}},
		{"GetItemPropellerContinuation2", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "なになに空が自由に飛びたい？おやすい御用にゃ～",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = true
		}},
		{"GetItemPropellerContinuation3", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "空飛ぶ竹とんぼを手に入れた！",
			iconImage = string.Empty,
			se = "fanfare",
			continuation = false
		}},
	 	{"GetItemPropellerAfter", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "疲れたにゃ～",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"UseItemFishbowl", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "金魚を池に放した",
			iconImage = string.Empty,
			se = "water_drop",
			continuation = false
		}},
	 	{"GetItemFire", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "ライターを手に入れた！",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemSickleBefore", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "草がボーボーになっている",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"UseItemLeafBefore", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "水がなみなみと入っている",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"UseItemFishbowlAfter", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "金魚は新しい家が気に入ったようだ",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"OnClickBoss", new TapTextSettingBase()
		{
			roomNumber = 7,
			text = "助けを求める目でこちらを見ている…",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemHairRestorer", new TapTextSettingBase()
		{
			roomNumber = 7,
			text = "ボスさんから生发剂を貰った！",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
		{"GetItemWood", new TapTextSettingBase()
		{
			roomNumber = 7,
			text = "竹の棒を手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemKeyBefore", new TapTextSettingBase()
		{
			roomNumber = 8,
			text = "鍵がかかっている",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
		{"GetItemBar", new TapTextSettingBase()
		{
			roomNumber = 8,
			text = "バールを手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemGoldBefore", new TapTextSettingBase()
		{
			roomNumber = 8,
			text = "ねずみくんは小判を求めているようだ",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
		{"GetItemDish", new TapTextSettingBase()
		{
			roomNumber = 8,
			text = "ねずみくんから赤い皿を貰った",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"OnClickMouse", new TapTextSettingBase()
		{
			roomNumber = 8,
			text = "ねずみくんは満たされたようだ",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemBag", new TapTextSettingBase()
		{
			roomNumber = 8,
			text = "お宝らしきものを発見した",
			iconImage = string.Empty,
			se = "special",
			continuation = false
		}},
	 	{"SynthesisItemButton", new TapTextSettingBase()
		{
			roomNumber = 1,
			text = "ボタンを手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"SynthesisItemBrush", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "筆を手に入れた",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
		{"OnClickWhiteCatR2", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "空を自由に飛びたいにゃ～♪",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"OnClickWhiteCatR4", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "絶対お宝みつけてやるにゃ～",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"OnClickWhiteCatR4After", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "なんかもう疲れてきたにゃ～",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
		{"OnClickWhiteCatR6", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "あのお社が怪しいにゃ…！",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"OnClickWhiteCatR6After", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "すごいにゃ！神様って本当にいたんだにゃ～！",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}}
	};
	
	/// <summary>
	/// Table used whenever the language is anything other than "Japanese". It has the same 61 keys
	/// in the same order as tapTextSetting, and the roomNumber, iconImage, se and continuation
	/// values match entry for entry; only text differs. The two tables are not linked in code, so a
	/// key added to one and not the other makes GetTapTextData throw KeyNotFoundException for users
	/// of the other language. A changed roomNumber, se or continuation value likewise has to be
	/// copied across by hand to keep both languages behaving alike.
	/// </summary>
	public Dictionary<string,TapTextSettingBase> tapTextSetting_Overseas = new Dictionary<string, TapTextSettingBase>()
	{
		{"QuestClear", new TapTextSettingBase()
		{
			roomNumber = 0,
			text = "正确喵",
			iconImage = string.Empty,
			se = "answer",
			continuation = false
		}},
		{"QuestFailure", new TapTextSettingBase()
		{
			roomNumber = 0,
			text = "错误喵",
			iconImage = string.Empty,
			se = "hazure",
			continuation = false
		}},
		 {"GetItemBagBefore", new TapTextSettingBase()
		{
			roomNumber = 1,
			text = "还没找到秘宝呢",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
		{"GetItemHandkerchief", new TapTextSettingBase()
		{
			roomNumber = 1,
			text = "从口袋里找到了手帕",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
		{"UseItemHandkerchiefBefore", new TapTextSettingBase()
		{
			roomNumber = 1,
			text = "花瓶倒了水流了出来",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemWater", new TapTextSettingBase()
		{
			roomNumber = 1,
			text = "得到了打湿的手帕",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
		{"GetItemBall", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "得到了第七个七喵珠！",
			iconImage = string.Empty,
			se = "special",
			continuation = false
		}},
	 	{"UseItemHairTonicBefore", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "感受到了强烈的怨念…",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"UseItemScissorsBefore", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "这回长太长啦…",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemHair", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "得到了头发",
			iconImage = string.Empty,
			se = "special",
			continuation = false
		}},
	 	{"GetItemHairAfter", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "人偶被净化了",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemGold", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "得到了小判",
			iconImage = string.Empty,
			se = "Katudon",
			continuation = false
		}},
	 	{"UseItemBrushBefore", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "盛着满满的墨汁",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemInk", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "得到了蘸着墨的毛笔",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"GetItemRamen", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "得到了泡面",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemPropellerBefore", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "太高了够不到",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"UseItemMagnetBefore", new TapTextSettingBase()
		{
			roomNumber = 3,
			text = "洞里面好像有什么东西，但是手够不到",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
		{"GetItemKey", new TapTextSettingBase()
		{
			roomNumber = 3,
			text = "得到了钥匙",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"GetItemButtonAsh", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "得到了满是灰尘的按钮",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"GetItemFishbowl", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "得到了不高兴的金鱼",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemFireBefore", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "还没有烤好",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"ShowAfterText", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "烤的很不错哦～",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemGrilledFish", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "得到了烤鱼",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"GetItemScissors", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "得到了剪刀",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemRamenBefore", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "找找看有没有什么可以当诱饵的东西吧",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
		{"UseItemRamen", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "陷阱完成了！",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemLeaf", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "得到了叶子",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"OnClickRamenAfter", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "被吃的一干二净",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemRod", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "得到了棒",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"GetItemMagnet", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "得到了磁铁",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemRodBefore", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "挺重的中华锅",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
		{"RaccoonRunning", new TapTextSettingBase()
		{
			roomNumber = 5,
			text = "动作太快了没逮着",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemSickle", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "得到了镰刀",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"GetItemSword", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "得到了武士刀",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemBallBefore", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "七喵珠还差一个就集齐了！",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemPropeller", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "干得不错，你们集齐了七喵珠喵～",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = true
		}},
		{"GetItemPropellerContinuation1", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "我可以实现你一个愿望～",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = true
		}},
		{"GetItemPropellerContinuation2", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "什么什么想在天上自由飞翔？简单简单喵～",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = true
		}},
		{"GetItemPropellerContinuation3", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "得到了飞天竹蜻蜓！",
			iconImage = string.Empty,
			se = "fanfare",
			continuation = false
		}},
	 	{"GetItemPropellerAfter", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "累了累了喵～",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"UseItemFishbowl", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "将金鱼放到了池子里",
			iconImage = string.Empty,
			se = "water_drop",
			continuation = false
		}},
	 	{"GetItemFire", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "得到了打火机！",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemSickleBefore", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "杂草非常茂盛",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"UseItemLeafBefore", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "注满了水",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"UseItemFishbowlAfter", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "金鱼好像对新家很满意",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"OnClickBoss", new TapTextSettingBase()
		{
			roomNumber = 7,
			text = "弱小又无助的眼神看向这边…",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemHairRestorer", new TapTextSettingBase()
		{
			roomNumber = 7,
			text = "从猫老大那里拿到了生发剂！",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
		{"GetItemWood", new TapTextSettingBase()
		{
			roomNumber = 7,
			text = "得到了竹棒",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemKeyBefore", new TapTextSettingBase()
		{
			roomNumber = 8,
			text = "上锁了",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
		{"GetItemBar", new TapTextSettingBase()
		{
			roomNumber = 8,
			text = "得到了撬棍",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"UseItemGoldBefore", new TapTextSettingBase()
		{
			roomNumber = 8,
			text = "小老鼠君好像想要小判",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
		{"GetItemDish", new TapTextSettingBase()
		{
			roomNumber = 8,
			text = "从小老树君那里得到了红色的盘子",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"OnClickMouse", new TapTextSettingBase()
		{
			roomNumber = 8,
			text = "小老鼠君好像很满意",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"GetItemBag", new TapTextSettingBase()
		{
			roomNumber = 8,
			text = "发现了疑似秘宝的东西",
			iconImage = string.Empty,
			se = "special",
			continuation = false
		}},
	 	{"SynthesisItemButton", new TapTextSettingBase()
		{
			roomNumber = 1,
			text = "得到了按钮",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
	 	{"SynthesisItemBrush", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "得到了毛笔",
			iconImage = string.Empty,
			se = "item_get",
			continuation = false
		}},
		{"OnClickWhiteCatR2", new TapTextSettingBase()
		{
			roomNumber = 2,
			text = "好想自由飞翔啊喵～",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"OnClickWhiteCatR4", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "绝对要把秘宝找出来喵～",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"OnClickWhiteCatR4After", new TapTextSettingBase()
		{
			roomNumber = 4,
			text = "感觉已经累了喵～",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
		{"OnClickWhiteCatR6", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "那个神龛好像有什么古怪…！",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}},
	 	{"OnClickWhiteCatR6After", new TapTextSettingBase()
		{
			roomNumber = 6,
			text = "太厉害了喵！真的有神仙存在啊喵～！",
			iconImage = string.Empty,
			se = string.Empty,
			continuation = false
		}}
	};


    /// <summary>
    /// 文言取得（ＩＤから文言を検索して見つかったら返す）
    /// </summary>
    /// <param name="textID">文言ID</param>
    /// <returns>文言データ</returns>
    public TapTextSettingBase GetTapTextData(string textID)
    {
		// A new object on every call instead of the table entry itself, so a caller that changes
		// fields on the result alters neither table. Two calls with the same ID return two
		// distinct objects with equal contents.
		TapTextSettingBase textData = new TapTextSettingBase ();

		// The ID comes from the argument, not the table, because table entries leave id null; this
		// is the only place id gets a value. With a null textID this line succeeds, but the first
		// indexer lookup below then throws ArgumentNullException.
		textData.id = textID;

		// Plain string equality, ordinal and case-sensitive: "Japanese" picks tapTextSetting,
		// while "japanese", "English", an empty string or null all fall through to
		// tapTextSetting_Overseas. Initializer.language is read on every call, so a change to it
		// affects the next lookup without rebuilding anything here.
		if (Initializer.language == "Japanese") {
			// The first indexer access is where a missing key fails, throwing KeyNotFoundException
			// before any field is copied; the half-built object is never returned. Each of these
			// five lines repeats the hash lookup for the same key. Example: "QuestClear" gives
			// roomNumber 0 and "GetItemBag" gives 8.
			textData.roomNumber = tapTextSetting [textID].roomNumber;
			// The string reference is shared with the table entry, but strings cannot be changed
			// in place, so later edits to the result's text replace the reference without
			// affecting the table.
			textData.text = tapTextSetting [textID].text;
			// Every entry in both tables holds string.Empty here, so the result currently always
			// carries string.Empty for iconImage.
			textData.iconImage = tapTextSetting [textID].iconImage;
			// The se name is copied exactly as written, case included. Examples: "GetItemGold"
			// gives "Katudon", "GetItemKey" gives "item_get", and "UseItemFishbowl" gives
			// "water_drop".
			textData.se = tapTextSetting [textID].se;
			// Only the flag is returned; this method does not fetch the next key in a run.
			// Example: "GetItemPropellerContinuation2" gives true, "GetItemPropellerContinuation3"
			// gives false.
			textData.continuation = tapTextSetting [textID].continuation;
		} else {
			// Same lookup against the other table, with the same failure rule: an ID unknown to
			// tapTextSetting_Overseas throws KeyNotFoundException here even if tapTextSetting has
			// it.
			textData.roomNumber = tapTextSetting_Overseas [textID].roomNumber;
			// Here text is the Chinese string; the other copied fields match what the Japanese
			// branch would return for the same key.
			textData.text = tapTextSetting_Overseas [textID].text;
			// string.Empty for every entry in this table as well.
			textData.iconImage = tapTextSetting_Overseas [textID].iconImage;
			// Same se name as the Japanese table gives for this key; "QuestFailure" gives "hazure"
			// in both.
			textData.se = tapTextSetting_Overseas [textID].se;
			// true only for GetItemPropeller and its Continuation1 and Continuation2 keys, as in
			// the Japanese table.
			textData.continuation = tapTextSetting_Overseas [textID].continuation;
		}

		// Never null: either all six fields are set from the argument and one table entry, or the
		// method has already thrown.
		return textData;
    }
}

/// <summary>
/// 文言データ
/// </summary>
public class TapTextSettingBase
{
    /// <summary>
    /// Holds null inside the two tables; holds the requested key on objects returned by
    /// GetTapTextData.
    /// </summary>
    public string id;
	/// <summary>
	/// Ranges from 0 to 8 across both tables; 0 is used only by QuestClear and QuestFailure.
	/// </summary>
	public int roomNumber;
    public string text;
    /// <summary>
    /// string.Empty in every entry of both tables.
    /// </summary>
    public string iconImage;
    /// <summary>
    /// A name string taken from the values answer, hazure, item_get, special, Katudon, fanfare and
    /// water_drop, or string.Empty.
    /// </summary>
    public string se;
	/// <summary>
	/// true on three entries per table, the GetItemPropeller key and its first two Continuation
	/// keys; false everywhere else.
	/// </summary>
	public bool continuation;
}
