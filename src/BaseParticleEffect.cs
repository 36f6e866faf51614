using UnityEngine;

using Cyvanor;

/// <summary>
/// パーティクル効果の基底. A front and a back particle system; each value set is written to both.
/// </summary>
public abstract class BaseParticleEffect : MonoBehaviour
{
	public ParticleSystem FrontObject;
	public ParticleSystem BackObject;

	public Texture ParticleTexture
	{
		set {
			FrontObject.GetComponent<Renderer>().material.mainTexture = value;
			BackObject.GetComponent<Renderer>().material.mainTexture = value;
		}
	}

	public float Speed
	{
		set {
			FrontObject.startSpeed = value;
			BackObject.startSpeed = value;
		}
	}

	public float Volume
	{
		set {
			FrontObject.emissionRate = value;
			BackObject.emissionRate = value;
		}
	}

	public float Size
	{
		set {
			FrontObject.startSize = value;
			BackObject.startSize = value;
		}
	}

	/// <summary>
	/// 両層を非表示にする.
	/// </summary>
	public void Off()
	{
		FrontObject.gameObject.SetActive(false);
		BackObject.gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows the layer of a step of the effect's own type; false when the step is refused.
	/// </summary>
	public abstract bool On(Texture texture, ActParticles particles);
}
