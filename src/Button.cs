using UnityEngine;
using System.Collections;

/**
 * Button
 *
 * Attach this script to a game object to create a button.
 * The button will listen for clicks on the game object and send messages to the supplied
 * action object and method.
 */

[System.Serializable]
public class Button : MonoBehaviour
{
	public string text;
    public GameObject ActionObject;
    public string Command;
    public string SendData;
    public bool SingleTrigger;
    public string SelectionGroup;
 
    public bool isDefault;
 
    private GameObject soundSystemObject;
    private float nextClickable;
    
    public Button()
    {
        SendData = string.Empty;
    }
 
    public virtual void Awake()
    {
        soundSystemObject = GameObject.Find("SoundSystem");
    }
    
    public virtual void Start()
    {
        if (ActionObject == null)
            ActionObject = GameObject.Find("App");
            
        // A default button fires on start, storing it as its group's choice, unless the group
        // already stores another choice.
        if (isDefault && (SelectionGroup == string.Empty || isSelected()))
            Clicked();
    }
    
    public virtual bool isSelected()
    {
        // Selected when the group stores this object's name, or stores nothing and this is the
        // default; an empty group name never selects.
        if ((SelectionGroup != string.Empty) && ((PlayerPrefs.GetString(SelectionGroup, string.Empty) == string.Empty && isDefault) || (PlayerPrefs.GetString(SelectionGroup, string.Empty) == gameObject.name)))
            return true;
        else
            return false;
    }

	public virtual void Clicked()
	{
		if (nextClickable <= Time.time)
		{
			if (ActionObject == null)
				ActionObject = GameObject.Find("App");
	
			// Saved even when no action object is found.
			PlayerPrefs.SetString(SelectionGroup, gameObject.name);
	
			if (ActionObject)
			{
				// An empty SendData sends the command without an argument.
				if (SendData == string.Empty)
					ActionObject.SendMessage(Command);
				else
					ActionObject.SendMessage(Command, SendData);

		   }
		  
		   // A 0.15 s debounce; single-trigger buttons are locked for 9999 s instead.
		   nextClickable = Time.time + 0.15f;
		   if (SingleTrigger)
			  nextClickable = Time.time + 9999;
		}
	}

    public virtual IEnumerator OnMouseUpAsButton()
    {
        Clicked();
        // The click sound is broadcast 0.05 s after the command runs.
        yield return new WaitForSeconds(0.05f);
        soundSystemObject.BroadcastMessage("_ButtonClicked");
    }
    
    public virtual Vector3 GetSize()
    {
		OnValidate();
        // Pads the sprite button size by 8 units on every axis.
        return ((exSpriteButton)GetComponent(typeof(exSpriteButton))).size + new Vector3(8, 8, 8);
    }
    
    public virtual void OnValidate()
    {
		// An empty text leaves the font sprite unchanged.
		if (text != string.Empty)
		{
			((exSpriteFont)GetComponent(typeof(exSpriteFont))).text = text;
			((exSpriteFont)GetComponent(typeof(exSpriteFont))).Commit();
	        
			var sb = (exSpriteButton)GetComponent(typeof(exSpriteButton));
			if (sb)
				sb.OnValidate();
	    }
    }

    public virtual void SetText(string text)
    {
        this.text = text;
        OnValidate();
    }
}
