// Stand-in for the host engine (Unity): renderers, materials, textures and text meshes hold their
// values; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Material(Material source) {
			name = source.name;
			color = source.color;
			mainTexture = source.mainTexture;
			foreach(KeyValuePair<string, Vector2> kv in source.offsets) offsets[kv.Key] = kv.Value;
		}

		public Material(string name) { this.name = name; }

		public void SetTextureOffset(string prop, Vector2 offset) { offsets[prop] = offset; }
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		bool ownMaterial;

		// The first read copies the shared material, so later changes stay on this renderer.
		public Material material {
			get {
				if(!ownMaterial && sharedMaterial != null) { sharedMaterial = new Material(sharedMaterial); ownMaterial = true; }
				return sharedMaterial;
			}
			set { sharedMaterial = value; ownMaterial = true; }
		}
	}

	public class TextMesh : Component
	{
		public string text;
		public Color color = Color.white;
		public float characterSize = 1;
	}
}
