/*
 * Flips the saved language between zh and en and applies it to the shared localization manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonClick : MonoBehaviour {
	/// <summary>
	/// Lang
	/// </summary>


	public void onChangeLangClick(){
		


		string lang=PlayerPrefs.GetString("lang");
		if (lang.Equals ("zh")) {
			lang="en";
		}
		else if(lang.Equals ("en")) {
			lang="zh";

		}
		else {
			// Any unrecognized stored value resets to zh.
			lang="zh";
		}
		PlayerPrefs.SetString("lang",lang);
		LocalizationManager.GetInstance.setLang(lang);

	}

}
