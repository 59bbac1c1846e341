using UnityEngine;
using UnityEngine.SceneManagement;
using System.Security.AccessControl;

/// <summary>
/// Every ad entry point is an empty body. Callers can invoke them at any time, and none of them has
/// an effect. Only OnApplicationPause acts: it counts the pauses.
/// </summary>
public class AdController : MonoBehaviour
{

    public static bool watchMovie = false;
    private static int adViewId;


    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public static void ShowMovieAd()
    {
        
    }

    public static void ShowInterstitial()
    {
        

    }

    #region BottomBanner5

    public void RequestBottomBanner()
    {
        
    }

    public static void ShowBottomBanner()
    {
        
    }

    public static void HideBottomBanner()
    {
        
    }

    public static void ShowAdXBottomBanner()
    {
       
    }

    public static void HideAdXBottomBanner()
    {
        
    }
    #endregion

    #region TopBanner320x50

    public void RequestTopBanner()
    {
        
    }

    public static void ShowTopBanner()
    {
        
    }

    public static void HideTopBanner()
    {
    

    }
    #endregion

    #region RectangleBanner300x250

    public void RequestRectangleBanner()
    {

    }

    public static void ShowRectangleBanner()
    {


    }

    public static void HideRectangleBanner()
    {


    }
    #endregion


    #region Company Ad


    private void CompanyAdInit()
    {
       
    }

    public static void HideCompanyBanner()
    {
       
    }

    public static void ShowCompanyBanner()
    {
        
    }

    public static void ShowCompanyAd()
    {
       
    }

    private static void imobileSdkAdsSpotDidReady(string spotId)
    {
    }

    // GameManager.Update reads the flag and the count to show an interstitial.
    void OnApplicationPause(bool isPaused)
    {
        if (isPaused)
        {
            UserData.SetInt("PausedCount", UserData.GetInt("PausedCount") + 1);
            UserData.SetFlag("pause", true);
        }
    }

    #endregion
   
    public static void Check()
    {
       
    }



}
