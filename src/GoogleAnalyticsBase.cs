using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Sends Measurement Protocol hits as POST requests. f_GoogleAnalyticsBase must run first, because
/// MakeRequest needs m_mono and the device fields.
/// </summary>
public static class GoogleAnalyticsBase
{ 
	//============================================
	private const string key_ID_PLAYER_ANALITICKS	= "ID_PLAYER_ANALITICKS";
	
	//MonoBehaviourの代替がないため初回設定時にインスタンスを参照を記憶
	private static MonoBehaviour m_mono;

	// Бдентификатор отслеживания как в AnaliticsEnum
	private static string m_idAppAnalitics = string.Empty;
	private static string m_versionApp = string.Empty;
	private static string m_bundleIdentifier = string.Empty;
	private static string m_appname = string.Empty;
	private static string m_mainScreen = string.Empty;
	
	private static readonly string m_googleURL = "http://www.google-analytics.com/collect";
	
	// ユーザのデバイスで使うべきキー
	private static string m_deviceID;
	private static string m_deviceScreenResolution;
	private static string m_deviceViewportSize;
	private static string m_deviceUserLanguage;

	// 初期化しているかフラグで判定
	//http://answers.unity3d.com/questions/329887/difference-between-hideinspector-and-system-nonser.html
	[HideInInspector]
	public static bool m_isInit = false;

	// google analyticsのために必要な初期化(通信以外はちゃんと動く)
	public static void f_GoogleAnalyticsBase( string _idAppAnalitics, string _bundleMarket, MonoBehaviour _mono )
	{
		// Runs only once per process. Later calls, even with a different ID, change nothing.
		if( !m_isInit )
        {
			m_idAppAnalitics = _idAppAnalitics;
			m_bundleIdentifier	= ManagerGoogle.f_GetAppPackage();
			string[] _split	= m_bundleIdentifier.Split( '.' );
			// Needs a package name with at least three dot-separated parts, otherwise indexing
			// throws. For example, with "a.b.c" the name is "c" and the main screen is "b.c".
			m_appname			= _split[ 2 ];
			m_mainScreen		= _split[ 1 ] + "." + _split[ 2 ];
			// Reported version: app name, market tag and app name from ManagerGoogle joined by
			// underscores.
			m_versionApp		= m_appname + "_" + _bundleMarket + "_" + ManagerGoogle.f_GetAppName();

			// Requests need a MonoBehaviour to run their coroutines. The one given here is used
			// for all later requests.
			m_mono = _mono;
			
			AndroidJavaClass unityPlayer = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" );
			AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>( "currentActivity" );
			AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject>( "getContentResolver" );
			AndroidJavaClass clsSecure = new AndroidJavaClass( "android.provider.Settings$Secure" );
			// Uses the Android ID as the client ID. The fallback below runs only when it comes
			// back empty or null.
			m_deviceID = clsSecure.CallStatic<string>( "getString", contentResolver, "android_id" );

			// さすがにIDが取れなかったらCookie保存
			if( string.IsNullOrEmpty( m_deviceID ) ) 
			{
				if( !PlayerPrefs.HasKey( key_ID_PLAYER_ANALITICKS ) )
				{
					// Time plus a random number gives a new seed. Only its hash is kept, under the
					// "rnd." prefix.
					string _randomID = ( Time.time * 1000 ).ToString() + new System.Random().Next();

					m_deviceID = "rnd." + _randomID.GetHashCode(); 
					// Saved so that later launches send the same client ID.
					PlayerPrefs.SetString( key_ID_PLAYER_ANALITICKS, m_deviceID );
				} else
				{
					m_deviceID = PlayerPrefs.GetString( key_ID_PLAYER_ANALITICKS );
				}
			}

			m_deviceScreenResolution	= Screen.width + "x" + Screen.height;
			m_deviceViewportSize		= Screen.currentResolution.width + "x" + Screen.currentResolution.height;
			m_deviceUserLanguage		= Application.systemLanguage.ToString();

			// Set before the session hit so that a re-entrant call cannot initialise twice.
			m_isInit = true;
			f_Track_Session( true );
		}
	}

	// デバイスで固有で用いるべきプロパティをwwwFormに設定する
	private static void AddDefaultFields( ref WWWForm _params )
	{
		// Every hit carries these common fields. A hit sent before init sends empty strings or
		// nulls here.
		_params.AddField( "v", 1 );						//ver
		_params.AddField( "tid", m_idAppAnalitics );	//Trace ID
		_params.AddField( "cid", m_deviceID ); 			//CLIENT_ID
		_params.AddField( "an", m_appname );			//app name
		_params.AddField( "av", m_versionApp ); 		//ver
		_params.AddField( "sr", m_deviceScreenResolution );	//screne solution
		_params.AddField( "vp", m_deviceViewportSize );		//viewport_size
		_params.AddField( "ul", m_deviceUserLanguage );		//user language
	}

	/// <summary>
	/// Сессия для отслеживания начала/конца использования приложения
	/// </summary>
	/// <param name="_session">Старт/конец</param>
	public static void f_Track_Session( bool _session )
	{
		WWWForm _params = new WWWForm();
		AddDefaultFields( ref _params );

		if( _session )
		{
			// "start" and "end" give the session control value for Measurement Protocol.
			_params.AddField( "sc", "start" );
		} else
		{
			_params.AddField( "sc", "end" );
		}

		MakeRequest( _params );
	}

