/*
 * Loads the localization table and picks a language when the object wakes. The language pack's
 * text is normalized to LF line endings, its first line is dropped, and the rest is passed to
 * Localization.LoadCSV as UTF-8 bytes. A language saved under "Language" is used first. Otherwise
 * the system language is mapped to a table language name, with English as the fallback.
 */
using UnityEngine;

public class UILocalization : MonoBehaviour 
{
	public GameObject root;

	void Awake()
	{
		TextAsset pack = Resources.Load("Localization/Languagepack") as TextAsset;
		string content = pack.text;
		// Converting CRLF first keeps a trailing carriage return out of each line's last field.
		content = content.Replace("\r\n", "\n");

		string[] lines = content.Split('\n');

		string csv = string.Empty;
		// Starts at 1 to skip the first line; each kept line gets its newline back.
		for(int i=1; i<lines.Length; ++i)
		{
			csv += lines[i] + "\n";
		}
		
		byte[] bytes = System.Text.Encoding.UTF8.GetBytes(csv);

		Localization.LoadCSV(bytes, false);
		
		string savedLanguage = PlayerPrefs.GetString("Language");
		
		if(savedLanguage!=string.Empty)
		{
			Localization.language = savedLanguage;		
		}
		else
		{ 
			switch(Application.systemLanguage)
			{
			case SystemLanguage.English : 
				Localization.language = "English";
				break;
			case SystemLanguage.Korean : 
				Localization.language = "Korean";
				break;
			case SystemLanguage.ChineseSimplified :
			// Both Chinese and ChineseSimplified use the simplified table.
			case SystemLanguage.Chinese :
				Localization.language = "ChineseSimplified";
				break;
			case SystemLanguage.ChineseTraditional :
				Localization.language = "ChineseTraditional";
				break;
			case SystemLanguage.French : 
				Localization.language = "French";
				break;
			case SystemLanguage.German : 
				Localization.language = "German";
				break;
			case SystemLanguage.Italian : 
				Localization.language = "Italian";
				break;
			case SystemLanguage.Japanese : 
				Localization.language = "Japanese";
				break;
			case SystemLanguage.Spanish : 
				Localization.language = "Spanish";
				break;
			case SystemLanguage.Portuguese : 
				Localization.language = "Portuguese";
				break;
			case SystemLanguage.Russian : 
				Localization.language = "Russian";
				break;
			case SystemLanguage.Turkish : 
				Localization.language = "Turkish";
				break;	
			// Every system language not listed above uses English.
			default :
				Localization.language = "English";
				break;
			}
		}
	}

}
