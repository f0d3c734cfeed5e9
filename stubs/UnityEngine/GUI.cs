/*
 * Stand-in for the Unity engine: immediate-mode GUI, screen and textures. Nothing is drawn: the
 * frame's GUI calls are kept in Engine.gui for the host to show, and a button is pressed when the
 * frame's click lies in its rect; the first button drawn under the click takes it.
 */
using System;
using System.Buffers.Binary;
using System.IO;

namespace UnityEngine
{
	public class GUI
	{
		public static GUISkin skin;
		public static int depth;

		public static bool Button (Rect position, string text)
		{
			return Button (position, text, null);
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Engine.gui.Add ("Button " + (style != null ? style.name : text) + " " + position);
			if (!Engine.clicked || Engine.clickX < position.x || Engine.clickX > position.x + position.width
				|| Engine.clickY < position.y || Engine.clickY > position.y + position.height)
				return false;
			Engine.clicked = false;
			return true;
		}

		public static void DrawTexture (Rect position, Texture image)
		{
			Engine.gui.Add ("DrawTexture " + image.name + " " + position);
		}
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public float fixedWidth;
		public float fixedHeight;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
		public GUIStyle horizontalSlider = new GUIStyle ();
		public GUIStyle horizontalSliderThumb = new GUIStyle ();
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Resources
	{
		// A texture from Resources/<path>.png beside the program, its size read from the PNG header.
		public static Object Load (string path)
		{
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists (file))
				return null;
			byte[] png = File.ReadAllBytes (file);
			Texture texture = new Texture ();
			texture.name = path;
			texture.width = BinaryPrimitives.ReadInt32BigEndian (png.AsSpan (16));
			texture.height = BinaryPrimitives.ReadInt32BigEndian (png.AsSpan (20));
			return texture;
		}
	}

	public class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}
}
