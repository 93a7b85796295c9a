using UnityEngine;

namespace Ralvoro.AppInfo
{
    /// <summary>
    /// Reads package info through a native helper class. Each call passes the current activity.
    /// </summary>
    public class AppInfo
    {
        /// <summary>
        /// Получить версию
        /// </summary>
        /// <returns>Имя версии</returns>
        public static string f_GetVersionName()
        {
            return GetAppInfo( "getVersionName" );
        }

        /// <summary>
        /// Получить Код версии
        /// </summary>
        /// <returns>Код</returns>
        public static string f_GetVersionCode()
        {
            return GetAppInfo( "getVersionCode" );
        }

        /// <summary>
        /// Получить Имя пакета
        /// </summary>
        /// <returns>Имя пакета</returns>
        public static string f_GetPackageName()
        {
            return GetAppInfo( "getPackageName" );
        }

        /// <summary>
        /// Получение информации из класса Android
        /// </summary>
        /// <param name="_methodName">Метод получения информации</param>
        /// <returns>Информация</returns>
        private static string GetAppInfo( string _methodName )
        {
            // Uses Android classes with no platform check, so it works only on an Android device.
            AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" );
            AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>( "currentActivity" );

            AndroidJavaClass clsUtil = new AndroidJavaClass( "com.dradetec.appInfo.AppInfo" );
            // Whatever the native method returns comes back as a string, including the version
            // code.
            return clsUtil.CallStatic<string>( _methodName, obj_Activity );
        }
    }

}
