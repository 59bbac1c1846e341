using UnityEngine;

/// <summary>
/// Static wrappers around PlayerPrefs. Values go into PlayerPrefs immediately, but nothing here
/// calls PlayerPrefs.Save.
/// </summary>
public class UserData : MonoBehaviour
{	
	/// <summary>
	/// These statics hold per-session UI state only; they are not written to PlayerPrefs and reset
	/// when the app restarts.
	/// </summary>
	public static int selectedItem = 0;
	public static bool isDetail = false;
	public static bool isDetail2 = false;
	public static bool showPopup = false;
	public static bool isAnimation = false;
	public static int nowRoomNumber = 0;
	/// <summary>
	/// セーブ済みフラグを受け取る
	/// </summary>
	/// <param name='progress'>識別子</param>
	public static bool GetFlag (string progress)
	{
		return GetBool (progress, false);
	}
	
	/// <summary>
	/// フラグをセーブする
	/// </summary>
	/// <param name='progress'>識別子</param>
	/// <param name='flag'>セーブしたいフラグ</param>
	public static void SetFlag (string progress,bool flag = true)
	{
		SetBool (progress, flag);
	}
	
	/// <summary>
	/// セーブ済みの数値を受け取る
	/// </summary>
	/// <returns>数値</returns>
	/// <param name="name">識別子</param>
	public static int GetInt (string name)
	{
		// A missing key reads as 0, so an unsaved value cannot be told apart from a saved 0.
		return PlayerPrefs.GetInt (name);
	}
	
	/// <summary>
	/// 数値をセーブする
	/// </summary>
	/// <param name="name">識別子</param>
	/// <param name="number">数値</param>
	public static void SetInt (string name, int number)
	{
		PlayerPrefs.SetInt (name, number);
	}
	
	/// <summary>
	/// アイテム所持数を取得する
	/// </summary>
	/// <returns>所持数</returns>
	/// <param name="itemBagNumber">アイテムの識別子</param>
	public static int GetItemNumber (int itemBagNumber)
	{
		// Keys are "Item" plus the number, for example bag 3 is stored as "Item3"; an item never
		// set reads as 0.
		return PlayerPrefs.GetInt ("Item" + itemBagNumber);
	}
	
	/// <summary>
	/// アイテム所持数をセットする
	/// </summary>
	/// <param name="itemBagNumber">アイテムの識別子</param>
	/// <param name="itemNumber">所持数</param>
	public static void SetItemNumber (int itemBagNumber, int itemNumber)
	{
		PlayerPrefs.SetInt ("Item" + itemBagNumber, itemNumber);
	}
	
	/// <summary>
	/// プレイ回数を取得する
	/// </summary>
	/// <returns>プレイ回数</returns>
	public static int GetPlayCount ()
	{
		return PlayerPrefs.GetInt ("PlayCount");
	}

	/// <summary>
	/// プレイ回数を保存
	/// </summary>
	public static void SetPlayCount ()
	{
		// Read-then-write increment: a count of 4 becomes 5. Calling this twice in one play counts
		// two plays.
		PlayerPrefs.SetInt ("PlayCount",GetPlayCount()+1);
	}
	
	/// <summary>
	/// レビューポップアップを取得する
	/// </summary>
	/// <returns><c>true</c> レビューPopupをまだ取得していない <c>false</c> レビューPopupを取得した</returns>
	public static bool IsGetNoReviewPopup ()
	{
		// Returns false until SetGetNoReviewPopup has stored true.
		return GetBool ("GetNoReviewPopup", false);
	}
	/// <summary>
	/// レビューポップアップを設定する
	/// </summary>
	public static void SetGetNoReviewPopup (bool flag = true)
	{
		SetBool ("GetNoReviewPopup", flag);
	}
	
	
	
	/// <summary>
	/// QuestWindow_Righttの現在の答えを取得する
	/// </summary>
	/// <returns>0～</returns>
	/// <param name="number">問題の識別子</param>
	public static int GetWindowBottomQuestAnswer (int number)
	{
		// A puzzle with no saved answer reads as 0, which is also its starting position.
		return PlayerPrefs.GetInt ("WindowBottomQuestNumber" + number);
	}
	
	/// <summary>
	/// QuestWindow_Rightの現在の解答を保存する
	/// </summary>
	/// <param name="number">問題の識別子</param>
	/// <param name="count">現在の答え</param>
	public static void SetWindowBottomQuestAnswer (int number,int count)
	{
		PlayerPrefs.SetInt ("WindowBottomQuestNumber" + number, count);
	}

	/// <summary>
	/// QuestDoor_Rightの現在の答えを取得する
	/// </summary>
	/// <returns>0～3</returns>
	/// <param name="number">問題の識別子</param>
	public static int GetDoorQuestAnswer (int number)
	{
		return PlayerPrefs.GetInt ("DoorQuestNumber" + number);
	}
	
	/// <summary>
	/// QuestDoor_Rightの現在の解答を保存する
	/// </summary>
	/// <param name="number">問題の識別子</param>
	/// <param name="count">現在の答え</param>
	public static void SetDoorQuestAnswer (int number,int count)
	{
		PlayerPrefs.SetInt ("DoorQuestNumber" + number, count);
	}

	/// <summary>
	/// ShelfDoor_Rightの現在の答えを取得する
	/// </summary>
	/// <returns>0～3</returns>
	/// <param name="number">問題の識別子</param>
	public static int GetShelfDoorQuestAnswer (int number)
	{
		return PlayerPrefs.GetInt ("ShelfDoorQuestNumber" + number);
	}

	/// <summary>
	/// ShelfDoor_Rightの現在の解答を保存する
	/// </summary>
	/// <param name="number">問題の識別子</param>
	/// <param name="count">現在の答え</param>
	public static void SetShelfDoorQuestAnswer (int number,int count)
	{
		PlayerPrefs.SetInt ("ShelfDoorQuestNumber" + number, count);
	}
	
	/// <summary>
	/// Stored through SetBool, so the key holds 0 or 1 rather than a count.
	/// </summary>
	public static bool GetStandQuestAnswer (int number)
	{
		return GetBool ("StandQuestAnswer" + number, false);
	}

	public static void SetStandQuestAnswer (int number, bool flag)
	{
		SetBool ("StandQuestAnswer" + number, flag);
	}

	public static int GetMouseBoxQuestAnswer (int number)
	{
		return PlayerPrefs.GetInt ("MouseBoxQuestNumber" + number);
	}
	
	public static void SetMouseBoxQuestAnswer (int number,int count)
	{
		PlayerPrefs.SetInt ("MouseBoxQuestNumber" + number, count);
	}
	
	/// <summary>
	/// Any stored value other than 1, including 2 or -1 written through SetInt under the same key,
	/// reads as false.
	/// </summary>
	private static bool GetBool (string key, bool defaultValue)
	{		
		int result = PlayerPrefs.GetInt (key, defaultValue ? 1 : 0);
		return result == 1;
	}
	
	// キーを指定してBool値を保存する
	private static void SetBool (string key, bool value)
	{
		// Bools are saved as 1 or 0 because PlayerPrefs has no bool type.
		PlayerPrefs.SetInt (key, value ? 1 : 0);
	}
}
