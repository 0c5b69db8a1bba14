// Stand-in for Unity's Sprite, Texture, Texture2D and Material; sprites and textures nothing builds are blank placeholders with a name.
namespace UnityEngine
{
	public class Sprite : Object
	{
		public Sprite(string name) : this(name, new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f), 100f) { }
		Sprite(string name, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			this.name = name; this.rect = rect; this.pixelsPerUnit = pixelsPerUnit;
			this.pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
			=> new Sprite(texture != null ? texture.name : "", rect, pivot, pixelsPerUnit);

		public Rect rect { get; }
		public Vector2 pivot { get; }
		public float pixelsPerUnit { get; }
		public Bounds bounds => new Bounds(new Vector3((rect.width / 2f - pivot.x) / pixelsPerUnit, (rect.height / 2f - pivot.y) / pixelsPerUnit, 0), new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0.2f));
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		byte[] image;

		public Texture2D(string name) : this(2, 2) { this.name = name; }
		public Texture2D(int width, int height) { this.width = width; this.height = height; name = ""; }

		// Takes the size from a PNG header (other data keeps the current size) and keeps the image for EncodeToPNG.
		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length == 0) return false;
			if (data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P')
			{
				width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
				height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
			}
			image = (byte[])data.Clone();
			return true;
		}

		// Nothing is drawn, so a texture's pixels are the image it was loaded from.
		public byte[] EncodeToPNG() { return image == null ? new byte[0] : (byte[])image.Clone(); }
	}

	public class Material : Object
	{
		internal Material() { name = ""; }

		public Vector2 mainTextureOffset { get; set; }
	}
}
