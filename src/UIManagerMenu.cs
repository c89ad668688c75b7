using UnityEngine;

public class UIManagerMenu : MonoBehaviour {

	public static UIManagerMenu Instance;

	void Awake () {
		Instance = this;
	}

	// The menu's rewarded-video reward: the next map opens.
	public void videoizlendiadmobad () {
		PlayerPrefs.SetInt("kacinciharitaacik", PlayerPrefs.GetInt("kacinciharitaacik") + 1);
	}
}
