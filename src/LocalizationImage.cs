/*
 * Sets an Image's sprite to match the manager's current language at start, and again whenever that
 * language changes.
 */
using UnityEngine;


public class LocalizationImage : MonoBehaviour {

	public Sprite zh;
	public Sprite en;
	public string key=string.Empty;

	void Start () {
		key=LocalizationManager.GetInstance.language;

		if (key == "zh") {
			GetComponent<UnityEngine.UI.Image>().sprite=zh;
		}
		if (key == "en") {
			GetComponent<UnityEngine.UI.Image>().sprite=en;
		}


	}
	void Update () {
		// Caching the last seen language means the sprite is only swapped on frames where it
		// changed.
		if (key==LocalizationManager.GetInstance.language)
			return;

		key=LocalizationManager.GetInstance.language;
		
		if (key == "zh") {
			GetComponent<UnityEngine.UI.Image>().sprite=zh;
		}
		if (key == "en") {
			GetComponent<UnityEngine.UI.Image>().sprite=en;
		}

	}
}
