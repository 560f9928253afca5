/*
 * Loads zh and en key=value tables from Resources text assets on first access and answers lookups
 * in the selected language. GetInstance creates the single instance lazily and restores the
 * language saved in PlayerPrefs, defaulting to zh; setLang switches lookups and saves the choice.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// 本地化数据接口
/// </summary>
public class LocalizationManager {
			
	private static LocalizationManager _instance;  
	private const string chinese = "zh";
	private const string english = "en";
	public string language = chinese;
	Dictionary<string,string> chineseTexts;
	Dictionary<string,string> englishTexts;

	public LocalizationManager ()  
	{  
		chineseTexts=new  Dictionary<string,string>();
		englishTexts=new  Dictionary<string,string>();
		TextAsset cn_txt = Resources.Load<TextAsset> (chinese);
		string[] cn_lines = cn_txt.text.Split ('\n');
		foreach (var item in cn_lines) {
			if (string.IsNullOrEmpty (item))
				continue;
			// Each non-empty line splits at '=': the first part is the key, the second the value,
			// so text after a second '=' is dropped, and Add throws on a repeated key.
			string[] l = item.Split ('=');
			chineseTexts.Add (l [0], l [1]);
		}

		TextAsset en_txt = Resources.Load<TextAsset> (english);
		string[] en_lines = en_txt.text.Split ('\n');
		foreach (var item in en_lines) {
			if (string.IsNullOrEmpty (item))
				continue;
			string[] l = item.Split ('=');
			englishTexts.Add (l [0], l [1]);
		}
	}  

	public static LocalizationManager GetInstance  
	{  
		get  
		{  
			if (_instance == null)  
			{  
				_instance = new LocalizationManager();  
				_instance.setLang(PlayerPrefs.GetString("lang", chinese));
			}  

			return _instance;  
		}  
	}  


	public void setLang(string lan){
		language=lan;
		PlayerPrefs.SetString("lang",lan);
	}
	public string GetValue(string key){
		// Any language other than zh reads the English table; a missing key returns null.
		if (language == chinese) {
			if (!chineseTexts.ContainsKey (key)) {
				return null;
			}
			string output;
			chineseTexts.TryGetValue (key, out output);
			return output;
		} else {
			if (!englishTexts.ContainsKey (key)) {
				return null;
			}
			string output;
			englishTexts.TryGetValue (key, out output);
			return output;
		}
				
	}


	
}
