/*
 * Waits three seconds after the scene starts, then loads the Test_menu scene.
 */
using UnityEngine;
using System.Collections;

public class load1 : MonoBehaviour {

	// Use this for initialization
	void Start () {

		StartCoroutine ("Wait");
	
	}
	IEnumerator Wait(){
		yield return new WaitForSeconds(3);
		Application.LoadLevel ("Test_menu");

}
}
