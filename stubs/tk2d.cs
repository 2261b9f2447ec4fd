// Stand-in for 2D Toolkit (tk2d): a small replacement whose text meshes keep their text and whose
// sprites keep their sprite name and colour; nothing is drawn. SetSprite by index picks from
// spriteNames, the sprite collection the host gives.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	string value = "";
	public string text { get => value; set => this.value = Engine.Text(this, this.value, value); }
}

public class tk2dSpriteDefinition
{
	public string name;
}

public class tk2dBaseSprite : MonoBehaviour
{
	public string[] spriteNames = new string[0];
	public Color color = Color.white;
	public tk2dSpriteDefinition CurrentSprite { get; private set; } = new tk2dSpriteDefinition();
	public void SetSprite(string spriteName) => CurrentSprite = new tk2dSpriteDefinition { name = spriteName };
	public void SetSprite(int newSpriteId) => SetSprite(newSpriteId < spriteNames.Length ? spriteNames[newSpriteId] : newSpriteId.ToString());
}

public class tk2dSprite : tk2dBaseSprite { }
public class tk2dSlicedSprite : tk2dBaseSprite { }
