/*
 * When an object tagged Player enters this trigger, shows the wait object and loads scene s1 in
 * the background.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class scenechange : MonoBehaviour {
	public GameObject wait;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//change scenes using ontriggerenter
	public void OnTriggerEnter(Collider coll){
		Debug.Log ("Scenechange collider enter");
		if(coll.gameObject.tag=="Player"){


			wait.SetActive (true);
				StartCoroutine (LoadNewScene());

		}
	}
		public IEnumerator LoadNewScene ()
		{
		AsyncOperation async = SceneManager.LoadSceneAsync("s1");
		async.allowSceneActivation = false;
		
		while(!async.isDone){

			// Unity holds progress at 0.9 while activation is off; allowing it then lets isDone
			// become true.
			if (async.progress == 0.9f)
			{
				async.allowSceneActivation = true;
			}
			yield return null;
		}
		
	}
}
