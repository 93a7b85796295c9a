using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class View : MonoBehaviour {
	[HideInInspector]public const int m_scene_mainMenu=0;
	[HideInInspector]public const int m_scene_chooseLocation=1;
	[HideInInspector]public const int m_scene_dom=2;
	[HideInInspector]public const int m_scene_zima=3;
	[HideInInspector]public const int m_scene_rock_zal=4;
	[HideInInspector]public const int m_scene_kladovka=5;
	[HideInInspector]public const int m_scene_office=6;
	[HideInInspector]public const int m_scene_konferenc_zal=7;
	[HideInInspector]public const int m_scene_choose_girl=8;
	[HideInInspector]public static int m_currentScene;
	public static bool m_taskIsTurnedOn=false;
	public static bool m_ocenkaIsTurnedOn=false;

	public ChooseLocation					mc_choose_location;
	public ChooseGirl						mc_choose_girl;
	public CupBoard							mc_cupboard;
	public Girl								mc_girl;
	public Task								mc_task;
	public List<ParentScene>				ml_parent_scenes = new List<ParentScene>();
	public Audio							mc_audio;
	public MainMenu							mc_mainmenu;
	public Camera							mc_camera_sec;
	public Ocenka							mc_ocenka;

	public static int stat_dayToday=-1;
	public static int stat_setRating=0;
	public static int stat_serv=0;
	private int m_indexShow=8;
	private List<int> ml_isShow=new List<int>{3,5,5};

	void Awake() {
		if(PlayerPrefs.HasKey("DayTodayY2")){
			stat_dayToday=PlayerPrefs.GetInt("DayTodayY2");
		}else{
			stat_dayToday=-1;
		}
		if(PlayerPrefs.HasKey("SetRating")){
			stat_setRating=PlayerPrefs.GetInt("SetRating");
		}else{
			stat_setRating=0;
		}
		if(PlayerPrefs.HasKey("Serv")){
			stat_serv=PlayerPrefs.GetInt("Serv");
		}else{
			stat_serv=0;
		}
		if(stat_serv==0){
			stat_serv++;
			#if UNITY_ANDROID
			AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaClass PluginClass = new AndroidJavaClass("com.ralvoro.dressup.StartService");
			PluginClass.CallStatic ("startServ", activity);
			#endif
		}
	}
	public static int f_GetDayNow(){
		int difUnix=(int)System.DateTime.UtcNow.Subtract(new System.DateTime(2014,3,6)).TotalSeconds;
		return difUnix/86400;
	}

	public void f_Buy_Admob(){
		PlayerPrefs.SetInt("admob",0);
		ManagerGoogle.f_BannerHide();
	}

	public void f_fb_CameraReset(){
		mc_camera_sec.cullingMask=-1;
	}

	public void f_FB_ScreenPhoto(){
		StartCoroutine("ScreenShotSend");
	}

	IEnumerator ScreenShotSend()
	{
		mc_task.f_setSceneBeforePhoto();
		yield return new WaitForEndOfFrame();
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		byte[] screenshot = tex.EncodeToPNG();
		Destroy(tex);
		string path = Application.persistentDataPath + "/screenshot.jpeg";
		System.IO.FileStream fs = System.IO.File.Open(path, System.IO.FileMode.Create);
		System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
		bw.Write(screenshot);
		fs.Close();
		AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaClass toasth = new AndroidJavaClass("com.ex.sharepicture.ShareP");
		toasth.CallStatic("share",activity,path);
		mc_task.f_setSceneAfterPhoto();
	}
	// Use this for initialization
	void Start () {
		f_changeLocation(m_scene_mainMenu);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			mc_audio.f_playPlayer(Audio.clip_player_PushButton);
			if(m_currentScene==View.m_scene_mainMenu){
				Application.Quit();
			}else if(m_currentScene==View.m_scene_choose_girl){
				if(m_ocenkaIsTurnedOn){
					m_ocenkaIsTurnedOn=false;
					mc_ocenka.gameObject.SetActive(false);
				}else{
					f_changeLocation(View.m_scene_mainMenu);
				}
			}else if(m_currentScene==View.m_scene_chooseLocation){
				if(m_ocenkaIsTurnedOn){
					m_ocenkaIsTurnedOn=false;
					mc_ocenka.gameObject.SetActive(false);
				}else{
					f_changeLocation(View.m_scene_choose_girl);
				}
			}else if(m_taskIsTurnedOn){
				mc_task.obj_task.SetActive(false);
				mc_girl.f_turnOffTask();
			}else{
				mc_girl.m_taskIsRecieved=false;
				f_changeLocation(View.m_scene_chooseLocation);
			}
		}
	}
	private void f_isShowInter(){
		if(ml_isShow.Count>0){
			ml_isShow[0]--;
			if(ml_isShow[0]==0){
				ManagerGoogle.f_InterShow();
				ml_isShow.RemoveAt(0);
			}
		}else{
			m_indexShow--;
			if(m_indexShow==0){
				ManagerGoogle.f_InterShow();
				m_indexShow=2;
			}
		}
	}
	public void f_changeLocation(int _scene){
		f_isShowInter();
		print("index="+_scene);
		m_currentScene=_scene;
		for(int x=0;x<ml_parent_scenes.Count;x++){
			if(_scene==x){
				ml_parent_scenes[x].turnOn();
			}else{
				ml_parent_scenes[x].turnOff();
			}
		}
		mc_girl.f_changeLocation(_scene);
		mc_cupboard.f_changeLocation(_scene);
		if(_scene==m_scene_mainMenu){
			mc_audio.f_playBack((int)AUDIO.back_menu);
		}else if(_scene==m_scene_choose_girl){
			mc_choose_girl.f_allAgain();
		}else if(_scene==m_scene_chooseLocation){
			mc_audio.f_playBack((int)AUDIO.picsInBack);
			mc_choose_location.f_allAgain();
		}else if(_scene==m_scene_office){
			mc_audio.f_playBack((int)AUDIO.office);
		}else if(_scene==m_scene_zima){
			mc_audio.f_playBack((int)AUDIO.zima);
		}else if(_scene==m_scene_rock_zal){
			mc_audio.f_playBack((int)AUDIO.rocks_zal);
		}else if(_scene==m_scene_kladovka){
			mc_audio.f_playBack((int)AUDIO.kladovka);
		}else if(_scene==m_scene_konferenc_zal){
			mc_audio.f_playBack((int)AUDIO.konferen_zal);
		}
		if(_scene!=m_scene_mainMenu){
			f_saveData();
		}
	}
	public void f_saveData(){
		if(stat_dayToday<0)PlayerPrefs.SetInt("DayTodayY2",View.f_GetDayNow());
		PlayerPrefs.SetInt("SetRating",View.stat_setRating);
		PlayerPrefs.SetInt("Serv",View.stat_serv);
		PlayerPrefs.Save();
	}
}
