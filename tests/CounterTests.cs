/*
 * Drives the counter scene as a player would, through the Play helpers: typing an item's name on
 * the letter keys, searching and adding it, bagging it, typing its price on the calculator,
 * dropping notes on their bundles, and stamping and handing over the bill. Each test starts from
 * OpenCounter, which plays scene 0 and the shopping scene before loading the counter. The seed
 * therefore picks the grid, and with it the items' names and prices. The asserts read the texts,
 * button enabled flags, positions and GameManager statics that the game's scripts leave behind.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CounterTests : Play
{
	[Fact]
	public void TypingEnterAndAddFillTheFirstRow()
	{
		OpenCounter();
		Do("wait 1.1");
		// With seed 1 the first item is PERFUME, priced 95. Serve begins with this same wait.
		Type(1);
		Assert.Equal("PERFUME", Text("searchText"));
		Do("click enterKey", "wait 2.1");
		Assert.Equal("PERFUME", Text("resultedText"));
		Do("click addBtn", "wait 1.1");
		Assert.Equal(("PERFUME", "95"), (Text("item1Text"), Text("item1Amount")));
		// After add, the row shows the name and price, and selected1 carries a Drag component: it
		// is the piece Serve later drags onto shoppingbagBack.
		Assert.NotNull(Get<Drag>("selected1"));
	}

	[Fact]
	public void WrongKeyShowsWrongKeyAndTheLastRightKeyOpensEnter()
	{
		OpenCounter();
		// P is the first right letter and Q a wrong one. The wrong key scales Wrong-key up, leaves
		// the text at P and leaves alphabetsIndex at 2.
		Do("wait 1.1", "click P", "click Q", "wait 0.5");
		Assert.True(Find("Wrong-key").transform.localScale.x > 0f);
		Assert.Equal(("P", 2), (Text("searchText"), GameManager.Instance.alphabetsIndex));
		Assert.False(Clickable("enterKey"));
		foreach (char c in "ERFUME")
			Do("click " + c);
		// Only after the last letter is enterKey clickable with its highlight animator enabled.
		// Every letter key is then disabled.
		Assert.True(Clickable("enterKey") && Get<Animator>("highLigtedEnterBtn").enabled);
		Assert.DoesNotContain(dataEntryScript_1.instance.alphabetsKeypad, k => k.GetComponent<tk2dButton>().enabled);
	}

	[Fact]
	public void BaggingBringsUpEachNextItemThenOpensTheCalculator()
	{
		OpenCounter();
		Serve(1);
		// Bagging reparents the piece under shoppingbagBack, shows the second entry row, moves
		// itemCount to 2 and clears the search text.
		Assert.Equal("shoppingbagBack", Find("selected1").transform.parent.name);
		Assert.True(Find("dataEntry2").activeSelf);
		Assert.Equal(2, GameManager.itemCount);
		Assert.Equal("", Text("searchText"));
		Do("wait 1.1");
		Assert.Equal(-3.63f, Find("selected2").transform.localPosition.x);
		Assert.True(Clickable("S"));
		for (int i = 2; i <= 5; i++)
			Serve(i);
		// After the fifth item, dataEntry5 stays shown, the earlier row is hidden, every
		// calculator digit is clickable and the hand hint is shown.
		Assert.True(Find("dataEntry5").activeSelf && !Find("dataEntry4").activeSelf);
		Assert.True(Enumerable.Range(0, 10).All(d => Clickable("calc" + d)));
		Assert.True(Get<SpriteRenderer>("hand").enabled);
	}

	[Fact]
	public void CalculatorTakesRightDigitsTwoAtATimeThenTotal()
	{
		OpenCounter();
		for (int i = 1; i <= 5; i++)
			Serve(i);
		// The first price is 95, so 1 is a wrong first digit and adds nothing. After the two right
		// digits, other digits are disabled until plus is clicked.
		Do("click calc1");
		Assert.Equal("", Text("calculatorText"));
		Do("click calc9", "click calc5");
		Assert.Equal("95", Text("calculatorText"));
		Assert.False(Clickable("calc2"));
		Assert.True(Clickable("plusBtn"));
		// The prices 95, 20, 35, 45 and 10 are typed in turn. After the fifth, plus is off and
		// only total is left, which sums them to 205.
		Do("click plusBtn", "click calc2", "click calc0", "click plusBtn", "click calc3", "click calc5", "click plusBtn",
			"click calc4", "click calc5", "click plusBtn", "click calc1", "click calc0");
		Assert.Equal("95+20+35+45+10", Text("calculatorText"));
		Assert.False(Clickable("plusBtn"));
		Assert.True(Clickable("totalBtn"));
		Do("click totalBtn");
		Assert.Equal("205", Text("totalAmount"));
		Assert.True(Get<Text>("totalText").enabled);
	}

	[Theory]
	[InlineData(14, 170, "hundredRupees fiftyRupees tenRupees tenRupees")]
	[InlineData(7, 165, "hundredRupees fiftyRupees tenRupees fiveRupees")]
	[InlineData(2, 220, "hundredRupees hundredRupees tenRupees tenRupees")]
	[InlineData(1, 205, "hundredRupees hundredRupees fiveRupees")]
	public void NotesAreLaidOutFromTheTotal(int seed, int total, string notes)
	{
		OpenCounter(seed);
		Assert.Equal(total, ServeAndTotal());
		// Cash-tagged objects whose names start with 100_ are left out of the check. totalDrags
		// starts at the number of notes laid out.
		Assert.Equal(notes, string.Join(" ", Engine.Objects.Where(o => o.tag == "cash" && !o.name.StartsWith("100_")).Select(o => o.name)));
		Assert.Equal(notes.Split(' ').Length, GameManager.totalDrags);
	}

	[Fact]
	public void EachNoteCountsOnlyOnItsBundleAndTheLastOpensDone()
	{
		OpenCounter();
		ServeAndTotal();
		// The total 205 lays out two hundreds and a five. A note dropped on another bundle's
		// collider counts nothing.
		Drag("fiveRupees", "100Bundle");
		Drag("hundredRupees", "5Bundle");
		Assert.Equal(0, GameManager.cashCount);
		Drag("hundredRupees", "100Bundle");
		Drag("hundredRupees", "100Bundle");
		Do("wait 1.1");
		// The two hundreds alone do not enable done. The five, as the last note, does, and brings
		// cashCount and totalDrags back to 0.
		Assert.False(Clickable("doneBtn"));
		Drag("fiveRupees", "5Bundle");
		Do("wait 1.1");
		Assert.True(Clickable("doneBtn"));
		Assert.Equal((0, 0), (GameManager.cashCount, GameManager.totalDrags));
	}

	[Fact]
	public void BillIsPrintedStampedAndHandedOverForSixtyCoins()
	{
		OpenCounter();
		ServeAndTotal();
		Pay();
		Do("click doneBtn", "wait 2.1");
		// The bill lists the five seed-1 items in row order, with the first price 95 and the total
		// 205.
		Assert.Equal(new[] { "PERFUME", "SOAP", "COMB", "LOTION", "BRUSH" }, Enumerable.Range(1, 5).Select(i => Text("billItem" + i)));
		Assert.Equal(("95", "205"), (Text("billAmount1"), Text("billTotalAmount")));
		Do("click stamper", "wait 1.1");
		Assert.True(Get<SpriteRenderer>("stamp").enabled);
		Do("wait 2");
		Assert.True(Get<SpriteRenderer>("finalBil").enabled && Get<BoxCollider>("chrBillCollider").enabled);
		// Dropping the bill on the customer's collider adds 60 coins and one served customer.
		// Pressing and releasing it again adds nothing.
		Drag("finalBil", "chrBillCollider");
		Assert.Equal((60, 1), (GameManager.coinsSum, GameManager.totalServedCustomers));
		Do("press finalBil", "release");
		Assert.Equal((60, 1), (GameManager.coinsSum, GameManager.totalServedCustomers));
		Assert.True(Find("nextBtn").activeSelf);
		// Next stores scene 4 for the loading scene, and the run reaches spaScene after the wait.
		Do("click nextBtn", "wait 1.1");
		Assert.Equal(4, LoadingScene.SceneNumber);
		Assert.Equal("spaScene", Engine.SceneName);
	}

	[Fact]
	public void PauseAndTimeSavingHideTheListUntilCross()
	{
		OpenCounter();
		// While paused, pauseFlag is false and the item and bill texts are hidden. The cross
		// restores them and sets the flag back to true, the value Play gives a new round.
		Do("click pauseBtn");
		Assert.True(Find("pauseDialog").activeSelf && Get<SpriteRenderer>("blackLayer").enabled);
		Assert.False(GameManager.pauseFlag || Get<Text>("item3Text").enabled || Get<Text>("billItem3").enabled);
		Assert.False(Clickable("timeSavingBtn"));
		Do("click pauseCross");
		Assert.True(GameManager.pauseFlag && Get<Text>("item3Text").enabled && Get<Text>("billItem3").enabled);
		Assert.True(Clickable("pauseBtn") && Clickable("timeSavingBtn"));
		// The time-saving dialog hides the customer's time bar and disables pause until its own
		// cross is clicked.
		Do("click timeSavingBtn");
		Assert.True(Find("timeSavingDialog").activeSelf && !Get<Image>("customerTimeBar").enabled && !Clickable("pauseBtn"));
		Do("click timeSavingCross");
		Assert.True(!Find("timeSavingDialog").activeSelf && Get<Text>("item1Text").enabled && Clickable("pauseBtn"));
	}

	[Fact]
	public void HomeGoesToLevelSelectionAndAgainToShopping()
	{
		OpenCounter();
		// The counts are set by hand to see which ones reset. Home resets both to the round's
		// start; again resets itemCount to 1 but keeps cashCount at 2.
		GameManager.itemCount = 3;
		GameManager.cashCount = 2;
		Do("click pauseBtn", "click dialogHomeBtn");
		Assert.Equal(("levelSelectionScene", 1, 0), (Engine.SceneName, GameManager.itemCount, GameManager.cashCount));
		OpenCounter();
		GameManager.itemCount = 3;
		GameManager.cashCount = 2;
		Do("click pauseBtn", "click againBtn");
		Assert.Equal(("shoppingScene", 1, 2), (Engine.SceneName, GameManager.itemCount, GameManager.cashCount));
	}

	[Fact]
	public void ASecondRoundAndAgainAfterTwoBagsStartTheCounterAtItemOne()
	{
		OpenCounter();
		ServeAndTotal();
		Pay();
		Do("click doneBtn", "wait 2.1", "click stamper", "wait 3.1");
		Drag("finalBil", "chrBillCollider");
		// After the round is finished, the run plays on through the following scenes' tools and
		// buttons back to the shopping scene.
		Do("click nextBtn", "wait 1.1", "press soap", "over face", "wait 5", "release", "press shower", "wait 5", "release",
			"press dryer", "wait 8", "release", "press remover", "over blackDot1", "over blackDot2", "over blackDot3", "release",
			"wait 0.5", "click nextBtn", "wait 1.1", "click dress1Btn", "click nextBtn", "wait 1.1", "click homeBtn", "wait 1.1", "click playBtn", "wait 1.5");
		// A new round: each of the five items goes to the cart, so the counter starts again with
		// the grid now chosen.
		for (int i = 1; i <= 5; i++)
			Drag("item" + i, "cartCollider");
		Do("wait 4");
		Serve(1);
		Serve(2);
		Assert.Equal((Scenes.Item(Grid, 1).name, Scenes.Item(Grid, 2).name), (Text("item1Text"), Text("item2Text")));
		// Again after two bagged items must restart at row 1. Each item then lands in its own row,
		// and only the fifth enables calc0.
		Do("click pauseBtn", "click againBtn");
		for (int i = 1; i <= 5; i++)
			Drag("item" + i, "cartCollider");
		Do("wait 4");
		for (int i = 1; i <= 5; i++) {
			Serve(i);
			Assert.Equal((Scenes.Item(Grid, i).name, i == 5), (Text($"item{i}Text"), Clickable("calc0")));
		}
	}
}
