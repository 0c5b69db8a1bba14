// Stand-in for Unity's Sprite, Texture, Texture2D and Material; sprites and textures nothing builds are blank placeholders with a name.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public class Sprite : Object
	{
		internal Sprite() : this("") { }
		public Sprite(string name) : this(name, null, new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f), 100f) { }
		Sprite(string name, Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			this.name = name; this.texture = texture; this.rect = rect; this.pixelsPerUnit = pixelsPerUnit;
			this.pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
			=> new Sprite(texture != null ? texture.name : "", texture, rect, pivot, pixelsPerUnit);

		public Texture2D texture { get; }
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
		byte[] png;

		public Texture2D(string name) : this(2, 2) { this.name = name; }
		public Texture2D(int width, int height) { this.width = width; this.height = height; name = ""; }

		// Takes the size from a PNG header (a JPEG or other data keeps the current size) and keeps the bytes for EncodeToPNG.
		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length == 0) return false;
			if (data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P')
			{
				width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
				height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
				png = (byte[])data.Clone();
			}
			else png = null;
			return true;
		}

		public byte[] EncodeToPNG()
		{
			if (png != null) return (byte[])png.Clone();
			var raw = new MemoryStream();
			using (var z = new ZLibStream(raw, CompressionLevel.Fastest, true))
				for (int y = 0; y < height; y++) { z.WriteByte(0); z.Write(new byte[width * 4], 0, width * 4); }
			var o = new MemoryStream();
			o.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
			Chunk(o, "IHDR", new byte[] { (byte)(width >> 24), (byte)(width >> 16), (byte)(width >> 8), (byte)width, (byte)(height >> 24), (byte)(height >> 16), (byte)(height >> 8), (byte)height, 8, 6, 0, 0, 0 });
			Chunk(o, "IDAT", raw.ToArray());
			Chunk(o, "IEND", new byte[0]);
			return o.ToArray();
		}
		static void Chunk(Stream o, string type, byte[] data)
		{
			byte[] t = System.Text.Encoding.ASCII.GetBytes(type);
			Be(o, (uint)data.Length); o.Write(t, 0, 4); o.Write(data, 0, data.Length);
			uint crc = 0xFFFFFFFF;
			foreach (byte[] part in new[] { t, data })
				foreach (byte b in part) { crc ^= b; for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1; }
			Be(o, crc ^ 0xFFFFFFFF);
		}
		static void Be(Stream o, uint v) { o.WriteByte((byte)(v >> 24)); o.WriteByte((byte)(v >> 16)); o.WriteByte((byte)(v >> 8)); o.WriteByte((byte)v); }
	}

	public class Material : Object
	{
		internal object owner;
		internal Material() { name = ""; }
		public Material(Material source) { name = source.name; mainTextureOffset = source.mainTextureOffset; }

		public Vector2 mainTextureOffset { get; set; }
	}
}
