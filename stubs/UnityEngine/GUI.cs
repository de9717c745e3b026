// Stand-in for the Unity engine's immediate-mode GUI: nothing is drawn; each call records what it would draw
// for the frame, and a control whose rect holds this frame's click takes it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public class GUIStyle
	{
		public string name;

		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle(), box = new GUIStyle(), label = new GUIStyle();

		public GUIStyle[] customStyles = new GUIStyle[0];

		public GUIStyle GetStyle(string styleName) => Array.Find(customStyles, s => s.name == styleName) ?? new GUIStyle { name = styleName };
	}

	public class Texture2D : Object
	{
		public int width, height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public enum ScaleMode
	{
		StretchToFill
	}

	/// <summary>One drawn control: kind, text or texture name, rect, and a slider's value or whether a grid cell is selected (1).</summary>
	public class Drawn
	{
		public string kind, text;

		public Rect rect;

		public float value;

		public override string ToString() => $"{kind} \"{text}\" ({rect.x}, {rect.y}, {rect.width}, {rect.height})" + (kind == "Slider" || kind == "Cell" ? " value " + value : "");
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static readonly List<Drawn> drawn = new List<Drawn>();

		internal static Drawn Record(string kind, string text, Rect rect)
		{
			Drawn control = new Drawn { kind = kind, text = text, rect = rect };
			drawn.Add(control);
			return control;
		}

		internal static bool Clicked(Rect rect, out Vector3 point)
		{
			point = Input.click ?? default;
			if (Input.click == null || !rect.Contains(point))
			{
				return false;
			}
			Input.click = null;
			return true;
		}

		public static bool Button(Rect position, string text) => Clicked(Record("Button", text, position).rect, out _);

		/// <summary>
		/// The style is ignored and only the texture's name is recorded; Unity draws the image with
		/// the given style.
		/// </summary>
		public static bool Button(Rect position, Texture2D image, GUIStyle style) => Button(position, image.name);

		public static void Box(Rect position, string text) => Record("Box", text, position);

		public static void Label(Rect position, string text) => Record("Label", text, position);

		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode, bool alphaBlend) => Record("Texture", image.name, position);

		/// <summary>
		/// The slider and thumb styles are ignored here, though Unity draws the slider with them.
		/// </summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
		{
			if (Clicked(position, out Vector3 point))
			{
				value = leftValue + (rightValue - leftValue) * (point.x - position.x) / position.width;
			}
			Record("Slider", null, position).value = value;
			return value;
		}
	}

	public static class GUILayout
	{
		private static Rect area;

		public static void BeginArea(Rect screenRect) => area = screenRect;

		/// <summary>
		/// Empty here, unlike Unity, where EndArea closes the area BeginArea opened; the last area
		/// stays in force until the next BeginArea.
		/// </summary>
		public static void EndArea()
		{
		}

		/// <summary>Cells are area width / xCount wide and 40 high, laid from the area's top.</summary>
		public static int SelectionGrid(int selected, string[] texts, int xCount, GUIStyle style)
		{
			float width = area.width / xCount;
			Drawn[] cells = new Drawn[texts.Length];
			for (int i = 0; i < texts.Length; i++)
			{
				cells[i] = GUI.Record("Cell", texts[i], new Rect(area.x + i % xCount * width, area.y + i / xCount * 40f, width, 40f));
				if (GUI.Clicked(cells[i].rect, out _))
				{
					selected = i;
				}
			}
			for (int i = 0; i < cells.Length; i++)
			{
				cells[i].value = i == selected ? 1f : 0f;
			}
			return selected;
		}
	}
}
