/*
 * Each frame, shows the integer returned by SturdyPrefs.GetGlobalInt for PrefsName as the text of
 * the exSpriteFont cached in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class TextFromPrefs : MonoBehaviour
{
    public string PrefsName;
    private exSpriteFont textObject;

    public virtual void Start()
    {
        this.textObject =
            (exSpriteFont)this.GetComponent(typeof(exSpriteFont));
    }

    public virtual void Update()
    {
        this.textObject.text = SturdyPrefs.GetGlobalInt(this.PrefsName, 1).ToString();
    }
}
