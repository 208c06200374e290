using Parse;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GoToGame : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }
  
    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Clicking this object's collider loads the scene at build index 1.
    /// </summary>
    void OnMouseDown()
    {
        Application.LoadLevel(1);
    }
}
