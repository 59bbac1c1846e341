/*
 * Supplies fixed web addresses for store pages, other titles, a social media page and a privacy
 * policy. Every method is static, reads nothing but Initializer.platformMode and caches nothing,
 * so each call reflects the mode at that moment. The store methods share one rule: start from the
 * Google Play address, replace it with the App Store address when the mode is iOS, and keep the
 * Google Play address for Android and for any other mode. The social, privacy and other-apps
 * methods give the same address whatever the mode.
 */
using UnityEngine;

public class URL
{
	/// <summary>
	/// ストアのアドレスを取得
	/// </summary>
	public static string GetStoreURL ()
	{
		// The initial value is the fallback, so when no branch matches, for example for a mode
		// other than iOS or Android, the caller gets the Google Play address.
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatCountryside";

		// An enum comparison; this is the only branch that yields the App Store address.
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_COUNTRYSIDE?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatCountryside";
		}
		return result;
	}
	/// <summary>
	/// Otherアドレスの取得
	/// </summary>
	public static string OtherAppURL ()
	{
		// All three assignments hold the same address, so the return value is the same on every
		// platform.
		string result = "https://www.taptap.com/developer/DEVELOPER_ID";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://www.taptap.com/developer/DEVELOPER_ID";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://www.taptap.com/developer/DEVELOPER_ID";
		}
		return result;
	}
	/// <summary>
	/// Twitterアドレスの取得
	/// </summary>
	public static string GetTwitterURL ()
	{	
		// Fixed address with no platformMode check, returned on every platform.
		string result = "https://weibo.com/ACCOUNT_ID";
		return result;
	}
	/// <summary>
	/// Store page for another title, using the same three-step rule as GetStoreURL with its own
	/// pair of addresses.
	/// </summary>
	public static string HelpTheCat12URL ()
	{
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatUFO";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_UFO?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatUFO";
		}
		return result;
	}
	/// <summary>
	/// Same rule as GetStoreURL: iOS gets the App Store address, and every other mode gets the
	/// Google Play one.
	/// </summary>
	public static string HelpTheCat11URL ()
	{
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatOldSicknessHall";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_OLD_SICKNESS_HALL?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatOldSicknessHall";
		}
		return result;
	}
	/// <summary>
	/// Same platform rule; the Google Play literal appears twice, as the default and in the Android
	/// branch, and both must be kept in step.
	/// </summary>
	public static string HelpTheCat10URL ()
	{
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatStrangeMuseum";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_STRANGE_MUSEUM?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatStrangeMuseum";
		}
		return result;
	}
	/// <summary>
	/// Same platform rule as GetStoreURL, with its own Google Play and App Store addresses.
	/// </summary>
	public static string HelpTheCat9URL ()
	{
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatDragonCastle";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_DRAGON_CASTLE?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatDragonCastle";
		}
		return result;
	}
	/// <summary>
	/// Same platform rule; only an iOS mode changes the result from the default.
	/// </summary>
	public static string HelpTheCat8URL ()
	{
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatIceCastle";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_ICE_CASTLE?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatIceCastle";
		}
		return result;
	}
	/// <summary>
	/// Same platform rule as GetStoreURL; the result is a new lookup on every call, with nothing
	/// cached.
	/// </summary>
	public static string HelpTheCat7URL ()
	{
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatNyanderella";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_NYANDERELLA?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatNyanderella";
		}
		return result;
	}
	/// <summary>
	/// Same platform rule; the default and Android literals must match for Android to behave like
	/// unlisted modes.
	/// </summary>
	public static string HelpTheCat6URL ()
	{
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatNyalice";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_NYALICE?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatNyalice";
		}
		return result;
	}
	/// <summary>
	/// Same platform rule as GetStoreURL, with its own pair of addresses.
	/// </summary>
	public static string HelpTheCat5URL ()
	{
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatMysteriousHouse";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_MYSTERIOUS_HOUSE?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatMysteriousHouse";
		}
		return result;
	}
	/// <summary>
	/// Same three-step platform rule, applied to a different listing.
	/// </summary>
	public static string EscapeBakeryURL ()
	{
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeCatsBakery";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_CATS_BAKERY?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeCatsBakery";
		}
		return result;
	}
	/// <summary>
	/// Same platform rule; iOS gets the App Store address, and every other mode gets the Google
	/// Play one.
	/// </summary>
	public static string HelpTheCat4URL ()
	{
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPyramid";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_PYRAMID?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPyramid";
		}
		return result;
	}
	/// <summary>
	/// Same platform rule as GetStoreURL, with its own pair of addresses.
	/// </summary>
	public static string HelpTheCat3URL ()
	{
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatForest";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_FOREST?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatForest";
		}
		return result;
	}
	/// <summary>
	/// Same platform rule; the Google Play literal appears twice and must be kept identical.
	/// </summary>
	public static string HelpTheCat2URL ()
	{
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPirate";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_PIRATE?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatPirate";
		}
		return result;
	}

	/// <summary>
	/// Same platform rule as GetStoreURL.
	/// </summary>
	public static string HelpTheCat1URL ()
	{
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCat";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_HELP_THE_CAT?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCat";
		}
		return result;
	}

	/// <summary>
	/// Same platform rule as GetStoreURL, with its own Google Play and App Store addresses.
	/// </summary>
	public static string CatHouseURL ()
	{
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromSecretCatHouse";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_SECRET_CAT_HOUSE?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromSecretCatHouse";
		}
		return result;
	}
	
	/// <summary>
	/// Same platform rule; only an iOS mode replaces the Google Play default.
	/// </summary>
	public static string YandereURL ()
	{
		string result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromCrazyGirl2";
		if (Initializer.platformMode == Initializer.PlatformMode.iOS) {
			result = "https://itunes.apple.com/jp/app/-/idAPP_STORE_ID_CRAZY_GIRL_2?mt=8";
		} else if (Initializer.platformMode == Initializer.PlatformMode.Android) {
			result = "https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeFromCrazyGirl2";
		}
		return result;
	}
	
	/// <summary>
	/// プライバシーポリシ－のアドレスを取得
	/// </summary>
	public static string PrivacyPolicyURL ()
	{
		// Fixed address on every platform, with no dependence on platformMode.
		string result = "https://www.publisher.example/static/PrivacyPolicy.html";
		
		return result;
	}
}
