// Stand-in for the Unity engine (not Unity itself): sprites, colliders, the camera, physics rays,
// resources, textures and audio. Nothing is drawn or heard: `show` lists what would be.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
	public class Sprite : Object
	{
		public Bounds bounds { get; internal set; }
	}

	public class Renderer : Component {}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;

		/// <summary>Added to an object with a sprite, it takes the sprite's bounds.</summary>
		internal override void OnAdded()
		{
			Sprite sprite = GetComponent<SpriteRenderer>()?.sprite;
			if (sprite == null) return;
			size = sprite.bounds.size;
			center = sprite.bounds.center;
		}

		internal (Vector3 min, Vector3 max) worldBox
		{
			get
			{
				Vector3 scale = transform.lossyScale;
				Vector3 mid = transform.position + Vector3.Scale(scale, center);
				Vector3 half = Vector3.Scale(scale, size) / 2f;
				half = new Vector3(Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z));
				return (mid - half, mid + half);
			}
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public int cullingMask = -1;
		public float nearClipPlane = 0.3f;

		public static Camera main => Player.s_components.OfType<Camera>()
			.FirstOrDefault(c => !c.m_destroyed && c.enabled && c.CompareTag("MainCamera") && c.gameObject.activeInHierarchy);

		float unitsPerPixel => orthographicSize * 2f / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (point.x - Screen.width / 2f) * unitsPerPixel, c.y + (point.y - Screen.height / 2f) * unitsPerPixel, c.z + point.z);
		}

		internal Vector3 WorldToScreenPoint(Vector3 point)
		{
			Vector3 c = transform.position;
			return new Vector3(Screen.width / 2f + (point.x - c.x) / unitsPerPixel, Screen.height / 2f + (point.y - c.y) / unitsPerPixel, point.z - c.z);
		}

		internal float pixelsPerUnit => 1f / unitsPerPixel;

		public Ray ScreenPointToRay(Vector3 point) => new Ray(ScreenToWorldPoint(new Vector3(point.x, point.y, nearClipPlane)), Vector3.forward);
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) => Raycast(ray.origin, ray.direction, out hit, maxDistance);

		/// <summary>The nearest active collider whose world box the ray enters within the distance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			direction = direction.normalized;
			float best = float.MaxValue;
			foreach (var box in Player.s_components.OfType<BoxCollider>())
			{
				if (box.m_destroyed || !box.enabled || !box.gameObject.activeInHierarchy) continue;
				var (min, max) = box.worldBox;
				float enter = 0f, exit = maxDistance;
				if (!Slab(origin.x, direction.x, min.x, max.x, ref enter, ref exit)
					|| !Slab(origin.y, direction.y, min.y, max.y, ref enter, ref exit)
					|| !Slab(origin.z, direction.z, min.z, max.z, ref enter, ref exit)
					|| enter >= best) continue;
				best = enter;
				hit = new RaycastHit { collider = box, distance = enter, point = origin + direction * enter };
			}
			return hit.collider != null;
		}

		static bool Slab(float origin, float direction, float min, float max, ref float enter, ref float exit)
		{
			if (direction == 0f) return origin >= min && origin <= max;
			float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
			enter = Math.Max(enter, Math.Min(t1, t2));
			exit = Math.Min(exit, Math.Max(t1, t2));
			return enter <= exit;
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Sprite> s_loaded = new Dictionary<string, Sprite>();

		/// <summary>A sprite from Resources/path.png beside the game: its pixel size at 100 pixels a
		/// unit, centred pivot; null when there is no such file.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (s_loaded.TryGetValue(path, out var sprite)) return sprite;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file)) return null;
			byte[] head = new byte[24];
			using (var stream = File.OpenRead(file)) stream.ReadExactly(head);
			int width = (head[16] << 24) | (head[17] << 16) | (head[18] << 8) | head[19];
			int height = (head[20] << 24) | (head[21] << 16) | (head[22] << 8) | head[23];
			sprite = new Sprite { name = path, bounds = new Bounds(Vector3.zero, new Vector3(width / 100f, height / 100f, 0.2f)) };
			return s_loaded[path] = sprite;
		}
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class Screen
	{
		public static int width => 960;
		public static int height => 640;
		public static float dpi => 240f;
		public static Resolution currentResolution => new Resolution { width = width, height = height };
	}

	public enum TextureFormat { RGB24 = 3 }

	public class Texture2D : Object
	{
		readonly int m_width, m_height;
		readonly byte[] m_rgb;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			m_width = width;
			m_height = height;
			m_rgb = new byte[width * height * 3];
		}

		/// <summary>With no renderer, the frame read is blank (black).</summary>
		public void ReadPixels(Rect source, int destX, int destY) => Array.Clear(m_rgb);

		public void Apply() {}

		/// <summary>A real PNG (8-bit RGB) of the texture's pixels.</summary>
		public byte[] EncodeToPNG()
		{
			var raw = new MemoryStream();
			for (int y = m_height - 1; y >= 0; y--)
			{
				raw.WriteByte(0);
				raw.Write(m_rgb, y * m_width * 3, m_width * 3);
			}
			var packed = new MemoryStream();
			using (var z = new ZLibStream(packed, CompressionLevel.Optimal, true)) raw.WriteTo(z);
			var png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			var header = new MemoryStream();
			WriteInt(header, m_width);
			WriteInt(header, m_height);
			header.Write(new byte[] { 8, 2, 0, 0, 0 });
			WriteChunk(png, "IHDR", header.ToArray());
			WriteChunk(png, "IDAT", packed.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void WriteInt(Stream s, uint v) => s.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
		static void WriteInt(Stream s, int v) => WriteInt(s, (uint)v);

		static void WriteChunk(Stream s, string type, byte[] data)
		{
			byte[] body = System.Text.Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
			WriteInt(s, data.Length);
			s.Write(body);
			uint crc = 0xFFFFFFFF;
			foreach (byte b in body)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			WriteInt(s, crc ^ 0xFFFFFFFF);
		}
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
			new AudioClip { name = name, length = lengthSamples / (float)frequency };
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		bool m_playing;
		AudioClip m_oneShot;
		float m_oneShotEnd;

		public void Play() => m_playing = clip != null;
		public void Stop() => m_playing = false;

		public void PlayOneShot(AudioClip oneShot)
		{
			m_oneShot = oneShot;
			m_oneShotEnd = Time.time + oneShot.length;
		}

		public bool isPlaying => m_playing || Time.time < m_oneShotEnd;

		internal string playing => string.Join(" ", new[] {
			m_playing ? "clip=" + clip.name : null,
			Time.time < m_oneShotEnd ? "oneshot=" + m_oneShot.name : null }.Where(s => s != null)) + $" volume={volume:0.##}";
	}
}
