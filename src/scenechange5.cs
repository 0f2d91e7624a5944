using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class scenechange5 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//change scenes using ontriggerenter
	public void OnTriggerEnter(Collider coll){
		Debug.Log ("Scenechange collider enter");
		// Only the Player returns to Test_menu, and no waiting indicator is shown here.
		if(coll.gameObject.tag=="Player"){
			
			
			StartCoroutine (LoadNewScene());
			
		}
	}
	public IEnumerator LoadNewScene ()
	{
		AsyncOperation async = SceneManager.LoadSceneAsync("Test_menu");
		async.allowSceneActivation = false;
		
		while(!async.isDone){
			
			// Progress halts at 0.9 until activation is allowed.
			if (async.progress == 0.9f)
			{
				async.allowSceneActivation = true;
			}
			yield return null;
		}
		
	}
}
