using UnityEngine;
using System.Collections;

public class scene0 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	StartCoroutine (this.Start_Game ());
	}
	IEnumerator Start_Game(){
		// Wait three seconds before the asynchronous load of Test1 starts.
		yield return new WaitForSeconds(3);
		Application.LoadLevelAsync("Test1");
		

}
	// Update is called once per frame
	void Update () {
	
	}
}