	/// <summary>
	/// アプリ内に表示する画面を登録する 名前の変更は、内部で
	/// この作業はパフォーマンスに影響を与えるので、開発時のみに記述する注意
	/// </summary>
	public static void f_Track_ScreenMain()
	{
		WWWForm _params = new WWWForm();
		AddDefaultFields( ref _params );
		_params.AddField( "t", "appview" );
		// Screen name is appname.Default, for example "c.Default".
		_params.AddField( "cd", m_appname + "." + GAB.AppScreens.Default );  //appviewを含む名前 = _packageName
		MakeRequest( _params );
	}

	/// <summary>
	/// アプリ内に推移した画面をすべて登録し現在のURLを登録する 名前の変更は、内部で
	/// この作業はパフォーマンスに影響を与えるので、開発時のみに記述する注意
	/// </summary>
	/// <param name="_localScreen">キー</param>
	public static void f_Track_ScreenCur( string _localScreen )
	{
		WWWForm _params = new WWWForm();
		AddDefaultFields( ref _params );
		_params.AddField( "t", "appview" );
		_params.AddField( "cd", m_appname + "." + _localScreen );  //appviewを含む名前 = Location
		MakeRequest( _params );
	}

	/// <summary>
	/// Событие
	/// </summary>
	/// <param name="_category">カテゴリ</param>
	/// <param name="_action">行動</param>
	/// <param name="_label">ラベル。推奨は、Viewの名前</param>
	/// <param name="_value">計測したい数値</param>
	public static void f_Track_Event( string _category, string _action, string _label, int _value )
	{
		WWWForm _params = new WWWForm();
		AddDefaultFields( ref _params );
		_params.AddField( "t", "event" );
		_params.AddField( "ec", _category );
		_params.AddField( "ea", _action );
		_params.AddField( "el", _label );
		// The value in seconds from GAB_Event, never less than 1.
		_params.AddField( "ev", _value );
		MakeRequest( _params );
	}

	/// <summary>
	/// 擬似的な時間計測方法、ユーザ体験の最適化などに使用可
	/// </summary>
	/// <param name="_category">カテゴリ</param>
	/// <param name="_userTimingVarName">Value(CategoryとValueの定義が逆だと思うがそれは他も同じように逆っているので構わない)</param>
	/// <param name="_timeInMS">計測したい数値</param>
	/// <param name="_timingLabel">ラベル。推奨は、Viewの名前</param>
	public static void f_Track_Timing( string _category, string _userTimingVarName, int _timeInMS, string _timingLabel )
	{
		WWWForm _params = new WWWForm();
		AddDefaultFields( ref _params );
		_params.AddField( "t", "timing" );
		_params.AddField( "utc", _category );
		_params.AddField( "utv", _userTimingVarName );
		// May be 0 or negative, as GAB_Timing does not clamp it.
		_params.AddField( "utt", _timeInMS );
		_params.AddField( "utl", _timingLabel );
		MakeRequest( _params );
	}

	/// <summary>
	/// Данные о транзакции
	/// </summary>
	/// <param name="_transactionId"></param>
	/// <param name="_affiliation"></param>
	/// <param name="_revenue"></param>
	/// <param name="_tax"></param>
	/// <param name="_shipping"></param>
	/// <param name="_currencyCode"></param>
	public static void f_Track_Transaction( string _transactionId, string _affiliation, string _revenue, string _tax, string _shipping, string _currencyCode )
	{
		WWWForm _params = new WWWForm();
		AddDefaultFields( ref _params );
		_params.AddField( "t", "transaction" );
		_params.AddField( "ti", _transactionId );		//ID транзакции
		_params.AddField( "ta", _affiliation );			//филиал или магазин
		_params.AddField( "tr", _revenue );				//Итоги Покупки
		_params.AddField( "tt", _tax );					//налог
		_params.AddField( "ts", _shipping );			//доставка
		_params.AddField( "cu", _currencyCode );		// ISO 4217 код валюты
		MakeRequest( _params );
	}

	/// <summary>
	/// Данные о покупке
	/// </summary>
	/// <param name="_transactionId"></param>
	/// <param name="_name"></param>
	/// <param name="_sku"></param>
	/// <param name="_category"></param>
	/// <param name="_price"></param>
	/// <param name="_quantity"></param>
	/// <param name="_currencyCode"></param>
	public static void f_Track_Item( string _transactionId, string _name, string _sku, string _category, string _price, string _quantity, string _currencyCode )
	{
		WWWForm _params = new WWWForm();
		AddDefaultFields( ref _params );
		_params.AddField( "t", "item" );
		_params.AddField( "ti", _transactionId );		//ID транзакции
		_params.AddField( "in", _name );				//Имя товара
		_params.AddField( "ic", _sku );					//коды товаров
		_params.AddField( "iv", _category );			//название категории
		_params.AddField( "ip", _price );				//цена
		_params.AddField( "iq", _quantity );			//количество
		_params.AddField( "cu", _currencyCode );		// ISO 4217 код валюты
		MakeRequest( _params );
	}


	/// <summary>
	/// 実際にリクエスト送信
	/// </summary>
	private static void MakeRequest( WWWForm _params )
	{
		// Fire-and-forget. Sent over plain HTTP and never retried.
		WWW www = new WWW( m_googleURL, _params );
		// Throws if init has not run, because m_mono is still null.
		m_mono.StartCoroutine( WaitForRequest( www ) );
	}

	private static IEnumerator WaitForRequest( WWW www )
	{
		yield return www;

		// Errors are only logged, so a lost hit is not resent.
		if( www.error != null ) 
        {
			Debug.Log( "WWW Error: " + www.error );
		}
	}
}
