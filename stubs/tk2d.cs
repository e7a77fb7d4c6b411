// Stand-in for 2D Toolkit: only the members that src/ calls.
using System;
using System.Linq;
using UnityEngine;

public class tk2dSprite : MonoBehaviour { public string spriteName; public void SetSprite(string name) => spriteName = name; }
public class tk2dTiledSprite : MonoBehaviour { public Vector2 dimensions; }
/// <summary>
/// Commit prints the object's name and text, while 2D Toolkit rebuilds the text mesh instead.
/// </summary>
public class tk2dTextMesh : MonoBehaviour { public string text; public void Commit() => Console.WriteLine($"{gameObject.name}: {text}"); }

public class tk2dCamera : MonoBehaviour
{
	public static tk2dCamera Instance;
	void Awake() => Instance = this;
	public Rect ScreenExtents => new(-Screen.currentResolution.height / 2f, Screen.currentResolution.height / 2f);
}

public class tk2dUIScrollableArea : MonoBehaviour
{
	public GameObject contentContainer;
	public float ContentLength;
	public float MeasureContentLength()
	{
		var tops = contentContainer.transform.children.Select(child => child.position.y);
		return tops.Max() - tops.Min();
	}
}
