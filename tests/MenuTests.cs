/*
 * Drives MenuHandler and Constant through messages and direct calls, and reads the results from
 * activeSelf, Application.loadedLevel, MenuHandler.isClassic and the activity's call log. Menu
 * resets the shared static state that each test depends on: the Studio pref, the getReward answer,
 * the call log and the loaded level.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	static MenuHandler Menu(bool rewardReady = true)
	{
		PlayerPrefs.SetInt("Studio", 0);
		AndroidJavaObject.answers["getReward"] = rewardReady;
		AndroidJavaObject.calls.Clear();
		Application.loadedLevel = 0;
		// Unlike the example, no Awake is sent; each test sends only the messages it checks.
		MenuHandler menu = new GameObject().AddComponent<MenuHandler>();
		menu.menuPanel = new GameObject();
		menu.piaonModes = new GameObject();
		menu.gift = new GameObject();
		menu.suo = new GameObject();
		return menu;
	}

	[Fact]
	public void MenuReportsStateAndLoadsLevels()
	{
		MenuHandler menu = Menu();
		menu.gameObject.SendMessage("Start");
		menu.gameObject.SendMessage("PlayPianoModes");
		// Start and then PlayPianoModes are expected to tell the activity changeState 1, then 0,
		// in that order.
		Assert.Equal(new[] { "changeState 1", "changeState 0" }, AndroidJavaObject.calls);
		Assert.False(menu.menuPanel.activeSelf);
		Assert.True(menu.piaonModes.activeSelf);
		foreach ((string button, int level) in new[] { ("Play", 1), ("ClassicPiano", 1), ("ModernPiano", 2) }) {
			// Reset before each button, so the check proves that this button set it.
			MenuHandler.isClassic = false;
			menu.gameObject.SendMessage(button);
			Assert.Equal((level, true), (Application.loadedLevel, MenuHandler.isClassic));
		}
	}

	[Fact]
	public void StudioStaysLockedUntilBought()
	{
		MenuHandler menu = Menu();
		menu.gameObject.SendMessage("StudioPiano");
		// While the studio is locked, StudioPiano is expected to ask the activity to pay and to
		// load nothing.
		menu.gameObject.SendMessage("Update");
		Assert.Contains("pay 0", AndroidJavaObject.calls);
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(menu.suo.activeSelf);

		// Called directly as the purchase callback; after it, the studio loads level 1 with
		// isClassic false.
		menu.buySuccess();
		menu.gameObject.SendMessage("Update");
		Assert.False(menu.suo.activeSelf);
		Assert.False(menu.gift.activeSelf);
		menu.gameObject.SendMessage("StudioPiano");
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(MenuHandler.isClassic);
	}

	[Fact]
	public void GiftShowsWhileRewardReadyAndOtherButtonsReachActivity()
	{
		MenuHandler menu = Menu(false);
		menu.gameObject.SendMessage("Update");
		Assert.False(menu.gift.activeSelf);
		// Gift visibility follows the answer on each Update, not only at start.
		AndroidJavaObject.answers["getReward"] = true;
		menu.gameObject.SendMessage("Update");
		Assert.True(menu.gift.activeSelf);
		AndroidJavaObject.calls.Clear();
		menu.gameObject.SendMessage("clickGift");
		menu.gameObject.SendMessage("MoreApps");
		menu.gameObject.SendMessage("exit");
		Assert.Equal(new[] { "openVideo 0", "clickYS", "exit" }, AndroidJavaObject.calls);
	}

	[Fact]
	public void ConstantPassesCallsAndAnswers()
	{
		AndroidJavaObject.calls.Clear();
		// Answers are cast to the requested type, so each must be boxed as an int, bool or string
		// to match.
		AndroidJavaObject.answers["getStatus"] = 3;
		AndroidJavaObject.answers["getOrder"] = false;
		AndroidJavaObject.answers["getChannel"] = "store";
		Constant constant = Constant.GetInstance;
		Assert.Same(constant, Constant.GetInstance);
		Assert.Equal(3, constant.getStatus());
		Assert.False(constant.getOrder());
		Assert.Equal("store", constant.getChannel());
		Assert.Equal((3, false, "store"), (constant.nStatus, constant.bOrder, constant.sChannel));
		constant.openInsert();
		constant.openBanner();
		constant.destroyBanner();
		constant.gameOver();
		constant.setScene(2);
		constant.moreGame();
		// Calls that take arguments log them after the name, separated by spaces, as in "setScene
		// 2".
		Assert.Equal(new[] { "getStatus", "getOrder", "getChannel", "openInsert", "openBanner", "destroyBanner", "gameOver", "setScene 2", "moreGame" }, AndroidJavaObject.calls);
	}
}
