using UnityEngine;

/// <summary>
/// On the driver: turns it while a steering button is held, for as long as the level's time lasts.
/// </summary>
public class velocitytest : MonoBehaviour {

	public static velocitytest Instance;
	public int bolum = 1;
	public float kalansure;
	bool solda;
	bool sagda;

	void Awake () {
		Instance = this;
	}

	void Start () {
		kalansure = AdmobAds.Instance.bolumsureal(bolum);
	}

	void Update () {
		if (kalansure <= 0)
			return;
		kalansure -= Time.deltaTime;
		// 90 degrees a second; left turns negative about up.
		if (solda)
			transform.Rotate(Vector3.up, -90f * Time.deltaTime, Space.World);
		if (sagda)
			transform.Rotate(Vector3.up, 90f * Time.deltaTime, Space.World);
	}

	public void solabas (bool basili) {
		solda = basili;
	}

	public void sagabas (bool basili) {
		sagda = basili;
	}

	// The level's rewarded-video reward: the level's time again.
	public void videoizlendiadmobad () {
		kalansure = AdmobAds.Instance.bolumsureal(bolum);
	}
}
