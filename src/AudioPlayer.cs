/*
 * Plays one background music clip at a time through the AudioSource on the same object, gated by
 * the config's BGM setting, and fades its volume in or out over fixed time steps. Play loads the
 * clip through the ResourceManager added in Start, whose callback ReadyToLoad starts playback, and
 * then sets the fade state; FixedUpdate moves the volume each physics step until a fade ends.
 * SetConfig must be called and Start must have run before Play.
 */
using System;
using System.IO;

using UnityEngine;

using Vapl4;
using Cyvanor;

public class AudioPlayer : MonoBehaviour 
{

	/// <summary>
	/// FixedUpdate acts only on FadingIn and FadingOut; Pause and Play leave the volume as it is.
	/// </summary>
	enum StepStatus
	{
		None,
		Pause,
		FadingIn,
		FadingOut,
		Play,
	}

	StepStatus _Step;

	GameConfig _Config;
	AudioSource _Audio;

	/// <summary>
	/// ソース取得のために定義するリソース管理クラスへの参照.
	/// </summary>
	public ResourceManager Resource;

	/// <summary>
	/// 一秒あたりに更新する音量の変化値を増減するプロパティ.
	/// </summary>
	public float SecIn
	{
		get {
			return (1.0f / (_FixedFrame * _DeltaVolumeIn));
		}
		set {
			// With a fixed step of 0.02 s, _FixedFrame is 50, so SecIn = 4 gives 1 / (50 * 4) =
			// 0.005 volume per step, or 200 steps from 0 to 1.
			_DeltaVolumeIn = 1.0f / (_FixedFrame * value);
		}
	}

	/// <summary>
	/// 一秒あたりに更新する音量の変化値を減少するプロパティ.
	/// </summary>
	public float SecOut
	{
		get {
			return (1.0f / (_FixedFrame * _DeltaVolumeOut));
		}
		set {
			_DeltaVolumeOut = 1.0f / (_FixedFrame * value);
		}
	}

	float _FixedFrame = 30.0f;
	float _DeltaVolumeIn = 0.05f;
	float _DeltaVolumeOut = 0.05f;

	Log _Log = Log.Singleton();

	/// <summary>
	/// BGM/SE設定を取得する.
	/// </summary>
	public void SetConfig(GameConfig config)
	{
		_Config = config;
	}

	void Start () 
	{
		// Must run before SecIn and SecOut are set, because their setters divide by the steps per
		// second.
		_FixedFrame = 1.0f / Time.fixedDeltaTime;
		_Audio = GetComponent<AudioSource>();

		Resource = gameObject.AddComponent<ResourceManager>();

		// 実行時間の設定
		SecIn = 4.0f;
		SecOut = 5.0f;
	}

	/// <summary>
	/// BGMを再生する.
	/// </summary>
	public void Play(ArticleSound sound)
	{
		try {
			if(!_Config.IsReady || _Config.EnableBgm != GameConfig.Tribool.TRUE) {
				return;
			}

			if(sound == null) {
				Unload();
				return;
			}

			Load(sound);

			// Fade in/out処理
			ActEffect soundEffect = sound.Search<ActEffect>();
			if(soundEffect != null) {
				// フェード中は無視する
				if(_Step != StepStatus.FadingIn && soundEffect.Sound == SoundEffectType.FADE_IN) {
					_Audio.volume = 0.0f;
					_Step = StepStatus.FadingIn;
				}
				else if(_Step != StepStatus.FadingOut && soundEffect.Sound == SoundEffectType.FADE_OUT) {
					_Step = StepStatus.FadingOut;
				}
			}
			else {
				_Audio.volume = 1.0f;
				_Step = StepStatus.Play;
			}

		}
		catch(Exception ex) {
			_Log.Error = "AudioPlayer.Play(): " + ex.Message + "@ " + ex.StackTrace;
		}
	}

	/// <summary>
	/// BGMを停止する.
	/// </summary>
	public void Unload()
	{
		_Audio.Stop();
		_Audio.clip = null;
		_Step = StepStatus.None;
	}

	/// <summary>
	/// 音源を読み込む.
	/// </summary>
	bool Load(ArticleSound sound)
	{
		if(sound == null) {
			return false;
		}
		// 指定の音源が読み込まれていたら何もしない.
		if(_Audio.clip != null && _Audio.clip.name == Path.GetFileNameWithoutExtension(sound.Name)) {
			return false;
		}

		Unload();

		_Log.Info = "AudioPlayer.Load(): name=" + sound.Name;
		Resource.LoadAudio(sound.Name, ReadyToLoad);
		return true;
	}

	/// <summary>
	/// 音声のロード
	/// </summary>
	void ReadyToLoad(AudioClip clip)
	{
		_Audio.clip = clip;
		if(_Audio.clip != null) {
			_Audio.Play();
		}
	}

	/// <summary>
	/// フレームマルチメディア処理を行う.
	/// </summary>
	void FixedUpdate()
	{
		if(_Step == StepStatus.None) {
			return;
		}

		if(_Step == StepStatus.FadingOut) {
			_Audio.volume -= _DeltaVolumeOut;
			if(_Audio.volume <= 0.0f) {
				Unload();
			}
		}
		else if(_Step == StepStatus.FadingIn) {
			_Audio.volume += _DeltaVolumeIn;
			if(_Audio.volume >= 1.0f) {
				_Step = StepStatus.Play;
			}
		}
	}
}
