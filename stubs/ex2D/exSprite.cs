// Stand-in for the ex2D plug-in's exSprite, exAtlas and exSpriteFont (global namespace, as the
// plug-in has them). Nothing is drawn: a sprite keeps its width and the atlas element it shows.
using UnityEngine;

public class exAtlas
{
    readonly string[] elements;

    public exAtlas(params string[] elementNames) { elements = elementNames; }

    /// <summary>The index of the named element, -1 if none.</summary>
    public int GetIndexByName(string name) { return System.Array.IndexOf(elements, name); }

    public string GetName(int index) { return index >= 0 && index < elements.Length ? elements[index] : null; }
}

public class exSprite : MonoBehaviour
{
    public float width;
    public exAtlas atlas;
    public int index;

    /// <summary>The exSpriteAnimation of this object, or null.</summary>
    public exSpriteAnimation spanim { get { return GetComponent<exSpriteAnimation>(); } }

    public void SetSprite(exAtlas atlas, int index, bool useTextureOffset)
    {
        this.atlas = atlas;
        this.index = index;
    }
}

public class exSpriteFont : MonoBehaviour
{
    public string text = "";
}
