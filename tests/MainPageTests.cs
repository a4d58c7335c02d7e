/*
 * Checks the main page, scene 0: its music and moving title, the play path through the loading
 * scene, the link, ad and share buttons, and the exit dialog that escape opens. Lines the scripts
 * print to Console are read back from Printed, which Play fills. These include Debug.Log's log:
 * lines and Application.OpenURL's open url: lines.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainPageTests : Play
{
	[Fact]
	public void MainPageOpensWithMusicRockingTitleAndButtons()
	{
		Open(0);
		Do("wait 0.5");
		Assert.True(Get<AudioSource>("bgSound").isPlaying);
		Assert.NotEqual(0f, Find("title").transform.localEulerAngles.z);
		Assert.True(Find("playBtn").transform.localScale.x > 0f);
		Assert.Equal(1.5f, Camera.main.aspect);
	}

	[Fact]
	public void PlayGoesThroughTheLoadingSceneToShopping()
	{
		Open(0);
		// After the first wait the button sound plays but the scene is unchanged. After the
		// second, the loading scene holds SceneNumber 2, and one more wait reaches shopping.
		Do("click playBtn", "wait 0.2");
		Assert.True(Get<AudioSource>("playBtnSound").isPlaying);
		Assert.Equal("mainPage", Engine.SceneName);
		Do("wait 0.2");
		Assert.Equal(("LoadingScene", 2), (Engine.SceneName, LoadingScene.SceneNumber));
		Do("wait 1");
		Assert.Equal("shoppingScene", Engine.SceneName);
	}

	[Fact]
	public void RateUsMoreFunAndAdOpenLinksAndAskForAnAd()
	{
		Open(0);
		Do("click rateUs", "click moreFun", "click adBtn");
		// Rate us and more fun open two different https links, and the ad button prints its
		// request line.
		var links = Printed.Split('\n').Where(l => l.StartsWith("open url: https://")).ToList();
		Assert.Equal(2, links.Distinct().Count());
		Assert.Contains("ad: interstitial asked for", Printed);
	}

	[Fact]
	public void ExitDialogHidesTheButtonsNoRestoresThemYesQuits()
	{
		Open(0);
		Do("key escape");
		Assert.True(Find("ExitPopBg").activeSelf);
		Assert.All(new[] { "playBtn", "rateUs", "moreFun" }, b => Assert.False(Find(b).activeSelf));
		Do("click rateBtn", "click moreBtn");
		Assert.Contains("open url: https://example.com/store/counter-shop-game", Printed);
		Assert.Contains("open url: https://example.com/store/developer/counter-shop-team", Printed);
		Do("click noBtn");
		Assert.False(Find("ExitPopBg").activeSelf);
		// No hides the dialog and also leaves its background colour white.
		Assert.Equal(Color.white, Get<Image>("ExitPopBg").color);
		Assert.All(new[] { "playBtn", "rateUs", "moreFun" }, b => Assert.True(Find(b).activeSelf));
		Do("key escape", "click yesBtn");
		Assert.True(Engine.Quitted);
	}

	[Fact]
	public void EscapeWhileTheExitDialogIsOpenChangesNothing()
	{
		Open(0);
		Do("key escape");
		// The second escape logs nothing, so the dialog is not opened a second time.
		Do("key escape");
		Assert.Equal(1, Printed.Split('\n').Count(l => l == "log: Exit Button Pressed"));
		Assert.True(Find("ExitPopBg").activeSelf);
	}

	[Fact]
	public void ShareStartsTheChooserOnTheCurrentActivity()
	{
		Open(0);
		Do("click shareBtn");
		Assert.Contains("putExtra(android.content.Intent.EXTRA_TEXT, Counter Shop\n\nhttps://example.com/store/counter-shop-game)", Printed);
		Assert.Contains("setType(text/plain)", Printed);
		Assert.Contains("currentActivity.startActivity(android.content.Intent.createChooser((new android.content.Intent), Share Game Via))", Printed);
	}

	[Fact]
	public void MusicSurvivesSceneChanges()
	{
		Open(0);
		Do("click playBtn", "wait 1.5");
		Assert.Equal("shoppingScene", Engine.SceneName);
		Assert.True(Get<AudioSource>("bgSound").isPlaying);
		// bgSound is still playing and found by name after two scene changes.
		Assert.True(GameObject.Find("bgSound").activeInHierarchy);
	}

	[Fact]
	public void LoadingSceneLoadsSceneNumberAfterAShortWait()
	{
		Open(0);
		LoadingScene.SceneNumber = 4;
		// Scene 7 is the loading scene. It loads the scene that SceneNumber names, here 4,
		// spaScene, only after a wait longer than the first one.
		Engine.Load(7);
		Do("wait 0.5");
		Assert.Equal("LoadingScene", Engine.SceneName);
		Do("wait 0.6");
		Assert.Equal("spaScene", Engine.SceneName);
	}
}
