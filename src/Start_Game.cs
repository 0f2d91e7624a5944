using UnityEngine;
using UnityEngine.UI;


public class Start_Game : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void StartGame()
    {
        // The name must match a scene added to the build settings.
        Application.LoadLevel("Test1");
    }
}
