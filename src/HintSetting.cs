/*
 * Serves puzzle hints by numeric ID, each made of three strings of rising detail: a first hint, a
 * second hint and the answer. The static constructor builds two lookup tables with the same keys,
 * 1 to 17. One table is used when Initializer.language is exactly "Japanese", and the other is
 * used for every other value. GetHintData reads from whichever table the current language selects
 * and returns a new HintSettingBase, so callers never hold the stored entries themselves.
 */
using System.Collections.Generic;
using UnityEngine;

//ヒント設定
public class HintSetting : MonoBehaviour
{
	//ヒント内容
	static Dictionary<int, HintSettingBase> hintSetting;
	//ヒント内容
	static Dictionary<int, HintSettingBase> hintSetting_Overseas;
	
	//ヒントデータの取得
	public HintSettingBase GetHintData (int hintID)
	{
		// A new object is built on each call and only the three strings are copied into it, so a
		// caller that edits the returned fields leaves the shared table entries unchanged.
		HintSettingBase SettingBase = new HintSettingBase ();

		// String == is ordinal and case sensitive, so only the exact value "Japanese" picks the
		// first table; any other string, null included, falls to the overseas table. An ID missing
		// from the chosen table, such as 0 or 18, makes the dictionary indexer throw
		// KeyNotFoundException rather than return null.
		if (Initializer.language == "Japanese") {
			SettingBase.hintFirst = hintSetting [hintID].hintFirst;
			SettingBase.hintSecond = hintSetting [hintID].hintSecond;
			SettingBase.answer = hintSetting [hintID].answer;
		} else {
			// Both tables hold keys 1 through 17, so an ID that works in one language works in the
			// other only as long as both tables are edited together.
			SettingBase.hintFirst = hintSetting_Overseas [hintID].hintFirst;
			SettingBase.hintSecond = hintSetting_Overseas [hintID].hintSecond;
			SettingBase.answer = hintSetting_Overseas [hintID].answer;
		}
		
		return SettingBase;
	}
	
