/*
 * On Android, this component's Start initialises a Java analytics class with a fixed tracking ID
 * and sends two events to it. On any other platform it returns before touching Java.
 */
using UnityEngine;

/// <summary>
/// Связь с Java-библиотекой аналитики
/// </summary>
public class GABBase : MonoBehaviour
{
    /// <summary>
    /// Stays null when the platform check returns early, because it is only set after that check.
    /// </summary>
    private static AndroidJavaClass m_gab;
    
    private void Start()
    {
        f_SentInit( "UA-00000000-3", false, true, "Google" );
    }

    private static void f_SentInit( string _idAnalitics, bool _isTest, bool _isRemarking, string _formMarket )
    { 
        if( Application.platform != RuntimePlatform.Android )
        {
            return;
        }
        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" );
        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>( "currentActivity" );
        m_gab = new AndroidJavaClass( "com.ralvoro.google.Analitics" );
        m_gab.CallStatic( "Init", obj_Activity, _idAnalitics, _isTest, _isRemarking, _formMarket );
        m_gab.CallStatic( "SendEvent", "FromMarket", "Google" );
        m_gab.CallStatic( "SendEvent", "goalGame", "enter" );
    }
}
