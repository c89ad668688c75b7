/*
 * Sets startup PlayerPrefs values, then after three seconds loads scene index 2 asynchronously,
 * holding activation until loading reaches 0.9. Start then asks AdmobAds.Instance to run ilkgiris.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class splashscreen : MonoBehaviour {
	
	AdmobAds admobscript;
	GameObject AdMobadobject;
	
	public static splashscreen Instance{ get; private set; }
	
	AsyncOperation ao;
	// Use this for initialization
	void Start () {
			AdmobAds.Instance.ilkgiris();	
	}
	
	void Awake()
	{
	
	Instance = this;
	
	PlayerPrefs.SetInt("starttobeginmi",1);
	
	PlayerPrefs.SetInt("ilkacilis",1);
	
	// HasKey guards keep values already saved, while the unguarded SetInt calls reset their keys
	// on every launch.
	if(!PlayerPrefs.HasKey("kontrolsensor"))
	PlayerPrefs.SetInt("kontrolsensor",0);
	
	if(!PlayerPrefs.HasKey("menukacincigiris"))
	PlayerPrefs.SetInt("menukacincigiris",0);
	
	
	PlayerPrefs.SetInt("multiplayeroyunmu",5);
		
	PlayerPrefs.SetInt("kacincireklam",2);
	
	
	if(!PlayerPrefs.HasKey("kacinciharitaacik"))
	PlayerPrefs.SetInt("kacinciharitaacik",1);
	
		StartCoroutine(LoadLevelWithRealProgress());
	}
	// Update is called once per frame
	void Update () {
	
	
	
	}

	
	public void startgame()
	{
		
	}
	
	
	//BURASI LOADINGLE ALAKALI YER
	IEnumerator LoadLevelWithRealProgress()
	{
	
		yield return new WaitForSeconds(3f);
		
	ao = SceneManager.LoadSceneAsync(2);
		ao.allowSceneActivation = false;
		
		while(!ao.isDone)
		{
		
	
			
			// Unity holds progress at 0.9 while activation is blocked, so this is the point to let
			// the scene switch.
			if (ao.progress >= 0.9f && !ao.allowSceneActivation) { 
					
                    ao.allowSceneActivation = true; 
			}
			
			yield return null;
	
		}
		
		
		
	}

}
