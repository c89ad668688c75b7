// The start: plays Unity's part. It builds the scenes' objects, runs frames and passes on what is
// typed: a pointer on a steering button, or a UI button wired to a method of AdmobAds.Instance.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Program {

	public static GameObject surucu, sol, sag, turbin;

	// Scene 0, the splash; it registers scene 2, which the splash loads.
	public static void Sahne0 () {
		AdmobAds ads = new GameObject().AddComponent<AdmobAds>();
		ads.bolumsure = new int[] { 60, 90, 120 };
		ads.bolumkackm = new int[] { 5, 8, 12 };
		new GameObject().AddComponent<splashscreen>();
		new GameObject().AddComponent<qualitytestdeneme>();
		Engine.Register(2, Sahne2);
	}

	static void Sahne2 () {
		new GameObject().AddComponent<UIManagerMenu>();
		surucu = new GameObject();
		surucu.AddComponent<velocitytest>();
		sol = new GameObject();
		sol.AddComponent<oyunsolui>().surucu = surucu;
		sag = new GameObject();
		sag.AddComponent<oyunsagui>().surucu = surucu;
		turbin = new GameObject();
		new GameObject().AddComponent<ruzgartirbunleri>().ruzgartirbun = new GameObject[] { turbin, new GameObject() };
		new GameObject().AddComponent<FPSDisplay>();
	}

	static void Main () {
		Sahne0();
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int n;
			if (w.Length == 2 && w[0] == "frames" && int.TryParse(w[1], out n))
				for (; n > 0; n--) Engine.Frame();
			else if (w.Length == 2 && sol != null && (w[1] == "sol" || w[1] == "sag") && (w[0] == "down" || w[0] == "up")) {
				GameObject button = w[1] == "sol" ? sol : sag;
				if (w[0] == "down") button.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData());
				else button.GetComponent<IPointerUpHandler>().OnPointerUp(new PointerEventData());
			}
			else if (w.Length > 1 && w[0] == "call" && typeof(AdmobAds).GetMethod(w[1]) != null)
				Call(typeof(AdmobAds).GetMethod(w[1]), w);
			else
				Console.WriteLine("commands: frames N | down sol | up sol | down sag | up sag (in scene 2) | call METHOD [N]");
			velocitytest v = surucu == null ? null : surucu.GetComponent<velocitytest>();
			Console.WriteLine(string.Format("quality {0} | {1} | turbine {2:0.0} | driver {3} | map {4}", QualitySettings.GetQualityLevel(), GUI.lastText,
				turbin == null ? 0 : turbin.transform.eulerAngles.z,
				v == null ? "-" : string.Format("heading {0:0.0}, {1:0.0} s left", v.transform.eulerAngles.y, Math.Max(0, v.kalansure)),
				PlayerPrefs.GetInt("kacinciharitaacik")));
		}
	}

	// An exception is printed and the game goes on, as Unity logs it.
	static void Call (MethodInfo method, string[] w) {
		try {
			object result = method.Invoke(AdmobAds.Instance, method.GetParameters().Length == 1 ? new object[] { int.Parse(w[2]) } : null);
			if (method.ReturnType != typeof(void)) Console.WriteLine(result);
		}
		catch (Exception e) {
			Exception cause = e.InnerException ?? e;
			Console.WriteLine(cause.GetType().Name + ": " + cause.Message);
		}
	}
}
