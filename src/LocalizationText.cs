/*
 * Each frame, fills a TextMesh or, failing that, a UI Text with the localized string for key,
 * turning literal \n sequences and asterisks into line breaks.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizationText : MonoBehaviour {
	public string key=" ";


	void Start () {
		setText ();
	}

	void Update () {
		setText ();
	}

	void setText(){

		if(GetComponent<TextMesh>()!=null){
			TextMesh tm=GetComponent<TextMesh>();
			tm.text=LocalizationManager.GetInstance.GetValue(key);
			string new_str=tm.text.Replace("\\n","\n");
			new_str=new_str.Replace("*","\n");
			tm.text=new_str;
		}else if(GetComponent<Text>()!=null){
			Text t=GetComponent<Text>();
			t.text=LocalizationManager.GetInstance.GetValue(key);
			string new_str=t.text.Replace("\\n","\n");
			new_str=new_str.Replace("*","\n");
			t.text=new_str;
			
		}else{
			// Objects with neither component are left untouched.
			return;
		}

	}
}
