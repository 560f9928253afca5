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
	public string language = "zh";
	Dictionary<string,string> dic1;
	Dictionary<string,string> dic2;

	public LocalizationManager ()  
	{  
		dic1=new  Dictionary<string,string>();
		dic2=new  Dictionary<string,string>();
		TextAsset cn_txt = Resources.Load<TextAsset> (chinese);
		string cn_txt_str = cn_txt.text;
		// Splitting only on '\n' keeps any trailing '\r' inside the value.
		string[] cn_txt_str1 = cn_txt_str.Split ('\n');
		foreach (var item in cn_txt_str1) {
			if (string.IsNullOrEmpty (item))
				continue;
			string[] l = item.Split ('=');
			// Each line splits at every '=', so a value containing '=' is cut short; a duplicate
			// key throws, and a line without '=' throws on l[1].
			dic1.Add (l [0], l [1]);
		}

		TextAsset en_txt = Resources.Load<TextAsset> (english);
		string en_txt_str = en_txt.text;
		string[] en_txt_str1 = en_txt_str.Split ('\n');
		foreach (var item in en_txt_str1) {
			if (string.IsNullOrEmpty (item))
				continue;
			string[] l = item.Split ('=');
			dic2.Add (l [0], l [1]);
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
		if (language == chinese) {
			if (!dic1.ContainsKey (key)) {
				// A missing key returns null rather than throwing.
				return null;
			}
			string output;
			dic1.TryGetValue (key, out output);
			return output;
		} else {
			if (!dic2.ContainsKey (key)) {
				return null;
			}
			string output;
			dic2.TryGetValue (key, out output);
			return output;
		}
				
	}


	
}
