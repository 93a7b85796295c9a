/*
 * Two static helpers reach the current Android activity through UnityPlayer.currentActivity and
 * call static Java methods on a StartService class. One passes the activity and a game ID to
 * registrationServ; the other passes only the activity to startServ. AndroidJavaClass works only
 * in an Android player build.
 */
using UnityEngine;

namespace Ralvoro {
    namespace Service {
        public class Service{
		
            public static void f_ServiceInit(string _ServiceGameID)
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject currActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");

		        AndroidJavaClass startServ = new AndroidJavaClass("com.ralvoro.service.StartService");
                startServ.CallStatic("registrationServ", currActivity, _ServiceGameID);
            }

            public static void f_ServiceStart()
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject currActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");

		        AndroidJavaClass startServ = new AndroidJavaClass("com.ralvoro.service.StartService");
                startServ.CallStatic("startServ", currActivity);
            }
        }
    }
}
