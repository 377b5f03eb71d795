/*
 * Simulates a click on the sibling Button, including its delayed click sound, whenever Escape is
 * pressed or the application is paused.
 */
using UnityEngine;

[System.Serializable]
public class PauseButtonTrigger : MonoBehaviour
{
    private Button button;

    public virtual void Start()
    {
        button = (Button)GetComponent(typeof(Button));
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            StartCoroutine_Auto(button.OnMouseUpAsButton());
    }

    public virtual void OnApplicationPause(bool paused)
    {
        if (paused)
            StartCoroutine_Auto(button.OnMouseUpAsButton());
    }
}
