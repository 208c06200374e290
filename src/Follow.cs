using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using System.Security.Cryptography;
/// <summary>
/// Holds a Transform reference; it has no per-frame behaviour.
/// </summary>
public class Follow : MonoBehaviour
{
    public Transform move;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
