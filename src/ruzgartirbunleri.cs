using UnityEngine;

public class ruzgartirbunleri : MonoBehaviour {

	public GameObject[] ruzgartirbun;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate () {
	
	// Every entry must be non-null; an empty array just does nothing.
	for(int a=0;a<ruzgartirbun.Length;a++)
	{
	// Fixed 1.5 degrees per frame, so spin speed follows frame rate.
	ruzgartirbun[a].transform.Rotate(Vector3.forward,1.5f,Space.World);
	}
	
	}
}
