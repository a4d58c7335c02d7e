/*
 * Drives the shopping scene with scripted clicks, presses, drags and waits, then checks the camera
 * position, which buttons are clickable, dialogs, colliders and the static GameManager counters.
 * Static fields are set either before Open, so that setup reads them, or after it, so that the
 * dialog buttons can be seen resetting them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShoppingTests : Play
{
	[Fact]
	public void SetUpPicksAGridItsCharacterItemsAndRequestedSprites()
	{
		// These flags are set before Open so that setup reads them, and the time bar should start
		// at timeTemp, 0.4.
		GameManager.timeResumeFlag = true;
		GameManager.timeTemp = 0.4f;
		Open(2, seed: 8);
		// With seed 8 the grid is 8. The active character is index 7, one below the grid, and
		// shelf and sprite names also use 7, as in grid7_demand3 for item3.
		Assert.Equal(8, Grid);
		Assert.True(shoppingScene.instance.characters[7].activeSelf);
		Assert.Equal(1, shoppingScene.instance.characters.Count(c => c.activeSelf));
		var items = GameObject.FindGameObjectsWithTag("shoppingItems");
		Assert.Equal(new[] { "item1", "item2", "item3", "item4", "item5" }, items.Select(o => o.name));
		Assert.All(items, o => Assert.Equal("shelf7", o.transform.parent.name));
		Assert.Equal("grid7_demand3", Get<SpriteRenderer>("item3").sprite.name);
		Assert.Equal(0.4f, Get<Image>("timeBar").fillAmount);
	}

	[Fact]
	public void WalkingTheAisleSwapsTheButtonsAtEachEndAndStopHalts()
	{
		Open(2);
		// Eight seconds of walking reach the far end at x 56, where only backBtn is clickable.
		// Walking back for 6.5 seconds returns to -5.58.
		Do("click nextBtn", "wait 8");
		Assert.Equal(56f, Camera.main.transform.position.x);
		Assert.False(Clickable("nextBtn"));
		Assert.True(Clickable("backBtn"));
		Do("click backBtn", "wait 6.5");
		Assert.Equal(-5.58f, Camera.main.transform.position.x);
		Assert.False(Clickable("backBtn"));
		Assert.True(Clickable("nextBtn"));
		// Stop is checked by recording x and waiting another second; an unmoved camera and a
		// silent walkingSound show the walk halted.
		Do("click nextBtn", "wait 1", "click stopBtn");
		float stopped = Camera.main.transform.position.x;
		Do("wait 1");
		Assert.Equal(stopped, Camera.main.transform.position.x);
		Assert.False(Get<AudioSource>("walkingSound").isPlaying);
	}

	[Fact]
	public void PauseAndTimeSavingTurnItemsOffUntilCross()
	{
		Open(2);
		Do("click pauseBtn");
		Assert.True(shoppingScene.instance.pauseDialog.activeSelf);
		// pauseFlag reads false while the dialog is open and true again after pauseCross.
		Assert.False(GameManager.pauseFlag);
		Assert.False(Clickable("nextBtn") || Clickable("timeSavingBtn"));
		// Each object with a Drag component loses its BoxCollider while paused, so nothing can be
		// dragged behind the dialog.
		Assert.All(Engine.Objects.Where(o => o.GetComponent<Drag>() != null), o => Assert.False(o.GetComponent<BoxCollider>().enabled));
		Do("click pauseCross");
		Assert.False(shoppingScene.instance.pauseDialog.activeSelf);
		Assert.True(GameManager.pauseFlag && Clickable("pauseBtn") && Clickable("nextBtn"));
		Assert.All(Engine.Objects.Where(o => o.GetComponent<Drag>() != null), o => Assert.True(o.GetComponent<BoxCollider>().enabled));

		Do("click timeSavingBtn");
		Assert.True(shoppingScene.instance.timeSavingDialog.activeSelf);
		Assert.False(Clickable("pauseBtn") || shoppingScene.instance.grid_2_items[0].GetComponent<BoxCollider>().enabled);
		Do("click timeSavingCross");
		Assert.True(Clickable("pauseBtn") && shoppingScene.instance.grid_2_items[0].GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void HomeAndAgainResetTheRound()
	{
		Open(2);
		// Counters are set after Open so that the home reset shows: itemCount returns to 1 and the
		// others return to 0.
		GameManager.itemCount = 3;
		GameManager.totalServedCustomers = 2;
		GameManager.cashCount = 4;
		Do("click pauseBtn", "click dialogHomeBtn");
		Assert.Equal((1, 0, 0), (GameManager.itemCount, GameManager.totalServedCustomers, GameManager.cashCount));
		Do("wait 1.1");
		Assert.Equal("mainPage", Engine.SceneName);

		Open(2);
		GameManager.totalDrags = 3;
		GameManager.Instance.itemCountIterator = 2;
		// againBtn reloads shoppingScene at once, with counters zeroed, the camera back at the
		// start and the dialog closed.
		Do("click pauseBtn", "click againBtn");
		Assert.Equal((0, 0), (GameManager.totalDrags, GameManager.Instance.itemCountIterator));
		Assert.Equal("shoppingScene", Engine.SceneName);
		Assert.True(Find("Main Camera").transform.position.x == -5.58f && !Find("pauseDialog").activeSelf);
	}

	[Fact]
	public void FifthItemInTheCartGoesOnToTheCounter()
	{
		Open(2);
		// The fifth drag hides the shelf items and shows their cart copies. After 3 seconds scene
		// 3 is requested, which becomes counterScene a second later.
		for (int i = 1; i <= 5; i++)
			Drag("item" + i, "cartCollider");
		Assert.True(Get<ParticleSystem>("workDoneParticles").isPlaying);
		Assert.All(shoppingScene.instance.gridItems, o => Assert.False(o.GetComponent<SpriteRenderer>().enabled));
		Assert.All(shoppingScene.instance.cart_grid_2_items, o => Assert.True(o.GetComponent<SpriteRenderer>().enabled));
		Do("wait 3");
		Assert.Equal(("LoadingScene", 3), (Engine.SceneName, LoadingScene.SceneNumber));
		Do("wait 1");
		Assert.Equal("counterScene", Engine.SceneName);
	}

	[Fact]
	public void CartCountsEachItemOnceAndNeverAnUnpickedOne()
	{
		Open(2);
		// Crossing the cart twice in one press, re-dragging item1 and dragging shelf1_1, which is
		// tagged hangedItems, together count only one item.
		Do("press item1", "over cartCollider", "over item2", "over cartCollider", "release");
		Do("press item1", "over cartCollider", "release");
		Drag("shelf1_1", "cartCollider");
		Assert.Equal(1, GameManager.Instance.itemCountIterator);
		Assert.Equal("hangedItems", Find("shelf1_1").tag);
		Assert.False(Get<BoxCollider>("cartCollider").enabled);
	}
}
