/*
 * Plays sound through two AudioSources. au_back plays looping-style background tracks chosen by a
 * clip_back index into ml_clips_back. au_player plays one-shot effects chosen by a clip_player
 * index into ml_clips_player. The static m_isTurnedOn switch blocks only the play methods; the
 * stop methods always silence their source.
 */
using UnityEngine;
using System.Collections.Generic;

public class Audio : MonoBehaviour 
{
	public const int clip_back_MainMenu = 0,
					 clip_back_ChooseLocation = 1,
					 clip_back_Scene_1 = 2,
					 clip_back_Scene_2 = 3,
					 clip_back_Scene_3 = 4,
					 clip_back_Scene_4 = 5,
					 clip_back_Scene_5 = 6,
					 clip_back_Scene_6 = 7;


	public const int clip_player_PushButton = 0,
					 clip_player_ChooseDress = 1,
					 clip_player_AllRight = 2,
					 clip_player_PushButton_Other = 3;

	public List<AudioClip> ml_clips_back = new List<AudioClip>();
	public List<AudioClip> ml_clips_player = new List<AudioClip>();

	public AudioSource au_back, au_player;

	public static bool m_isTurnedOn = true;

	void Start () 
	{

	}
	

	void Update () 
	{
	
	}

	public void f_playBack(int _track) 
	{
		if(m_isTurnedOn)
		{
			au_back.volume = 0f;
			au_back.Stop();

			au_back.volume = 0.3f;
			// An index past the end of ml_clips_back throws, so the list must hold a clip for
			// every clip_back constant used.
			au_back.clip = ml_clips_back[_track];
			au_back.Play();
		}
	}

	public void f_stopBack()
	{
		au_back.volume = 0f;
		au_back.Stop();
	}

	public void f_playPlayer(int _track)
	{
		if(m_isTurnedOn)
		{
			au_player.volume = 0f;
			au_player.Stop();

			// Both button-click clips play at 0.4 volume; every other effect plays at full volume.
			if(_track == clip_player_PushButton_Other || _track == clip_player_PushButton)
			{
				au_player.volume = 0.4f;
			}
			else
			{
				au_player.volume = 1f;
			}

			au_player.PlayOneShot(ml_clips_player[_track]);
		}
	}

	public void f_stopPlayer()
	{
		au_player.volume = 0f;
		au_player.Stop();
	}
}
