// Stand-in for the ex2D sprite package: sprites hold their colour, size and text; Commit has no
// mesh to rebuild. A sprite's rect is its size centred on its transform.
using UnityEngine;

public class exSpriteBase : MonoBehaviour
{
	public Color color = Color.white;
	public float width = 1;
	public float height = 1;

	public void Commit() { }
}

public class exSprite : exSpriteBase
{
}

public class exSpriteBorder : exSpriteBase
{
}

public class exSpriteFont : exSpriteBase
{
	public string text = "";
}
