/*
 * Checks LocalizationManager through the scripts that use it: the stored language is restored at
 * start, the language button toggles and stores the language, and texts and images follow it. Each
 * test writes the lang pref and rebuilds the manager first, so no language carries over from one
 * test to the next.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LocalizationTests
{
	// A new start: the manager is made again from what PlayerPrefs holds.
	static LocalizationManager Start(string storedLang)
	{
		PlayerPrefs.SetString("lang", storedLang);
		// Clearing the private static _instance makes GetInstance build a new manager, which then
		// has to read the pref just written.
		typeof(LocalizationManager).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		return LocalizationManager.GetInstance;
	}

	[Fact]
	public void StoredLanguageIsRestoredAtStart()
	{
		Assert.Equal("en", Start("en").language);
	}

	[Fact]
	public void LanguageButtonTogglesAndStores()
	{
		// Starting from "fr", clicks are expected to give zh, then en, then zh again.
		Start("fr");
		GameObject button = new GameObject();
		button.AddComponent<ButtonClick>();
		foreach (string lang in new[] { "zh", "en", "zh" }) {
			button.SendMessage("onChangeLangClick");
			Assert.Equal((lang, lang), (PlayerPrefs.GetString("lang"), LocalizationManager.GetInstance.language));
		}
	}

	[Fact]
	public void TextsFollowLanguageWithLineBreaks()
	{
		Start("zh");
		GameObject ui = new GameObject(), mesh = new GameObject();
		Text text = ui.AddComponent<Text>();
		ui.AddComponent<LocalizationText>().key = "studio";
		TextMesh textMesh = mesh.AddComponent<TextMesh>();
		mesh.AddComponent<LocalizationText>().key = "classic";
		ui.SendMessage("Start");
		mesh.SendMessage("Start");
		Assert.Equal(("工作室\n钢琴", "经典\n钢琴"), (text.text, textMesh.text));
		// After setLang, Update alone must refresh both texts; a key with no entry, such as title,
		// gives null.
		LocalizationManager.GetInstance.setLang("en");
		ui.SendMessage("Update");
		mesh.SendMessage("Update");
		Assert.Equal(("Studio\nPiano", "Classic\nPiano"), (text.text, textMesh.text));
		Assert.Null(LocalizationManager.GetInstance.GetValue("title"));
	}

	[Fact]
	public void ImageSwapsOnlyForZhAndEn()
	{
		Start("zh");
		Image image = new GameObject().AddComponent<Image>();
		LocalizationImage flag = image.gameObject.AddComponent<LocalizationImage>();
		flag.zh = new Sprite();
		flag.en = new Sprite();
		image.gameObject.SendMessage("Start");
		Assert.Same(flag.zh, image.sprite);
		// "fr" is neither zh nor en, so the en sprite is expected to stay in place.
		foreach (string lang in new[] { "en", "fr" }) {
			LocalizationManager.GetInstance.setLang(lang);
			image.gameObject.SendMessage("Update");
			Assert.Same(flag.en, image.sprite);
		}
	}
}