	/// <summary>
	/// Runs once, before the first instance is created, so GetHintData always sees both tables
	/// fully built. Dictionary.Add throws ArgumentException on a repeated key, so each ID may
	/// appear only once per table, or the type fails to initialise.
	/// </summary>
	static HintSetting ()
	{
		Dictionary<int, HintSettingBase> hints = new Dictionary<int, HintSettingBase> ();
		hints.Add (1, new HintSettingBase { 
			hintFirst = "客厅の囲炉裏から「满是灰尘的按钮」を入手しましょう",
			hintSecond = "「满是灰尘的按钮」の汚れを取りましょう。何か拭けるようなものはありませんか？",
			answer = "玄関のコートのポケットから「手帕」を入手して花瓶の水で濡らしてから「满是灰尘的按钮」に使用しましょう"
		});
		hints.Add (2, new HintSettingBase { 
			hintFirst = "ボタンの形が猫の肉球です。足元といえば…？",
			hintSecond = "玄関の草履をよく見てみましょう",
			answer = "玄関の草履を左から順に見ていきます。「左右右右左」の順番に左右のボタンを押しましょう"
		});
		hints.Add (3, new HintSettingBase { 
			hintFirst = "和室の下の棚扉の謎を解きましょう",
			hintSecond = "どこかで同じような色のものを見ませんでしたか？",
			answer = "廊下の棚の中のお手玉の花模様の数がヒントです。答えは「青赤黄緑」"
		});
		hints.Add (4, new HintSettingBase { 
			hintFirst = "分福茶釜を捕まえましょう",
			hintSecond = "台所の中华锅を使って罠を作り、分福茶釜を捕まえましょう",
			answer = "中华锅に「棒」と「泡面」を使用して罠を完成させましょう"
		});
		hints.Add (5, new HintSettingBase { 
			hintFirst = "客厅の扉にある謎を解きましょう",
			hintSecond = "どこかで同じようなマークを見ませんでしたか？",
			answer = "中华锅の内側のマークがヒントになります。答えは円の線の数が「２本、3本、3本、2本」になるように入力しましょう"
		});
		hints.Add (6, new HintSettingBase { 
			hintFirst = "庭をよく調べてみましょう",
			hintSecond = "庭の右側の方の地面に鎌が落ちています",
			answer = "鎌で社の周辺の草を刈り取りましょう。左側に刀が落ちてるので入手しましょう"
		});
		hints.Add (7, new HintSettingBase { 
			hintFirst = "客厅の棚扉の謎を解きましょう",
			hintSecond = "刀を客厅の甲冑の鞘に納めましょう。",
			answer = "胸元の暗号から「しりとり」と読み取れます。鎧の右横の棚のパネルが解けるようになってるので、しりとりで枠のイラストを合わせましょう。S＝Startなので答えは「左上：ブタ、右上：キツネ、右下ネコ、左下：ライオン」です"
		});
		hints.Add (8, new HintSettingBase { 
			hintFirst = "客厅の囲炉裏の魚を焼きましょう",
			hintSecond = "金魚をもっと広い場所に放してあげましょう",
			answer = "金魚を池に放してあげるとお礼に「ライター」がもらえます。ライターを囲炉裏に使用して火をおこし、焼き魚を手に入れましょう"
		});
		hints.Add (9, new HintSettingBase { 
			hintFirst = "風呂場のクマを追い払いボスを助けましょう",
			hintSecond = "クマの好きそうな食べ物を与えれば、帰ってくれるかもしれません",
			answer = "「焼き魚」を選択した状態でコマンドの「たたかう」を選択すると帰ってくれます。ボスから「生发剂」を受け取りましょう"
		});
		hints.Add (10, new HintSettingBase { 
			hintFirst = "客厅の木箱の謎を解きましょう",
			hintSecond = "葉っぱを社の前のグラスに使用してみましょう",
			answer = "グラスの中の葉っぱの動きがヒントになります。答えは「上下右左」"
		});
		hints.Add (11, new HintSettingBase { 
			hintFirst = "和室の人形の髪をなんとかしてあげましょう",
			hintSecond = "人形に生发剂を使いましょう。伸びた髪にハサミを使用して「髪の毛」を入手します。",
			answer = "「髪の毛」と風呂場で入手した「竹の棒」を合成して「筆」を入手します" +
"和室の硯に「筆」を使用すると「墨の付いた筆」が入手できます"
		});
		hints.Add (12, new HintSettingBase { 
			hintFirst = "筆で何か書けそうな場所はないですか？",
			hintSecond = "「墨の付いた筆」を和室の掛け軸に使用しましょう",
			answer = "掛け軸の裏の窪みから「ネコネコボール」を入手して社に使用しましょう"
		});
		hints.Add (13, new HintSettingBase { 
			hintFirst = "和室の上の襖を開けましょう",
			hintSecond = "空を自由に飛べたら開けるかもしれません",
			answer = "白ネコに「空飛ぶ竹トンボ」を使用しましょう"
		});
		hints.Add (14, new HintSettingBase { 
			hintFirst = "台所の小箱の謎を解きましょう",
			hintSecond = "屋根裏の障子を調べてみましょう",
			answer = "障子の穴が開いてる場所のボタンを黒くしましょう。答えは以下の通りです"
		});
		hints.Add (15, new HintSettingBase { 
			hintFirst = "屋根裏の箪笥の鍵を探しましょう",
			hintSecond = "「磁石」なら手の届かないところに落ちている鍵を拾えるかもしれません",
			answer = "廊下の棚の上の穴に「磁石」を使用すると「鍵」が入手できます。屋根裏の箪笥に使いましょう。"
		});
		hints.Add (16, new HintSettingBase { 
			hintFirst = "小判を探してねずみくんに渡しましょう",
			hintSecond = "「バール」でこじ開けられそうな場所はありませんか？",
			answer = "和室の床の間にバールを使用して「小判」を入手し、ねずみくんに渡しましょう"
		});
		hints.Add (17, new HintSettingBase { 
			hintFirst = "屋根裏の木箱の謎を解きましょう",
			hintSecond = "赤い皿を和室の床の間の皿に重ねてみましょう",
			answer = "お皿の数字を屋根裏の木箱に入力します、答えは「６２３４」です。箱の中身を入手して玄関の扉から脱出しましょう。"
		});
		// The first table is stored by reference, and the local variable is then pointed at a new
		// dictionary so the following Adds go into a separate table.
		hintSetting = hints;
		// Without this new instance, the second batch would add key 1 again to the dictionary
		// already held in hintSetting and throw on the duplicate key.
		hints = new Dictionary<int, HintSettingBase> ();
		hints.Add (1, new HintSettingBase { 
			hintFirst = "从客厅的火炉中找到「满是灰尘的按钮」",
			hintSecond = "把「满是灰尘的按钮」擦干净吧。有没有什么可以擦东西的？",
			answer = "玄关挂着的衣服口袋里找到「手帕」先在花瓶的水上打湿然后对「满是灰尘的按钮」使用打湿的手帕吧"
		});
		hints.Add (2, new HintSettingBase { 
			hintFirst = "按钮是猫爪的样子。说起脚下的话。。。？",
			hintSecond = "仔细观察玄关的鞋子",
			answer = "玄关的鞋子从左往右观察鞋子的左右脚，按「左右右右左」的顺序按下猫爪按钮吧"
		});
		hints.Add (3, new HintSettingBase { 
			hintFirst = "解开和室的下面的柜子门的迷吧",
			hintSecond = "有没有在哪里看到类似的颜色呢？",
			answer = "走廊的柜子里小沙包上面的花就是顺序，答案是「蓝红黄绿」"
		});
		hints.Add (4, new HintSettingBase { 
			hintFirst = "想办法抓住分福茶釜吧",
			hintSecond = "用厨房中的中华锅做一个陷阱，抓住分福茶釜吧",
			answer = "对中华锅使用「棒」和「泡面」来做成一个简易陷阱吧"
		});
		hints.Add (5, new HintSettingBase { 
			hintFirst = "解开客厅的门上的迷吧",
			hintSecond = "有没有在其他地方看到一样的标志呢？",
			answer = "中华锅的内侧的图案就是提示。答案是让圆圈变成「2个、3个、3个、2个」的顺序输入"
		});
		hints.Add (6, new HintSettingBase { 
			hintFirst = "仔细调查庭院吧",
			hintSecond = "庭院右边的地面上有一把镰刀",
			answer = "用镰刀把神龛周围的草清理一下。可以在左边找到一把武士刀"
		});
		hints.Add (7, new HintSettingBase { 
			hintFirst = "解开客厅的柜子门上的迷吧",
			hintSecond = "把武士刀放回武士盔甲的刀鞘里。",
			answer = "盔甲胸口的暗号「词语接龙」显示以后，盔甲右边的柜子门上的面板就可以操作了，按日语发音词语接龙。S=Start的地方开始输入「左上：猪、右上：狐狸、右下：猫、左下：狮子」"
		});
		hints.Add (8, new HintSettingBase { 
			hintFirst = "把客厅的火炉里的鱼烤好吧",
			hintSecond = "把金鱼放到更宽阔的地方吧",
			answer = "把金鱼放到池塘里去以后会得到回礼「打火机」。在火炉里使用打火机就能得到烤鱼了"
		});
		hints.Add (9, new HintSettingBase { 
			hintFirst = "把浴室里的熊赶走救下猫老大吧",
			hintSecond = "给熊喜欢吃的东西的话，应该就会走了吧",
			answer = "选择「烤鱼」的状态下点击熊的「战斗」选项。熊走以后可以从猫老大那里得到「生发剂」"
		});
		hints.Add (10, new HintSettingBase { 
			hintFirst = "解开客厅柜子上木箱的迷吧",
			hintSecond = "在神龛前的杯子里使用叶子",
			answer = "杯子中叶子的运动轨迹就是提示。答案是「上下右左」"
		});
		hints.Add (11, new HintSettingBase { 
			hintFirst = "想办法处理一下和室里人偶的头发吧",
			hintSecond = "对人偶使用生发剂。然后对长长的头发使用剪刀就会得到「头发」。",
			answer = "「头发」和浴室里拿到的「竹棒」合成「毛笔」，然后对和室桌子上的砚台使用，可以得到「蘸好墨的毛笔」"
		});
		hints.Add (12, new HintSettingBase { 
			hintFirst = "找找看有没有可以写字的地方？",
			hintSecond = "「蘸好墨的毛笔」对着和室墙上的挂轴使用",
			answer = "在挂轴背后的凹槽处可以找到「七喵珠」"
		});
		hints.Add (13, new HintSettingBase { 
			hintFirst = "打开和室右上方的小拉门吧",
			hintSecond = "可以飞起来的话说不定就能够到了",
			answer = "对白猫使用「飞天竹蜻蜓」让他飞起来"
		});
		hints.Add (14, new HintSettingBase { 
			hintFirst = "解开厨房里的小箱子的迷吧",
			hintSecond = "查看天花板上面的纸窗户吧",
			answer = "纸窗户上面破洞的地方对应的按钮按成黑色吧。答案如下哦"
		});
		hints.Add (15, new HintSettingBase { 
			hintFirst = "天花板上面的柜子的钥匙",
			hintSecond = "「磁铁」说不定可以把手够不到的地方掉落的钥匙吸起来",
			answer = "走廊尽头的洞处使用「磁铁」后就能得到「钥匙」。在天花板上的柜子上使用吧。"
		});
		hints.Add (16, new HintSettingBase { 
			hintFirst = "找到小判给小老鼠君吧",
			hintSecond = "有没有什么可以用「撬棍」可以打开的地方？",
			answer = "和室挂轴下方的空隙处使用「撬棍」就能找到「小判」，把它拿给小老鼠君吧"
		});
		hints.Add (17, new HintSettingBase { 
			hintFirst = "解开天花板上木箱的迷吧",
			hintSecond = "红色的盘子与放人偶的置物架上的盘子重叠",
			answer = "重叠后盘子上的数字输入箱子就能打开了，答案是「6234」。拿到箱子里的东西就可以从正门出去了喵。"
		});
		// This is the table GetHintData reads for every language value other than "Japanese".
		hintSetting_Overseas = hints;
	}
}

/// <summary>
/// Plain holder for one hint entry, used both for the stored table entries and for the copies
/// GetHintData returns; its fields are public, writable and unchecked for null or empty text.
/// </summary>
public class HintSettingBase
{
	/// <summary>
	/// In the tables above, hintFirst is the vaguest text, hintSecond narrows it down, and answer
	/// states the full solution.
	/// </summary>
	public string hintFirst;
	public string hintSecond;
	public string answer;
}
