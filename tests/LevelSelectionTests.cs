/*
 * Checks the level selection scene, opened by Open(1). It covers a level button's choice, the
 * coins and unlocked levels read from PlayerPrefs, paging between level grids, and escape back to
 * the main page.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests : Play
{
	[Fact]
	public void LevelButtonStoresTheLevelAndGoesOnToShopping()
	{
		Open(1);
		Assert.Equal("250", Text("totalCoinsText"));
		Assert.True(Clickable("level0") && Get<SpriteRenderer>("level0").enabled);
		Do("click level0", "wait 1.1");
		Assert.Equal((0, 0), (levelSelectionScript.levelSelected, GameManager.levelNumber));
		Assert.Equal("shoppingScene", Engine.SceneName);
	}

	[Fact]
	public void UnlockedLevelsCoinsAndPageLimits()
	{
		Open(1);
		PlayerPrefs.SetInt("unlockLevels", 2);
		PlayerPrefs.SetInt("totalCollectedCoins", 400);
		// The prefs are set after the scene has started, so it is loaded and stepped again to read
		// them.
		Engine.Load(1);
		Engine.Step();
		Assert.Equal("400", Text("totalCoinsText"));
		Assert.True(Clickable("level2") && Get<SpriteRenderer>("level2").enabled);
		// With 2 unlocked, level 2 is the last one shown and clickable. Clicking level 3 leaves
		// the scene where it was.
		Assert.False(Clickable("level3") || Get<SpriteRenderer>("level3").enabled);
		Do("click level3");
		Assert.Equal("levelSelectionScene", Engine.SceneName);

		Assert.False(Clickable("backBtn"));
		// Two nexts reach the last page: grid 3 at x 0, with grid 2 moved off to -7.5. Two backs
		// return to grid 1 and leave grid 2 at 7.24.
		Do("click nextBtn", "click nextBtn", "wait 0.6");
		Assert.False(Clickable("nextBtn"));
		Assert.Equal(0f, Find("levelGrid3").transform.localPosition.x);
		Assert.Equal(-7.5f, Find("levelGrid2").transform.localPosition.x);
		Do("click backBtn", "click backBtn", "wait 0.6");
		Assert.False(Clickable("backBtn"));
		Assert.True(Clickable("nextBtn"));
		Assert.Equal(0f, Find("levelGrid1").transform.localPosition.x);
		Assert.Equal(7.24f, Find("levelGrid2").transform.localPosition.x);
	}

	[Fact]
	public void EscapeResetsTheRoundStopsTheMusicAndGoesToItsScene()
	{
		Open(1);
		GameManager.coinsSum = 120;
		GameManager.totalServedCustomers = 2;
		GameManager.itemCount = 4;
		GameManager.timeResumeFlag = true;
		// Escape clears the coins, the served count and timeResumeFlag, puts itemCount back to 1
		// and stops the music.
		Do("key escape");
		Assert.Equal("mainPage", Engine.SceneName);
		Assert.False(Get<AudioSource>("bgSound").isPlaying);
		Assert.Equal((0, 0, 1, false), (GameManager.coinsSum, GameManager.totalServedCustomers, GameManager.itemCount, GameManager.timeResumeFlag));
	}
}
