using UnityEngine;

namespace Ralvoro.Admob.Banner
{
    public class BannerSend : MonoBehaviour
    {
        /// <summary>
        /// Инициализация баннера
        /// </summary>
        /// <param name="_idBanner">ID Баннера</param>
        /// <param name="_bPos">Позиция</param>
        /// <param name="_offsetX">Отступ по X</param>
        /// <param name="_offsetY">Отступ по Y</param>
        protected static void f_SentInit( string _idBanner, int _bPos, float _offsetX, float _offsetY )
        {
#if UNITY_ANDROID
            if( Application.platform != RuntimePlatform.Android )
            {
                return;
            }

            AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" );
            AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>( "currentActivity" );
            AndroidJavaClass cls_AdMob = new AndroidJavaClass("com.ralvoro.admob.Banner");
            cls_AdMob.CallStatic("init", _bPos, _offsetX, _offsetY, obj_Activity ,_idBanner);
#endif
        }

        /// <summary>
        /// Другие вызовы баннера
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
            AndroidJavaClass cls_AdMob = new AndroidJavaClass("com.ralvoro.admob.Banner");
            cls_AdMob.CallStatic(_method);
#endif
        }

        /// <summary>
        /// Другие вызовы баннера
        /// </summary>
        /// <param name="_method">Метод для вызова</param>
        /// <param name="_bPos">Позиция</param>
        /// <param name="_offsetX">Отступ по X</param>
        /// <param name="_offsetY">Отступ по Y</param>
        protected static void f_SentOther(string _method, int _bPos, float _offsetX, float _offsetY)
        {
#if UNITY_ANDROID
            if( Application.platform != RuntimePlatform.Android )
            {
                return;
            }

            AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" );
            AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>( "currentActivity" );
            AndroidJavaClass cls_AdMob = new AndroidJavaClass("com.ralvoro.admob.Banner");
            cls_AdMob.CallStatic(_method, _bPos, _offsetX, _offsetY);
#endif
        }


        /// <summary>
        /// Получить высоту баннера
        /// </summary>
        /// <returns>Высота</returns>
        protected static int f_SentGetBannerHeight()
        {
#if UNITY_ANDROID
            if( Application.platform != RuntimePlatform.Android )
            {
                return  0;
            }

            AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" );
            AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>( "currentActivity" );
            AndroidJavaClass cls_AdMob = new AndroidJavaClass("com.ralvoro.admob.Banner");
            return cls_AdMob.CallStatic<int>("getBannerHeight");
#else
            return 0;
#endif
        }
    }
}
