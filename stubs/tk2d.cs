// Stand-in for 2D Toolkit: not its code. Sprites keep their colour and the sprite name set; a
// button (tk2dUIItem) is tapped by the host as GameObject.SendMessage(method, the item).
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
	/// <summary>The name last given to SetSprite, for the host to read.</summary>
	public string spriteName;
	public void SetSprite(string name) => spriteName = name;
}

public class tk2dUIItem : MonoBehaviour { }

public class tk2dCameraAnchor : MonoBehaviour
{
	public Camera AnchorCamera { get; set; }
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
}
