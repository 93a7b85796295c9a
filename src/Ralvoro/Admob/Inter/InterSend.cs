using UnityEngine;

namespace Ralvoro.Admob.Inter
{
    public class InterSend : MonoBehaviour
    {
        /// <summary>
        /// Инициализация ID Интера
        /// </summary>
        /// <param name="_idInter">ID рекламы</param>
        protected static void f_SentInit( string _idInter )
        {
#if UNITY_ANDROID
            if( Application.platform != RuntimePlatform.Android )
            {
                return;
            }

            AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" );
            AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>( "currentActivity" );
            AndroidJavaClass cls_AdMob = new AndroidJavaClass( "com.ralvoro.admob.Interstitial" );
            cls_AdMob.CallStatic( "init", obj_Activity, _idInter );
#endif
        }

        /// <summary>
        /// Другие вызовы интера
        /// </summary>
        /// <param name="_method">Метод для вызова</param>
        protected static void f_SentOther( string _method )
        {
#if UNITY_ANDROID
            if( Application.platform != RuntimePlatform.Android )
            {
                return;
            }

            AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" );
            AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>( "currentActivity" );
            AndroidJavaClass cls_AdMob = new AndroidJavaClass( "com.ralvoro.admob.Interstitial" );
            cls_AdMob.CallStatic( _method );
#endif
        }

    }
}
