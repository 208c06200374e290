/*
 * Slides a GUITexture horizontally between two resting positions. Start sizes it from the texture
 * times Scale and places it at the edge named by defaultState. While it is at rest, OnGUI lays an
 * invisible button over it whose click starts the slide; Update then moves x toward the far limit
 * and converts x and y into the texture's pixelInset. Arriving at either limit calls
 * SwitchButtons, which shows buttons when away from the default side and hides them when back.
 */
using System.Collections.Generic;
using UnityEngine;

public class SlideButton : MonoBehaviour
{
    public enum SlideState { Left, Right, GoingRight, GoingLeft }
    private float height;
    private float width;
    public float y;
    private float x;
    private float maxRight;
    private float maxLeft;
    public float MaxDistance;
    public float OverHang;
    private SlideState currentState;
    public SlideState defaultState;
    public GUIStyle e = new GUIStyle();
    public float Scale = 1;
    private List<GameObject> affectedObjects = new List<GameObject>();

    // Use this for initialization
    void Start()
    {
        currentState = defaultState;
        GUITexture a = GetComponent<GUITexture>();
        width = a.texture.width * Scale;
        height = GetComponent<GUITexture>().texture.height * Scale;
        if (currentState == SlideState.Right)
        {
            // OverHang is the fraction of the width pushed past the edge: with a 1000-pixel
            // screen, width 200 and OverHang 0.25, x and maxRight are 850, and maxLeft is 450 for
            // MaxDistance 2 or -50 for MaxDistance 0.
            x = Screen.width - width + (width * OverHang);
            maxRight = x;
            if (MaxDistance != 0)
                maxLeft = x - width * MaxDistance;
            else
                maxLeft = 0 - (width * OverHang);
        }
        if (currentState == SlideState.Left)
        {
            x = (0 - (width * OverHang));
            maxLeft = x;
            if (MaxDistance != 0)
                maxRight = x + width * MaxDistance;
            else
                maxRight = Screen.width - width + (width * OverHang);


        }
    }

    // Update is called once per frame
    void Update()
    {
        switch (currentState)
        {
            case SlideState.GoingLeft:
                // A five-hundredth of the screen width per frame.
                x = x - Screen.width / 500f;




                if (x < maxLeft)
                {
                    x = maxLeft;
                    currentState = SlideState.Left;
                    SwitchButtons();
                }

                break;
            case SlideState.GoingRight:

                x = x + Screen.width / 500f;
                if (x > maxRight)
                {
                    x = maxRight;
                    currentState = SlideState.Right;
                    SwitchButtons();
                }
                break;
        }
        // pixelInset is measured from the screen centre, hence the half-screen offsets.
        GetComponent<GUITexture>().pixelInset = new Rect(x - Screen.width / 2, y + Screen.height / 2 - height, width, height);
    }

    void OnGUI()
    {
        // Clicks are only taken at rest, so a slide cannot be reversed midway.
        if (currentState == SlideState.Left || currentState == SlideState.Right)
        {
            if (GUI.Button(new Rect(x, y, width, height), string.Empty, e))
            {
                SwitchDirection();
            }
        }
    }

    void SwitchButtons()
    {
        if (currentState == defaultState)
        {
            HideButtons();
        }
        else
        {
            ShowButtons();
        }
    }

    void ShowButtons()
    {
        GameObject[] t = GameObject.FindGameObjectsWithTag("SlideButton");
        for (int i = 0; i < t.Length; i++)
        {
            GUIText gt = t[i].GetComponent<GUIText>();
        }
    }



    void HideButtons()
    {
    }

    /// <summary>
    /// The first branch leaves GoingRight, which the second does not match, so one click sets one
    /// direction.
    /// </summary>
    void SwitchDirection()
    {
        if (currentState == SlideState.Left)
        {
            currentState = SlideState.GoingRight;
        }
        if (currentState == SlideState.Right)
        {
            currentState = SlideState.GoingLeft;
        }
    }

    public void AddGameObject(GameObject go)
    {
        affectedObjects.Add(go);
    }
}
