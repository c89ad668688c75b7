using UnityEngine;

public class qualitytestdeneme : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Index 1 in the project's quality list, applied once when this object starts.
		QualitySettings.SetQualityLevel(1);	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}

}
