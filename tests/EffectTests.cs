/*
 * CameraMask builds four mask sprites around the design area. SmokeEffect switches between its
 * front and back particle layers according to each particles step. TwirlEffectInstance drives the
 * TwirlEffect on its object.
 */
using Cyvanor;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class EffectTests
{
	[Fact]
	public void CameraMaskSurroundsTheDesignArea()
	{
		SceneManager.LoadScene("Test");
		GameObject root = new GameObject("UI Root");
		UIRoot uiRoot = root.AddComponent<UIRoot>();
		UIRootScale scale = root.AddComponent<UIRootScale>();
		scale.manualWidth = 1280;
		scale.manualHeight = 720;
		CameraMask mask = root.AddComponent<CameraMask>();
		mask._maskTexture = new Texture2D(16, 16);
		mask._UIRoot = uiRoot;
		root.SendMessage("Start");

		// At 1280 by 720 each mask sits on one edge, at ±360 vertically or ±640 horizontally and z
		// −10. Its pivot lies on the side facing the area, so the sprite extends outward. Top and
		// bottom are scaled 1000 by 1000, the sides 500 by 2000.
		var expected = new[] {
			("MaskTop", new Vector3(0f, 360f, -10f), UIWidget.Pivot.Bottom, new Vector3(1000f, 1000f, 0f)),
			("MaskBottom", new Vector3(0f, -360f, -10f), UIWidget.Pivot.Top, new Vector3(1000f, 1000f, 0f)),
			("MaskLeft", new Vector3(-640f, 0f, -10f), UIWidget.Pivot.Right, new Vector3(500f, 2000f, 0f)),
			("MaskRight", new Vector3(640f, 0f, -10f), UIWidget.Pivot.Left, new Vector3(500f, 2000f, 0f)),
		};
		foreach(var (name, position, pivot, localScale) in expected) {
			GameObject sprite = GameObject.Find(name);
			Assert.Same(root.transform, sprite.transform.parent);
			Assert.Equal(position, sprite.transform.localPosition);
			Assert.Equal(pivot, sprite.GetComponent<UIWidget>().pivot);
			Assert.Equal(localScale, sprite.transform.localScale);
		}
	}

	static ParticleSystem Layer(string name)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.AddComponent<Renderer>();
		return gameObject.AddComponent<ParticleSystem>();
	}

	[Fact]
	public void SmokeEffectShowsOnlyItsOwnSteps()
	{
		SceneManager.LoadScene("Test");
		SmokeEffect smoke = new GameObject("SmokeEffect").AddComponent<SmokeEffect>();
		smoke.FrontObject = Layer("Front");
		smoke.BackObject = Layer("Back");
		smoke.gameObject.SendMessage("Start");
		Assert.False(smoke.FrontObject.gameObject.activeSelf);
		Assert.False(smoke.BackObject.gameObject.activeSelf);

		Texture texture = new Texture();
		// A SMOKE step turns on only the layer that Far names, but speed, rate, size and texture
		// go to both layers.
		Assert.True(smoke.On(texture, new ActParticles { Type = ParticleType.SMOKE, Far = TinyFarType.FRONT, Speed = -0.05f, Volume = 10f, Size = 15f }));
		Assert.True(smoke.FrontObject.gameObject.activeSelf);
		Assert.False(smoke.BackObject.gameObject.activeSelf);
		foreach(ParticleSystem system in new[] { smoke.FrontObject, smoke.BackObject }) {
			Assert.Equal(-0.05f, system.startSpeed);
			Assert.Equal(10f, system.emissionRate);
			Assert.Equal(15f, system.startSize);
			Assert.Same(texture, system.GetComponent<Renderer>().material.mainTexture);
		}

		// A SPARK step is refused: the call returns false and leaves the front layer on with its
		// earlier size and texture.
		Assert.False(smoke.On(new Texture(), new ActParticles { Type = ParticleType.SPARK, Size = 1f }));
		Assert.True(smoke.FrontObject.gameObject.activeSelf);
		Assert.Equal(15f, smoke.FrontObject.startSize);
		Assert.Same(texture, smoke.FrontObject.GetComponent<Renderer>().material.mainTexture);

		// A null texture gives false and turns the front layer off.
		Assert.False(smoke.On(null, new ActParticles { Type = ParticleType.SMOKE }));
		Assert.False(smoke.FrontObject.gameObject.activeSelf);
	}

	[Fact]
	public void TwirlEffectInstanceSwitchesTheTwirl()
	{
		SceneManager.LoadScene("Test");
		GameObject gameObject = new GameObject("TwirlEffect");
		TwirlEffect twirl = gameObject.AddComponent<TwirlEffect>();
		TwirlEffectInstance instance = gameObject.AddComponent<TwirlEffectInstance>();
		instance.Effect = twirl;
		gameObject.SendMessage("Start");
		// Start disables the twirl; On enables it, and Angle is passed through to its angle.
		Assert.False(twirl.enabled);
		instance.On();
		instance.Angle = 30f;
		Assert.True(twirl.enabled);
		Assert.Equal(30f, twirl.angle);
	}
}
