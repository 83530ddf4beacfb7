// Stand-in for the 2D Toolkit sprite kit (not its code): a sprite keeps the sprite name and the
// colour that the scripts set, a text mesh the text it last committed. Nothing is drawn.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);

	public string spriteName { get; private set; }

	public void SetSprite(string newSpriteName)
	{
		spriteName = newSpriteName;
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text { get; set; } = "";

	/// <summary>What the mesh shows: the text as of the last Commit.</summary>
	public string committedText { get; private set; } = "";

	public void Commit()
	{
		committedText = text;
	}
}
