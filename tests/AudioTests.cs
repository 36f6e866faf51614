/*
 * Each test builds a "BGM" object with an AudioSource and the player under test, sends Start, and
 * advances time by sending FixedUpdate one step at a time. AudioPlayer plays a clip named after
 * the file without folder or extension, fades out to a stop, fades in to full volume and stops on
 * null. AudioEffectPlayer plays three fixed effects and stays silent until the config is ready.
 */
using Cyvanor;
using UnityEngine;
using UnityEngine.SceneManagement;
using Vapl4;
using Xunit;

public class AudioTests
{
	static readonly GameConfig BgmOn = new GameConfig { IsReady = true, EnableBgm = GameConfig.Tribool.TRUE };

	/// <summary>
	/// Starts each test in a new Test scene and sends Start itself, since no engine runs it.
	/// </summary>
	static AudioSource Player<T>(out T player) where T : MonoBehaviour, new()
	{
		SceneManager.LoadScene("Test");
		GameObject gameObject = new GameObject("BGM");
		AudioSource source = gameObject.AddComponent<AudioSource>();
		player = gameObject.AddComponent<T>();
		gameObject.SendMessage("Start");
		return source;
	}

	static void Steps(AudioSource source, int count)
	{
		for(int i = 0; i < count; i++) {
			source.gameObject.SendMessage("FixedUpdate");
		}
	}

	static ArticleSound Sound(SoundEffectType effect)
	{
		ArticleSound sound = new ArticleSound { Name = "bgm/bgm_test.ogg" };
		if(effect != SoundEffectType.NONE) {
			sound.UnitsAdd(new ActEffect { Sound = effect });
		}
		return sound;
	}

	[Fact]
	public void AudioPlayerPlaysAndFades()
	{
		AudioPlayer player;
		AudioSource source = Player(out player);
		player.SetConfig(BgmOn);
		player.Play(Sound(SoundEffectType.NONE));
		AudioClip clip = source.clip;
		Assert.Equal("bgm_test", clip.name);
		Assert.True(source.isPlaying);
		Assert.Equal(1f, source.volume);

		player.Play(Sound(SoundEffectType.FADE_OUT));
		Assert.Same(clip, source.clip);
		// Volume is 0.2 after 200 steps, so the fade lowers it by about 0.004 per step. By step
		// 260 the clip is cleared and playback has stopped.
		Steps(source, 200);
		Assert.InRange(source.volume, 0.19f, 0.21f);
		Steps(source, 60);
		Assert.Null(source.clip);
		Assert.False(source.isPlaying);

		player.Play(Sound(SoundEffectType.FADE_IN));
		Assert.True(source.isPlaying);
		Assert.Equal(0f, source.volume);
		// The fade-in starts at 0, reaches 0.9 to 0.99 after 190 steps, and by 205 steps has
		// reached exactly 1 and stays there.
		Steps(source, 190);
		Assert.InRange(source.volume, 0.9f, 0.99f);
		Steps(source, 15);
		Assert.Equal(1f, source.volume);

		player.Play(null);
		Assert.Null(source.clip);
		Assert.False(source.isPlaying);
	}

	[Fact]
	public void AudioPlayerDoesNothingWithBgmOff()
	{
		AudioPlayer player;
		AudioSource source = Player(out player);
		player.SetConfig(new GameConfig { IsReady = true, EnableBgm = GameConfig.Tribool.FALSE });
		// With EnableBgm FALSE, Play leaves the source without a clip.
		player.Play(Sound(SoundEffectType.NONE));
		Assert.Null(source.clip);
	}

	[Fact]
	public void AudioEffectPlayerPlaysEachEffect()
	{
		AudioEffectPlayer player;
		AudioSource source = Player(out player);
		Assert.Same(player, AudioEffectPlayer.Singleton());
		player.SetConfig(BgmOn);
		// Go, back and select map to se_01, se_02 and se_03.
		player.PlayOnGo();
		Assert.Equal("se_01", source.clip.name);
		player.PlayOnBack();
		Assert.Equal("se_02", source.clip.name);
		player.PlayOnSelect();
		Assert.Equal("se_03", source.clip.name);
		Assert.True(source.isPlaying);

		// A new scene without one: in Unity the scene change destroys the cached player, which then
		// compares null, so the cache is cleared here.
		typeof(AudioEffectPlayer).GetField("_Instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
		SceneManager.LoadScene("Test");
		// With the cache cleared and no player in the scene, Singleton still returns a player that
		// has an AudioSource.
		AudioEffectPlayer.Singleton().SetConfig(BgmOn);
		AudioEffectPlayer.Singleton().PlayOnGo();
		Assert.Equal("se_01", AudioEffectPlayer.Singleton().GetComponent<AudioSource>().clip.name);
	}

	[Fact]
	public void AudioEffectPlayerIsSilentUntilTheConfigIsReady()
	{
		AudioEffectPlayer player;
		AudioSource source = Player(out player);
		// IsReady is left unset, so no effect plays even with BGM on.
		player.SetConfig(new GameConfig { EnableBgm = GameConfig.Tribool.TRUE });
		player.PlayOnGo();
		player.PlayOnBack();
		player.PlayOnSelect();
		Assert.Null(source.clip);
	}
}
