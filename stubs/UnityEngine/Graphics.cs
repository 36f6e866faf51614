// Stand-ins for Unity's textures, sprites, materials, renderers and particle systems. They hold
// values and draw nothing. Not the engine.
namespace UnityEngine
{
	public class Texture : Object {}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) {}
	}

	public class Sprite : Object
	{
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite();
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class ParticleSystem : Component
	{
		public float startSpeed;
		public float startSize;
		public float emissionRate;
	}
}
