using UnityEngine;

/// <summary>
/// attatch this class to a button with no scripts other than the UIImageButton
/// the main transform will be the ... uh ... main transform, where the script needs to be the child of the main transform "Button"
/// 
/// to allow with arcadeInput, attatch to a object other than a button (except a single button in a menu that will display it), and select the boolean proper
/// </summary>
public class Actions : MonoBehaviour
{
    /// <summary>
    /// Both must be assigned for JumpAction and SlashAction, whose OnPress hides both on every
    /// unpaused press and release.
    /// </summary>
    public Transform linkedTransformA, linkedTransformB;

    //general method for performing an action, for the case of a toggle. Usually the pause button
    public virtual void performAction() { }
    //general method for performing an action, for the case of continuous. Usually movements
    public virtual void performAction(bool boolean) { }
    
}

/// <summary>
/// Attatch this to a single empty GameObject with no children.
/// </summary>
public class JumpAction : Actions
{
    public bool usesArcadeInput;
    /// <summary>
    /// With usesArcadeInput, this is OR-ed with the Jump axis into GUIScript.jumpDown each frame.
    /// </summary>
    public bool isDown = false;

    //use for arcade input
    public void Update()
    {
        //updates the dragging state
        if (usesArcadeInput)
            Camera.main.GetComponent<GUIScript>().jumpDown = Input.GetButton("Jump") || isDown;
    }

    //for movements and direct actions
    public override void performAction(bool isPressed)
    {
        isDown = isPressed;
    }

    //for the onPress events in mouse touches and such
    public void OnPress(bool isPressed)
    {
        //if the timeScale is not paused, continue with game
        if(Time.timeScale > 0)
        {
            // Reached only while Time.timeScale is above 0, so presses made during a pause change
            // nothing.
            isDown = isPressed;
            linkedTransformA.gameObject.SetActive(false);
            linkedTransformB.gameObject.SetActive(false);
        }
    }
}

/// <summary>
/// Attatch to a single empty GameObject with no children, along with a PauseSlideInScript. target transform is the main panel
/// </summary>

public class PauseAction : Actions
{
    public Transform targetTransform;

    public override void performAction(bool boolean)
    {
    }
}

public class RestartGameScript : Actions
{
    /// <summary>
    /// False restarts and keeps a copy of skipObject; true goes to the menu without it.
    /// </summary>
    public bool goToMenu;
    public GameObject skipObject, LoadLevelObject;
    public override void performAction(bool isPressed)
    {
        //goes back to the first level, leaving though all scrolls, souls, and MED
        if(!goToMenu)
        {
            // Resets timeScale to 1 so the next level is not left frozen when restarting from a
            // pause.
            Time.timeScale = 1;
            // The copy is made before the GLOBAL object is destroyed and marked DontDestroyOnLoad,
            // so it survives the following scene load.
            GameObject skipper = GameObject.Instantiate(skipObject);
            GameObject.Destroy(GameObject.FindGameObjectWithTag("GLOBAL"));
            GameObject.DontDestroyOnLoad(skipper);
            LoadLevelObject.SetActive(true);
        }
        else
        {
            Time.timeScale = 1;
            // The menu path destroys the GLOBAL object and carries nothing over.
            GameObject.Destroy(GameObject.FindGameObjectWithTag("GLOBAL"));
            LoadLevelObject.SetActive(true);
        }


    }
}

/// <summary>
/// Attatch to a single empty GameObject with no children.
/// </summary>
public class SlashAction : Actions
{
    public bool usesArcadeInput;
    public bool isDown = false;
    public bool Act;
    //use for arcade input
    public void Update()
    {
        // With usesArcadeInput, this is OR-ed with the Slash axis into GUIScript.slashDown each
        // frame.
        if (usesArcadeInput)
            Camera.main.GetComponent<GUIScript>().slashDown = Input.GetButton("Slash") || isDown;
    }

    //for movements and direct actions
    public override void performAction(bool isPressed)
    {
        isDown = isPressed;
    }

    //for the onPress events in mouse touches and such
    public void OnPress(bool isPressed)
    {
        //if the timeScale is not paused, continue with game
        if (Time.timeScale > 0)
        {
            isDown = isPressed;
            // Act is cleared on every unpaused press and release.
            Act = false;
            linkedTransformA.gameObject.SetActive(false);
            linkedTransformB.gameObject.SetActive(false);
        }
    }

}
