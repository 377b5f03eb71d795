// Stand-in for ex2D's sprite-font renderer: nothing is drawn. Its mesh stands in for the drawn
// text: a fixed glyph cell of 10 x 16 units per character, on one line, centred on the object.
using UnityEngine;

public class exSpriteFont : MonoBehaviour
{
    public const float GlyphWidth = 10;
    public const float GlyphHeight = 16;

    public string text;
    public Color topColor;
    public Color botColor;
    public Color outlineColor;

    public virtual void Awake()
    {
        this.Commit();
    }

    /// <summary>
    /// Rebuilds the mesh from the text, adding a MeshFilter when there is none.
    /// </summary>
    public virtual void Commit()
    {
        MeshFilter filter = GetComponent<MeshFilter>();
        if (!filter)
            filter = this.gameObject.AddComponent<MeshFilter>();
        Mesh mesh = new Mesh();
        mesh.bounds = new Bounds(Vector3.zero, new Vector3(this.text.Length * GlyphWidth, GlyphHeight, 0));
        filter.sharedMesh = mesh;
    }
}
