/*
 * Three Unity components that switch screen effects on and off, each reachable through a cached
 * scene lookup. SmokeEffect and SparkEffect take an ActParticles request only when its Type
 * matches their own kind. They copy the texture, speed, volume and size onto the inherited
 * settings and activate one of the front or back objects, chosen by Far. TwirlEffectInstance wraps
 * a TwirlEffect, passing through its angle and enabled flag. Each calls Off in Start.
 */
using UnityEngine;
using System;
using Cyvanor;

class SmokeEffect : BaseParticleEffect {
    static SmokeEffect _Instance;
    public SmokeEffect() { }
    /// <summary>
    /// Searches the scene only while the cache is null, so if no SmokeEffect exists it returns null
    /// and searches again on every call.
    /// </summary>
    public static SmokeEffect Singleton() {
        if (_Instance == null) {
            _Instance = GameObject.FindObjectOfType(typeof(SmokeEffect)) as SmokeEffect;
        }
        return _Instance;
    }

    public void Start() {
        // Fills the cache at start-up so later Singleton calls skip the scene search.
        Singleton();
        this.Off();
    }
    public override bool On(Texture t, ActParticles particles) {
        // A missing texture or request switches the effect off. A request of another type, at the
        // next check, returns false and leaves the current state untouched.
        if (t == null || particles == null) {
            this.Off();
            return false;
        }
        if (particles.Type != ParticleType.SMOKE) {
            return false;
        }
        this.ParticleTexture = t;
        this.Speed = particles.Speed;
        this.Volume = particles.Volume;
        this.Size = particles.Size;
        // Any Far value other than FRONT selects the back object.
        if (particles.Far == TinyFarType.FRONT) {
            this.FrontObject.gameObject.SetActive(true);
            this.BackObject.gameObject.SetActive(false);
        }
        else {
            this.FrontObject.gameObject.SetActive(false);
            this.BackObject.gameObject.SetActive(true);
        }
        return true;
    }

}

class SparkEffect : BaseParticleEffect {
    static SparkEffect _Instance;
    public SparkEffect() { }
    public static SparkEffect Singleton() {
        if (_Instance == null) {
            _Instance = GameObject.FindObjectOfType(typeof(SparkEffect)) as SparkEffect;
        }
        return _Instance;
    }
    public void Start() {
        Singleton();
        this.Off();
    }

    public override bool On(Texture t, ActParticles particles) {
        if (t == null || particles == null) {
            this.Off();
            return false;
        }
        // As with smoke, a non-SPARK request leaves the effect as it is.
        if (particles.Type != ParticleType.SPARK) {
            return false;
        }
        this.ParticleTexture = t;
        this.Speed = particles.Speed;
        this.Volume = particles.Volume;
        this.Size = particles.Size;
        if (particles.Far == TinyFarType.FRONT) {
            this.FrontObject.gameObject.SetActive(true);
            this.BackObject.gameObject.SetActive(false);
        }
        else {
            this.FrontObject.gameObject.SetActive(false);
            this.BackObject.gameObject.SetActive(true);
        }
        return true;
    }
}

class TwirlEffectInstance : MonoBehaviour {
    static TwirlEffectInstance _Instance;

    public TwirlEffect Effect;
    public TwirlEffectInstance() { }

    public static TwirlEffectInstance Singleton() {
        if (_Instance == null) {
            _Instance = GameObject.FindObjectOfType(typeof(TwirlEffectInstance)) as TwirlEffectInstance;
        }
        return _Instance;
    }

    /// <summary>
    /// Write-only: the value goes straight to the wrapped effect, so Effect must be assigned before
    /// it is set.
    /// </summary>
    public float Angle {
        set {
            this.Effect.angle = value;
        }
    }
    public void Start() {
        // The twirl stays hidden until On is called.
        this.Off();
    }

    public void On() {
        this.Effect.enabled = true;
    }

    public void Off() {
        this.Effect.enabled = false;
    }
}
