// Stand-ins for 2D Toolkit's sprite and text mesh: components that only hold their value.
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color;
}

public class tk2dTextMesh : Component
{
	public string text;
}
