/*
 * Colours a text button built from an exSpriteFont, and sizes an optional background frame and box
 * collider around the text mesh. Awake fixes the colour fields. Start dims the font and calls
 * OnValidate for layout. Each frame, Update switches the collider on or off from the disable flag
 * and picks the font gradient from two inputs: the hover flag set by the mouse callbacks and the
 * Button's isSelected result. OnValidate also runs when inspector values change, and
 * ExecuteInEditMode lets layout and colours update in the editor.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class exSpriteButton : MonoBehaviour
{
    /// <summary>
    /// While true, Update turns the collider off and leaves the font colours untouched.
    /// </summary>
    public bool disable;
    /// <summary>
    /// Gradient pairs: plain for idle, Selected for hover (pulsed), and CurrentlySelected when the
    /// Button reports isSelected.
    /// </summary>
    public Color topColor;
    public Color bottomColor;
    public Color topColorSelected;
    public Color bottomColorSelected;
    public Color topColorCurrentlySelected;
    public Color bottomColorCurrentlySelected;
    /// <summary>
    /// When Background is assigned, all four border objects must be assigned too, because
    /// OnValidate uses them directly.
    /// </summary>
    public GameObject Background;
    public GameObject BackgroundLeftBorder;
    public GameObject BackgroundRightBorder;
    public GameObject BackgroundTopBorder;
    public GameObject BackgroundBottomBorder;
    /// <summary>
    /// Thickness of each border strip, and the distance from the text edge to the strip centre.
    /// </summary>
    public float BorderWidth;
    private Button attachedButton;
    /// <summary>
    /// Set by the mouse callbacks. Update checks it before the Button's selection.
    /// </summary>
    private bool isOver;
    /// <summary>
    /// Bounds size of the text mesh, read in OnValidate, in the mesh's local units.
    /// </summary>
    public Vector3 size;

    public exSpriteButton()
    {
        this.BorderWidth = 2;
    }

    /// <summary>
    /// Overwrites BorderWidth and every colour field each time the component wakes, so inspector
    /// values for these don't carry into play.
    /// </summary>
    public virtual void Awake()
    {
        this.BorderWidth = 1.5f;
        this.topColorSelected = new Color(1, 1, 0, 1);
        this.bottomColorSelected = new Color(0.8f, 0.8f, 0, 1);
        this.topColor = new Color(0.9f, 0.1f, 0.1f, 1);
        this.bottomColor = new Color(0.9f, 0, 0, 1);
        this.topColorCurrentlySelected = new Color(0, 1, 0, 1);
        this.bottomColorCurrentlySelected = new Color(0, 0.8f, 0, 1);
    }

    public virtual void Start()
    {
        // Requires a Button and an exSpriteFont on the same object. attachedButton is read on
        // every Update that isn't disabled.
        this.attachedButton = (Button)GetComponent(typeof(Button));
        // Sets a half-transparent grey look. It stays while disable is true, because Update then
        // leaves the colours alone.
        Color outline = ((exSpriteFont)GetComponent(typeof(exSpriteFont))).outlineColor;
        outline.a = 0.5f;
        ((exSpriteFont)GetComponent(typeof(exSpriteFont))).outlineColor = outline;
        ((exSpriteFont)GetComponent(typeof(exSpriteFont))).topColor = new Color(
            0.45f,
            0.45f,
            0.45f,
            0.5f
        );
        ((exSpriteFont)GetComponent(typeof(exSpriteFont))).botColor = new Color(
            0.55f,
            0.55f,
            0.55f,
            0.5f
        );
        // Lays out the frame and collider once from the current mesh bounds.
        this.OnValidate();
    }

    public virtual void Update()
    {
        if (this.disable)
        {
            // OnMouseEnter and OnMouseExit need a collider, so disabling it stops hover changes.
            if (this.GetComponent<Collider>().enabled)
                GetComponent<Collider>().enabled = false;
        }
        else
        {
            if (!this.GetComponent<Collider>().enabled)
                GetComponent<Collider>().enabled = true;
            float pulse;
            Color outline = ((exSpriteFont)GetComponent(typeof(exSpriteFont))).outlineColor;
            // The outline alpha becomes 0.45, replacing the 0.5 set in Start.
            outline.a = 0.45f;
            ((exSpriteFont)GetComponent(typeof(exSpriteFont))).outlineColor = outline;
            // pulse runs from 0.7 to 1.0, about 3.2 cycles per second. Multiplying a Color scales
            // all four channels, so alpha pulses too.
            pulse = 0.85f + Mathf.Sin(Time.time * 20) * 0.15f;
            // Hover takes precedence and gives the pulsing yellow pair. Otherwise isSelected picks
            // idle red or selected green.
            if (this.isOver)
            {
                ((exSpriteFont)GetComponent(typeof(exSpriteFont))).topColor =
                    this.topColorSelected * pulse;
                ((exSpriteFont)GetComponent(typeof(exSpriteFont))).botColor =
                    this.bottomColorSelected * pulse;
            }
            else if (!this.attachedButton.isSelected())
            {
                ((exSpriteFont)GetComponent(typeof(exSpriteFont))).topColor =
                    this.topColor;
                ((exSpriteFont)GetComponent(typeof(exSpriteFont))).botColor =
                    this.bottomColor;
            }
            else
            {
                ((exSpriteFont)GetComponent(typeof(exSpriteFont))).topColor =
                    this.topColorCurrentlySelected;
                ((exSpriteFont)GetComponent(typeof(exSpriteFont))).botColor =
                    this.bottomColorCurrentlySelected;
            }
        }
    }

    /// <summary>
    /// Nothing is laid out until a MeshFilter with a shared mesh exists.
    /// </summary>
    public virtual void OnValidate()
    {
        if (
            GetComponent<MeshFilter>()
            && GetComponent<MeshFilter>().sharedMesh
        )
        {
            this.size = GetComponent<MeshFilter>().sharedMesh.bounds.size;
            BoxCollider box;
            Vector3 vector;
            if (this.Background)
            {
                vector = this.Background.transform.localScale;
                // The background is scaled 3 units larger than the text on each axis: a 40 x 10
                // mesh gives 43 x 13.
                vector.x = this.size.x + 3;
                this.Background.transform.localScale = vector;
                vector = this.Background.transform.localScale;
                vector.y = this.size.y + 3;
                this.Background.transform.localScale = vector;

                // The side strips are centred on y and are BorderWidth wide. With width 40, height
                // 10 and BorderWidth 1.5, they sit at x = ±21.5 and are 14.5 tall.
                vector = this.BackgroundLeftBorder.transform.localPosition;
                vector.y = 0;
                this.BackgroundLeftBorder.transform.localPosition = vector;
                vector = this.BackgroundRightBorder.transform.localPosition;
                vector.y = 0;
                this.BackgroundRightBorder.transform.localPosition = vector;
                vector = this.BackgroundLeftBorder.transform.localScale;
                vector.x = this.BorderWidth;
                this.BackgroundLeftBorder.transform.localScale = vector;
                vector = this.BackgroundRightBorder.transform.localScale;
                vector.x = this.BorderWidth;
                this.BackgroundRightBorder.transform.localScale = vector;
                vector = this.BackgroundLeftBorder.transform.localPosition;
                vector.x = -(this.size.x / 2) - this.BorderWidth;
                this.BackgroundLeftBorder.transform.localPosition = vector;
                vector = this.BackgroundRightBorder.transform.localPosition;
                vector.x = this.size.x / 2 + this.BorderWidth;
                this.BackgroundRightBorder.transform.localPosition = vector;
                vector = this.BackgroundLeftBorder.transform.localScale;
                vector.y = this.size.y + this.BorderWidth * 3;
                this.BackgroundLeftBorder.transform.localScale = vector;
                vector = this.BackgroundRightBorder.transform.localScale;
                vector.y = this.size.y + this.BorderWidth * 3;
                this.BackgroundRightBorder.transform.localScale = vector;

                // The top and bottom strips mirror this on y, with the top one at the negative
                // offset. For 40 x 10 they sit at y = ∓6.5 and span 44.5 wide.
                vector = this.BackgroundTopBorder.transform.localPosition;
                vector.x = 0;
                this.BackgroundTopBorder.transform.localPosition = vector;
                vector = this.BackgroundBottomBorder.transform.localPosition;
                vector.x = 0;
                this.BackgroundBottomBorder.transform.localPosition = vector;
                vector = this.BackgroundTopBorder.transform.localScale;
                vector.y = this.BorderWidth;
                this.BackgroundTopBorder.transform.localScale = vector;
                vector = this.BackgroundBottomBorder.transform.localScale;
                vector.y = this.BorderWidth;
                this.BackgroundBottomBorder.transform.localScale = vector;
                vector = this.BackgroundTopBorder.transform.localPosition;
                vector.y = -(this.size.y / 2) - this.BorderWidth;
                this.BackgroundTopBorder.transform.localPosition = vector;
                vector = this.BackgroundBottomBorder.transform.localPosition;
                vector.y = this.size.y / 2 + this.BorderWidth;
                this.BackgroundBottomBorder.transform.localPosition = vector;
                vector = this.BackgroundTopBorder.transform.localScale;
                vector.x = this.size.x + this.BorderWidth * 3;
                this.BackgroundTopBorder.transform.localScale = vector;
                vector = this.BackgroundBottomBorder.transform.localScale;
                vector.x = this.size.x + this.BorderWidth * 3;
                this.BackgroundBottomBorder.transform.localScale = vector;

                // With a background, the box is 6 units larger than the text on x and y, reaching
                // past the background. Its depth is fixed at 1.2.
                if (GetComponent<Collider>())
                {
                    box = GetComponent<BoxCollider>();
                    box.size = new Vector3(
                        this.size.x + 6,
                        this.size.y + 6,
                        1.2f
                    );
                }
            }
            else if (GetComponent<Collider>())
            {
                box = GetComponent<BoxCollider>();
                box.size = new Vector3(this.size.x, this.size.y, 1.2f);
            }
        }
    }

    /// <summary>
    /// Hover is only tracked while the collider is enabled.
    /// </summary>
    public virtual void OnMouseEnter()
    {
        this.isOver = true;
    }

    public virtual void OnMouseExit()
    {
        this.isOver = false;
    }
}
