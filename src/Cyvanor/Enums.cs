namespace Cyvanor
{
	/// <summary>
	/// 画像の遠近種類.
	/// </summary>
	public enum FarType
	{
		BACKGROUND,
		BACK,
		BASE_L,
		BASE_C,
		BASE_R,
		FRONT,
	}

	/// <summary>
	/// 配置原点. CENTER is the default anchor.
	/// </summary>
	public enum AnchorType
	{
		CENTER,
		LEFT,
		RIGHT,
		MORE_LEFT,
		MORE_RIGHT,
		MORE_TOP,
		MORE_BOTTOM,
	}

	/// <summary>
	/// 前後の二層. A layer left unset falls to the back.
	/// </summary>
	public enum TinyFarType
	{
		BACK,
		FRONT,
	}

	public enum ImageEffectType
	{
		NONE,
		SHUTTER_IN,
		SHUTTER_OUT,
		FADE_IN,
		FADE_OUT,
		FLASH,
		SEPIA,
		GRAY,
		NOISE,
		TWIRL,
	}

	public enum SoundEffectType
	{
		NONE,
		FADE_IN,
		FADE_OUT,
	}

	public enum DeviceEffectType
	{
		NONE,
		VIBRATION,
	}

	public enum TextEffectType
	{
		NONE,
		BIG,
		VIBRATION,
	}

	public enum ParticleType
	{
		NONE,
		DROP,
		SMOKE,
		RAIN,
		FIRE,
		SPARK,
	}

	/// <summary>
	/// 切替種類.
	/// </summary>
	public enum SwitchType
	{
		END,
	}

	/// <summary>
	/// 振動方向.
	/// </summary>
	public enum DirectionType
	{
		HORIZONTAL,
	}
}
