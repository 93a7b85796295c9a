using UnityEngine;

namespace Ralvoro.Notification.Toast
{
    /// <summary>
    /// Shows a short message through the native toast class.
    /// </summary>
    public class Toast
    {
        /// <summary>
        /// Values of the Android toast durations.
        /// </summary>
        public enum DurationShow
        {
            LENGTH_SHORT = 0,
            LENGTH_LONG = 1
        }

        /// <summary>
        /// Показать сообщение
        /// </summary>
        /// <param name="_text">Текст</param>
        /// <param name="_duration">Длительность</param>
        public static void f_Show( string _text, DurationShow _duration )
        {
            AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" );
            AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>( "currentActivity" );
            AndroidJavaClass cls_Toast = new AndroidJavaClass( "com.ralvoro.notification.Toast" );
            cls_Toast.CallStatic( "show", obj_Activity, _text, (int)_duration );
        }
    }
}
