using UnityEngine;
using Vapl4;

public class AudioEffectPlayer : MonoBehaviour
{

	public AudioEffectPlayer() : base() { }

	const string GO_NAME = "se_01";
	const string BACK_NAME = "se_02";
	const string SELECT_NAME = "se_03";

	AudioSource _Audio;

	AudioClip _ClipGo;
	AudioClip _ClipBack;
	AudioClip _ClipSelect;

	GameConfig _Config;

	/// <summary>
	/// BGM/SE設定を取得する.
	/// </summary>
	public void SetConfig(GameConfig config)
	{
		_Config = config;
	}

	/// <summary>
	/// BGMまたはSEが有効か判定する.
	/// </summary>
	bool EnableBgm() { return _Config.IsReady && _Config.EnableBgm == GameConfig.Tribool.TRUE; }

	/// <summary>
	/// アセットの読み込み.
	/// </summary>
	void Start () 
	{
		// Clips are looked up by resource name; a missing resource leaves the clip null and Play
		// then has nothing to play.
		_Audio = GetComponent<AudioSource>();
		_ClipGo = Resources.Load(GO_NAME) as AudioClip;
		_ClipBack = Resources.Load(BACK_NAME) as AudioClip;
		_ClipSelect = Resources.Load(SELECT_NAME) as AudioClip;
	}

	/// <summary>
	/// 決定音の再生.
	/// </summary>
	public void PlayOnGo()
	{
		// _Config must be set through SetConfig before any Play call, or this check throws.
		if(!EnableBgm()) {
			return;
		}
		// Assigning the clip replaces any effect still playing, so only one effect sounds at a
		// time.
		_Audio.clip = _ClipGo;
		_Audio.Play();
	}

	/// <summary>
	/// 戻る音の再生.
	/// </summary>
	public void PlayOnBack()
	{
		if(!EnableBgm()) {
			return;
		}
		_Audio.clip = _ClipBack;
		_Audio.Play();
	}

	/// <summary>
	/// 移動音の再生.
	/// </summary>
	public void PlayOnSelect()
	{
		if(!EnableBgm()) {
			return;
		}
		_Audio.clip = _ClipSelect;
		_Audio.Play();
	}

	/// <summary>
	/// シングルトン参照メソッド.
	/// </summary>
	private static AudioEffectPlayer _Instance;

	/// <summary>
	/// 参照メソッド.
	/// </summary>
	public static AudioEffectPlayer Singleton()
	{
		if(_Instance == null) {
			_Instance = FindObjectOfType(typeof(AudioEffectPlayer)) as AudioEffectPlayer;
		}
		// Falls back to a new object with its own AudioSource when none exists in the scene, started
		// at once so that a Play call right after finds its clips.
		if(_Instance == null) {
			GameObject gameObject = new GameObject("AudioEffectPlayer");
			gameObject.AddComponent<AudioSource>();
			_Instance = gameObject.AddComponent<AudioEffectPlayer>();
			_Instance.Start();
		}
		return _Instance;
	}
}
