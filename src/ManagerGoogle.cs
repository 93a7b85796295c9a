using UnityEngine;
using Ralvoro.Admob.Banner;
using Ralvoro.Admob.Inter;
using Ralvoro.AppInfo;
using Ralvoro.Notification.Toast;

/// <summary>
/// Sets going the analytics, the interstitial and the banner on its own object, beside Inter,
/// Banner, GAB and GABBase, and gives the game one place to call them.
/// </summary>
public class ManagerGoogle : MonoBehaviour {
	private const string m_idInter = "ca-app-pub-0000000000000000/0000000001";
	private const string m_idBanner = "ca-app-pub-0000000000000000/0000000002";
	private const string m_developer = "Ralvoro";

	void Start () {
		GetComponent<GAB>().f_Init(GAB.m_idAppAnalitics, "Google");
		Inter.f_Init(m_idInter);
		Banner.f_Init(m_idBanner, (int)BannerPosition.PositionType.DownCenter, 0f, 0f);
	}

	public static void f_InterShow () {
		Inter.f_Show();
	}

	public static void f_BannerHide () {
		Banner.f_Hide();
	}

	/// <summary>
	/// Opens the app's store page.
	/// </summary>
	public static void f_AssessYourGoogle () {
		GAB.f_Track_Event(new GAB_Event(GAB_Event.Category.GoTo, GAB_Event.ActionGoTo.AssessGoogle, "ManagerGoogle", Time.time));
		Application.OpenURL("market://details?id=" + f_GetAppPackage());
	}

	/// <summary>
	/// Opens the developer's page.
	/// </summary>
	public static void f_AssessYourSite () {
		GAB.f_Track_Event(new GAB_Event(GAB_Event.Category.GoTo, GAB_Event.ActionGoTo.AssessSite, "ManagerGoogle", Time.time));
		Application.OpenURL("market://search?q=pub:" + m_developer);
	}

	public static string f_GetAppPackage () {
		return AppInfo.f_GetPackageName();
	}

	public static string f_GetAppName () {
		return Application.productName;
	}

	public static void f_ToastShow (string _text, Toast.DurationShow _duration) {
		Toast.f_Show(_text, _duration);
	}
}
