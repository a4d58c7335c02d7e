// The game's scenes in build order, built in code with what the scripts find by name or read: objects,
// tags, components, Inspector values (sprites and clips are blank named placeholders) and a button for
// each handler that a player reaches.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>Each grid's five items, "NAME price"; grid 8 shares grid 7's.</summary>
	static readonly string[] stock = {
		"NOODLES 25,SOUP 40,SAUCE 15,TEA 30,SALT 60",
		"PERFUME 95,SOAP 20,COMB 35,LOTION 45,BRUSH 10",
		"COOKIES 50,CAKE 65,MILK 20,JAM 15,BREAD 30",
		"BISCUITS 35,CHIPS 25,NUTS 55,CANDY 10,JUICE 40",
		"RICE 80,FLOUR 45,SUGAR 30,OIL 75,BEANS 20",
		"BOOK 90,PEN 10,INK 15,GLUE 25,PAPER 35",
		"HOT DOG 45,EGGS 30,CHEESE 70,BUTTER 15,HONEY 60",
	};

	/// <summary>
	/// The order of these calls is the build order: mainPage is 0, levelSelectionScene 1,
	/// shoppingScene 2, counterScene 3, spaScene 4, dressUpScene 5, lastScene 6 and LoadingScene 7,
	/// so LoadingScene.SceneNumber = 5 lands on dressUpScene, and reordering moves every numeric
	/// load.
	/// </summary>
	public static void Register()
	{
		Engine.AddScene("mainPage", MainPage);
		Engine.AddScene("levelSelectionScene", LevelSelection);
		Engine.AddScene("shoppingScene", Shopping);
		Engine.AddScene("counterScene", Counter);
		Engine.AddScene("spaScene", Spa);
		Engine.AddScene("dressUpScene", DressUp);
		Engine.AddScene("lastScene", Last);
		Engine.AddScene("LoadingScene", Loading);
	}

	/// <summary>Item 1 to 5 of the shopping scene's gridNumber (1 to 8).</summary>
	public static (string name, int price) Item(int gridNumber, int item)
	{
		// Grids above 7 clamp to 7, and the price is read after the last space, so names may hold
		// spaces: Item(8, 1) reads "HOT DOG 45", finds the space at index 7, and returns ("HOT
		// DOG", 45). A grid below 1 or an item outside 1 to 5 throws IndexOutOfRangeException.
		string entry = stock[Math.Min(gridNumber, 7) - 1].Split(',')[item - 1];
		int space = entry.LastIndexOf(' ');
		return (entry.Substring(0, space), int.Parse(entry.Substring(space + 1)));
	}

	static void MainPage()
	{
		Camera();
		Add<AudioSource>("bgSound").gameObject.AddComponent<BgSoundScript>();
		Make("title");
		Add<AudioSource>("playBtnSound");
		var page = Make("mainPage").AddComponent<mainPageScript>();
		var play = Button("playBtn", page, "playBtnFun");
		var rate = Button("rateUs", page, "rateUs");
		var more = Button("moreFun", page, "moreFun");
		// The three main buttons start with x and y scale 0; the exit pop-up is handed these same
		// three objects below.
		foreach (var popIn in new[] { play, rate, more })
			popIn.transform.localScale = new Vector3(0f, 0f, 1f);
		Button("adBtn", page, "showInterstitial");

		// The four pop-up buttons are children of ExitPopBg, so they are active in hierarchy only
		// while it is.
		var exit = Make("exitPopUp").AddComponent<ExitPopUp>();
		exit.ExitPopBg = Make("ExitPopBg");
		exit.ExitPopBg.AddComponent<Image>().color = new Color(0f, 0f, 0f, 0.6f);
		Button("yesBtn", exit, "YesButton", parent: exit.ExitPopBg);
		Button("noBtn", exit, "NoButton", parent: exit.ExitPopBg);
		Button("rateBtn", exit, "rateButton", parent: exit.ExitPopBg);
		Button("moreBtn", exit, "moreFunButton", parent: exit.ExitPopBg);
		exit.playOfMainPage = play;
		exit.rateOfMainPage = rate;
		exit.moreFunOfMainPage = more;
		exit.buttonAudioSource = Add<AudioSource>("buttonSound");
		exit.buttonClickSound = new AudioClip("buttonClick");
		exit.RateUs_Android = "https://example.com/store/counter-shop-game";
		exit.MoreFun_Android = "https://example.com/store/developer/counter-shop-team";

		var share = Make("shareApp").AddComponent<ShareApp>();
		share.GameName = "Counter Shop";
		share.GameLink = "https://example.com/store/counter-shop-game";
		Button("shareBtn", share, "shareTextORLink");
	}

	static void LevelSelection()
	{
		Camera();
		var script = Make("levelSelection").AddComponent<levelSelectionScript>();
		script.levelGrids = new List<GameObject>();
		script.levelButtons = new List<GameObject>();
		// Three pages of three buttons: the first grid sits at x 0 and the other two both at x
		// 7.24.
		for (int page = 0; page < 3; page++) {
			var grid = Make("levelGrid" + (page + 1));
			grid.transform.localPosition = new Vector3(page == 0 ? 0f : 7.24f, 0f, 0f);
			script.levelGrids.Add(grid);
			for (int i = 0; i < 3; i++) {
				// The name and argument come from the count before the Add, so buttons run level0
				// to level8 across pages: the second page's last button is level5 with argument 5.
				// They start disabled with hidden sprites.
				var level = Button("level" + script.levelButtons.Count, script, "levelSelection", script.levelButtons.Count, false, grid);
				level.GetComponent<SpriteRenderer>().enabled = false;
				script.levelButtons.Add(level);
			}
		}
		Add<Text>("totalCoinsText");
		Button("nextBtn", script, "nextBtn");
		Button("backBtn", script, "backBtn");
		Add<AudioSource>("pickingSound");
		Add<AudioSource>("playBtnSound");
		Make("backButton").AddComponent<BackButton>().goToScene = "mainPage";
	}

	static void Shopping()
	{
		Camera().transform.localPosition = new Vector3(-5.58f, 0f, 0f);
		var shop = Make("shopping").AddComponent<shoppingScene>();
		// Eight inactive characters, each with an Animator; the list holds their GameObjects.
		shop.characters = Enumerable.Range(1, 8).Select(i => Add<Animator>("character" + i, active: false).gameObject).ToList();
		// These root item1 to item5 are made before the carts' children of the same names, so show
		// finds these first.
		shop.gridItems = Enumerable.Range(1, 5).Select(i => Add<SpriteRenderer>("item" + i).gameObject).ToList();
		for (int g = 1; g <= 7; g++) {
			var shelf = Make("shelf" + g);
			shelf.AddComponent<Animator>().enabled = false;
			var cart = Make("cart" + g);
			// Field names are built from g, e.g. grid_3_items for g = 3, and must match
			// shoppingScene's public fields as spelled, or Set fails.
			Set(shop, $"grid_{g}_items", Enumerable.Range(1, 5).Select(i => {
				// Each shelf item is a child of its shelf, tagged hangedItems, with Drag and a
				// hidden sprite.
				var item = Make($"shelf{g}_{i}", shelf, "hangedItems");
				item.AddComponent<Drag>();
				item.AddComponent<SpriteRenderer>().enabled = false;
				return item;
			}).ToList());
			Set(shop, $"cart_grid_{g}_items", Enumerable.Range(1, 5).Select(i => {
				var item = Add<SpriteRenderer>("item" + i, cart);
				item.enabled = false;
				return item.gameObject;
			}).ToList());
			Set(shop, $"demanad_grid_{g}_items", Sprites($"grid{g}_demand", 5));
		}
		var cartCollider = Make("cartCollider");
		// With its collider disabled, the cart collider can't be pressed and touches nothing until
		// it is enabled.
		cartCollider.AddComponent<BoxCollider>().enabled = false;
		cartCollider.AddComponent<cartColliderScript>();
		Add<Image>("timeBar");
		Add<ParticleSystem>("starParticles");
		Add<ParticleSystem>("workDoneParticles");
		foreach (var sound in new[] { "walkingSound", "pickingItems", "playBtnSound", "timingSound", "cartSound" })
			Add<AudioSource>(sound);
		Button("nextBtn", shop, "nextBtnFun");
		// The back button starts disabled and drawn at half alpha.
		var back = Button("backBtn", shop, "backBtnFun", on: false);
		back.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
		Button("stopBtn", shop, "stopMovement");
		Button("pauseBtn", shop, "pauseBtnFun");
		Button("timeSavingBtn", shop, "timeSavingBtn");
		shop.pauseText = Make("pauseText", active: false);
		shop.pauseDialog = PauseDialog(shop);
		shop.timeSavingDialog = TimeSavingDialog(shop);
	}

	/// <summary>
	/// Shared by the shopping and counter scenes; the dialog starts inactive, so Act can't reach
	/// its buttons until it is shown.
	/// </summary>
	static GameObject PauseDialog(MonoBehaviour handler)
	{
		var dialog = Make("pauseDialog", active: false);
		Button("dialogHomeBtn", handler, "homeBtnFun", parent: dialog);
		Button("againBtn", handler, "againBtnFun", parent: dialog);
		// Both dialogs' cross buttons send crossBtnFun and are told apart by the argument: 1 here
		// for pause, 2 for the time-saving dialog.
		Button("pauseCross", handler, "crossBtnFun", 1, parent: dialog);
		return dialog;
	}

	static GameObject TimeSavingDialog(MonoBehaviour handler)
	{
		var dialog = Make("timeSavingDialog", active: false);
		Button("timeSavingCross", handler, "crossBtnFun", 2, parent: dialog);
		return dialog;
	}

	/// <summary>
	/// The counter: one dataEntryScript_1 on "dataEntry" and four more on inactive objects that the
	/// bag brings up in turn; every button sends to "dataEntry".
	/// </summary>
	static void Counter()
	{
		Camera();
		var entry = Make("dataEntry");
		var scripts = new List<dataEntryScript_1> { entry.AddComponent<dataEntryScript_1>() };
		// Range(2, 4) yields 2 to 5, so the extra objects are dataEntry2 to dataEntry5.
		var instances = Enumerable.Range(2, 4).Select(i => Make("dataEntry" + i, active: false)).ToList();
		scripts.AddRange(instances.Select(o => o.AddComponent<dataEntryScript_1>()));
		var handler = scripts[0];

		// Twenty-seven keys, A to Z then a space; each button's argument is its index plus one, A
		// 1, Z 26, space 27, the same codes the item names are stored in below.
		var letters = Enumerable.Range(0, 26).Select(i => ((char)('A' + i)).ToString()).Append(" ").ToList();
		var keypad = letters.Select((l, i) => Button(l == " " ? "space" : l, handler, "alphabetKeypadFun", i + 1, false)).ToList();
		// Digit buttons calc0 to calc9 carry the digit plus one, so calc0 sends 1 and calc9 sends
		// 10.
		var calculator = Enumerable.Range(0, 10).Select(d => Button("calc" + d, handler, "calculatorBtnFun", d + 1, false)).ToList();
		var next = Button("nextBtn", handler, "goToNextScene");
		next.SetActive(false);
		foreach (var (name, message) in new[] { ("enterKey", "enterKeyBtn"), ("addBtn", "addBtnFun"), ("plusBtn", "plusBtn"),
			("totalBtn", "totalCashBtn"), ("doneBtn", "generateBill"), ("stamper", "stampingFun") })
			Button(name, handler, message, on: false);
		// Found by name right after it is made, to hide its sprite.
		GameObject.Find("stamper").GetComponent<SpriteRenderer>().enabled = false;
		Button("pauseBtn", handler, "pauseBtnFun");
		Button("timeSavingBtn", handler, "timeSavingBtn");
		var pause = PauseDialog(handler);
		var timeSaving = TimeSavingDialog(handler);

		// Four text names per row, item{i}Text, item{i}Amount, billItem{i} and billAmount{i},
		// twenty in all.
		var rows = Enumerable.Range(1, 5).SelectMany(i => new[] { $"item{i}Text", $"item{i}Amount", $"billItem{i}", $"billAmount{i}" });
		foreach (var name in rows.Concat(new[] { "searchText", "resultedText", "calculatorText", "totalAmount", "billTotalAmount" }))
			Add<Text>(name);
		foreach (var name in new[] { "totalText", "itemsText", "amountText" })
			Add<Text>(name).enabled = false;
		foreach (var name in new[] { "0", "1", "2", "3", "4", "bill" })
			Add<SpriteRenderer>(name);
		foreach (var name in new[] { "hand", "blackLayer", "stamppedBill", "stamp" })
			Add<SpriteRenderer>(name).enabled = false;
		foreach (var name in new[] { "finalBil", "signPen2" })
			Add<SpriteRenderer>(name, tag: "bill").enabled = false;
		GameObject.Find("bill").transform.localScale = new Vector3(1f, 0f, 1f);
		foreach (var name in new[] { "highLigtedEnterBtn", "highLightAddBtn", "highlightTotalBtn" })
			Add<SpriteRenderer>(name).gameObject.AddComponent<Animator>().enabled = false;
		foreach (var name in new[] { "blinkingBtn", "dollars" })
			Add<Animator>(name).enabled = false;
		foreach (var name in new[] { "Wrong-key", "searching", "Successfully-Done" })
			Make(name).transform.localScale = new Vector3(0f, 0f, 1f);
		foreach (var name in new[] { "wrongKeySound", "searchingSound", "addButtonSound", "doneSound", "printerSound",
			"stampingSound", "coinsSound", "cashSound", "playBtnSound", "timingSound" })
			Add<AudioSource>(name);
		foreach (var name in new[] { "hit", "particle_1", "particles", "Gud" })
			Add<ParticleSystem>(name);
		Add<TrailRenderer>("signPen1");
		Add<Image>("customerTimeBar");
		// Ten notes, 100_1 to 100_10, tagged cash and turned 90 degrees about z.
		for (int i = 1; i <= 10; i++)
			Add<SpriteRenderer>("100_" + i, tag: "cash").transform.localEulerAngles = new Vector3(0f, 0f, 90f);

		var callouts = Sounds("callout", 6);
		// Five of these colliders start enabled and chrBillCollider's starts disabled; each gets a
		// cartColliderScript given the calculator buttons, the inactive dataEntry2 to dataEntry5
		// objects and the callouts.
		foreach (var name in new[] { "shoppingbagBack", "5Bundle", "10Bundle", "50Bundle", "100Bundle", "chrBillCollider" }) {
			var bundle = Add<BoxCollider>(name);
			bundle.enabled = name != "chrBillCollider";
			var script = bundle.gameObject.AddComponent<cartColliderScript>();
			script.calculatorButtons = calculator;
			script.dataEntryInstances = instances;
			script.callouts = callouts;
		}

		// Five objects tagged selectedItems, all placed at x -12.
		var selected = Enumerable.Range(1, 5).Select(i => Add<SpriteRenderer>("selected" + i, tag: "selectedItems").gameObject).ToList();
		foreach (var item in selected)
			item.transform.localPosition = new Vector3(-12f, 0f, 0f);
		var customers = Enumerable.Range(1, 8).Select(i => Make("customer" + i, active: false)).ToList();
		var keySounds = Sounds("keySound", 2);
		var calculatorSounds = Sounds("calculatorKeySound", 2);
		var cash = new List<Sprite> { new Sprite("five"), new Sprite("ten"), new Sprite("fifty"), new Sprite("hundred") };
		// All five dataEntry scripts, active or not, are given the same objects and lists.
		foreach (var s in scripts) {
			s.keyBoardSound = keySounds;
			s.calculatorKeySound = calculatorSounds;
			s.nextSceneBtn = next;
			s.alphabetsKeypad = keypad;
			s.alphabets = letters;
			s.calculatorDigits = Enumerable.Range(0, 10).ToList();
			s.calculatorButtons = calculator;
			s.cashList = cash;
			s.frontViewCharacters = customers;
			s.callouts = callouts;
			s.selectedItems = selected;
			s.pauseDialog = pause;
			s.timeSavingDialog = timeSaving;
			for (int g = 1; g <= 7; g++) {
				var amounts = new List<int>();
				for (int i = 1; i <= 5; i++) {
					var (name, price) = Item(g, i);
					// Each item becomes its price followed by one code per letter, A 1 to Z 26 and
					// space 27, matching the keypad arguments: grid 1 item 3, "SAUCE 15", gives
					// [15, 19, 1, 21, 3, 5].
					Set(s, $"_grid_{g}_item_{i}", name.Select(c => c == ' ' ? 27 : c - 'A' + 1).Prepend(price).ToList());
					// Each price, under 100 everywhere in stock, adds its tens and units digits:
					// grid 1 gives [2, 5, 4, 0, 1, 5, 3, 0, 6, 0].
					amounts.AddRange(new[] { price / 10, price % 10 });
				}
				Set(s, $"_grid_{g}_Amounts", amounts);
				Set(s, $"_grid_{g}_sprites", Sprites($"grid{g}_item", 5));
			}
		}
	}

	static void Spa()
	{
		Camera();
		var spa = Make("spa").AddComponent<SpaScript>();
		// Only the soap is unlocked, so at first it alone has an enabled collider and can be
		// pressed.
		spa.soapTool = Tool("soap", "soap", true);
		// This scale of 186 overrides the 2 that Tool set.
		spa.soapTool.transform.localScale = new Vector3(186f, 186f, 1f);
		spa.soapTool.AddComponent<ColliderScript>();
		spa.showerTool = Tool("shower", "shower", false);
		Add<ParticleSystem>("showerWater", spa.showerTool);
		spa.dryerTool = Tool("dryer", "dryer", false);
		Add<ParticleSystem>("dryerAir", spa.dryerTool);
		spa.blackDotRemover = Tool("remover", "blackDotRemover", false);
		// The remover tip is a child of the remover; MoveOver gathers the held object's colliders
		// and its children's, so dragging the remover brings this collider into contact.
		Add<BoxCollider>("removerTip", spa.blackDotRemover, "dotRemover").gameObject.AddComponent<ColliderScript>();
		Add<BoxCollider>("face", tag: "face");
		spa.blackDots = Enumerable.Range(1, 3).Select(i => Add<BoxCollider>("blackDot" + i, tag: "blackDots").gameObject).ToList();
		spa.soapMaterials = new List<GameObject>();
		for (int i = 1; i <= 3; i++) {
			var foam = Add<SpriteRenderer>("foam" + i);
			// Foam starts fully transparent.
			foam.color = new Color(1f, 1f, 1f, 0f);
			spa.soapMaterials.Add(foam.gameObject);
		}
		spa.waterDrops = Enumerable.Range(1, 3).Select(i => Add<SpriteRenderer>("drop" + i, active: false).gameObject).ToList();
		spa.characterBody = Add<Image>("body").gameObject;
		spa.animatedCloseEyes = Add<Image>("eyes").gameObject;
		spa.characterCloseEyes = Make("closedEyes", active: false);
		spa.soapParticles = Add<ParticleSystem>("soapParticles");
		spa.workDoneParticles = Add<ParticleSystem>("workDoneParticles");
		spa.clickSound = Add<AudioSource>("clickSound");
		spa.pimplesRemovingSound = Add<AudioSource>("pimplesRemovingSound");
		spa.waterShowerSound = Add<AudioSource>("waterShowerSound");
		spa.dryerSound = Add<AudioSource>("dryerSound");
		spa.soapSound = Add<AudioSource>("soapSound");
		spa.nextSceneBtn = Button("nextBtn", spa, "goToNextScene");
		spa.nextSceneBtn.SetActive(false);
	}

	/// <summary>
	/// A locked tool's collider starts disabled, so the mouse can't press it; every tool starts at
	/// scale 2 on x and y.
	/// </summary>
	static GameObject Tool(string name, string tag, bool unlocked)
	{
		var tool = Make(name, tag: tag);
		tool.AddComponent<Drag>();
		tool.GetComponent<BoxCollider>().enabled = unlocked;
		tool.transform.localScale = new Vector3(2f, 2f, 1f);
		return tool;
	}

	static void DressUp()
	{
		var camera = Camera();
		camera.AddComponent<Animator>();
		var dress = Make("dressUp").AddComponent<DressUpScript>();
		dress.mainCamera = camera;
		dress.clickSound = Add<AudioSource>("clickSound");
		dress.selectionGrid = Make("selectionGrid");
		dress.character = Make("character");
		dress.characterDresses = Parts("dress", dress.character);
		dress.characterHairs = Parts("hair", dress.character);
		dress.necklacePairs = Parts("necklace", dress.character);
		dress.characterShoe = Add<SpriteRenderer>("shoe", dress.character).gameObject;
		dress.characterEyeLash = Add<SpriteRenderer>("eyeLash", dress.character).gameObject;
		dress.characterLeftEyeLash = Add<SpriteRenderer>("leftEyeLash", dress.character).gameObject;
		dress.characterRightEyeLash = Add<SpriteRenderer>("rightEyeLash", dress.character).gameObject;
		dress.characterLipstick = Add<SpriteRenderer>("lipstick", dress.character).gameObject;
		dress.characterShoes = Sprites("shoe", 3);
		dress.eyeLashes = Sprites("eyeLash", 3);
		dress.eyeBallLashes = Sprites("eyeBallLash", 3);
		dress.lipstickColors = Sprites("lipstickColor", 3);
		dress.dressParticles = Add<ParticleSystem>("dressParticles");
		dress.hairParticles = Add<ParticleSystem>("hairParticles");
		dress.shoeParticles = Add<ParticleSystem>("shoeParticles");
		dress.necklaceParticles = Add<ParticleSystem>("necklaceParticles");
		// Each tuple names a grid, the prefix of its buttons, the category button's message and
		// the choice buttons' message: for the hair row, hairBtn sends hairsBtnFun, and hair1Btn,
		// under hairsGrid, sends hairsSelectionFun with 1.
		foreach (var (grid, kind, category, choose) in new[] {
			("dressesGrid", "dress", "dressesBtnFun", "dressesSelectionFun"), ("hairsGrid", "hair", "hairsBtnFun", "hairsSelectionFun"),
			("shoesGrid", "shoe", "shoesBtnFun", "shoeSelectionFun"), ("necklaceGrid", "necklace", "necklaceBtnFun", "necklaceSelectionFun"),
			("eyeLashesGrid", "eyeLash", "eyelashBtnFun", "eyeLashSelectionFun"), ("lipstickGrid", "lipstick", "lipstickBtnFun", "lipstickSelectionFun") }) {
			var items = Make(grid);
			// All six grids sit at the same x, 1379.95.
			items.transform.localPosition = new Vector3(1379.95f, 0f, 0f);
			// The grid is stored in the DressUpScript field that has the grid's own name.
			Set(dress, grid, items);
			Button(kind + "Btn", dress, category);
			for (int i = 0; i < 3; i++)
				Button($"{kind}{i}Btn", dress, choose, i, parent: items);
		}
		// These finds need the category buttons made by the loop above.
		dress.dressBtn = GameObject.Find("dressBtn");
		dress.hairBtn = GameObject.Find("hairBtn");
		dress.shoeBtn = GameObject.Find("shoeBtn");
		dress.goToNextScene = Button("nextBtn", dress, "goToNextSceneFun");
		dress.goToNextScene.SetActive(false);
	}

	/// <summary>Three parts of the character; the first is worn at the start.</summary>
	static List<GameObject> Parts(string kind, GameObject character) =>
		Enumerable.Range(0, 3).Select(i => Make(kind + i, character, active: i == 0)).ToList();

	static void Last()
	{
		Camera();
		Button("homeBtn", Make("lastScene").AddComponent<lastSceneScript>(), "goToHomeScene");
	}

	static void Loading()
	{
		Camera();
		// Built like any scene, so Engine.Load wakes its script after the build and its Start
		// coroutine runs from the next frame.
		Make("loading").AddComponent<LoadingScene>();
	}

	static GameObject Camera()
	{
		// Tagged MainCamera, the tag that Camera.main looks for in Unity.
		var camera = Make("Main Camera", tag: "MainCamera");
		camera.AddComponent<Camera>();
		return camera;
	}

	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", bool active = true)
	{
		// Objects made here during Engine.Load's build get no Awake yet; Load wakes the active
		// ones once the whole scene exists, so each Awake can see every object of the scene.
		var made = new GameObject(name) { tag = tag };
		if (parent != null)
			made.transform.parent = parent.transform;
		made.SetActive(active);
		return made;
	}

	static T Add<T>(string name, GameObject parent = null, string tag = "Untagged", bool active = true) where T : Component =>
		Make(name, parent, tag, active).AddComponent<T>();

	/// <summary>A button with its sprite, sending message (with argument) to handler's object.</summary>
	static GameObject Button(string name, Component handler, string message, int argument = 0, bool on = true, GameObject parent = null)
	{
		var button = Add<tk2dButton>(name, parent);
		button.gameObject.AddComponent<SpriteRenderer>();
		button.targetObject = handler.gameObject;
		button.messageName = message;
		button.argument = argument;
		// With on false the tk2dButton stays disabled, which Player's click action refuses as not
		// enabled.
		button.enabled = on;
		return button.gameObject;
	}

	/// <summary>
	/// Blank sprites named prefix1 to prefix{count}, e.g. Sprites("shoe", 3) gives shoe1 to shoe3.
	/// </summary>
	static List<Sprite> Sprites(string prefix, int count) => Enumerable.Range(1, count).Select(i => new Sprite(prefix + i)).ToList();

	/// <summary>
	/// Unlike Sprites, each sound is a new scene object, named prefix1 onward.
	/// </summary>
	static List<AudioSource> Sounds(string prefix, int count) => Enumerable.Range(1, count).Select(i => Add<AudioSource>(prefix + i)).ToList();

	/// <summary>Sets an Inspector field by its name, as the scene file does.</summary>
	static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);
}
