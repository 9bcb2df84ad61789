/*
 * Builds a whole screen in code, as its scene would hold it. Open sets the shared language state,
 * adds the parts every screen has, then picks the screen's builder by name. The builder adds the
 * game script to the screen object and fills its fields with new labels, sprites, cards and
 * groups. Everything hangs under a root kept inactive until built. The helpers at the end all
 * start from Obj and add what a part needs: a collider to be touched, a drop target, or a tween
 * that starts off.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds each screen from the game's classes as its scene does: the objects, the fields of every
/// script, tweens added turned off and a collider on whatever can be touched or dropped on.
/// </summary>
public static class Screens
{
	/// <summary>
	/// Keys are the names Main accepts as its first argument. Each builder gets the empty screen
	/// object, already under the root, and fills it; adding an entry is all a new screen needs.
	/// </summary>
	private static readonly Dictionary<string, Action<GameObject>> Builders = new Dictionary<string, Action<GameObject>>
	{
		{ "addition", Addition }, { "subtraction", Subtraction }, { "mix", Mix }, { "timer", Timer },
		{ "compare", Compare }, { "order", Order }, { "row", Row }, { "number", Number }, { "tens", Tens },
		{ "lesson", Lesson }, { "pick", Pick }, { "buy", Buy }
	};

	/// <summary>
	/// A live view of the keys, not a copy. Main checks args[0] against it before calling Open,
	/// since indexing Builders with an unknown name throws.
	/// </summary>
	public static ICollection<string> Names { get { return Builders.Keys; } }

	/// <summary>
	/// Sets the language, counts the start, builds the screen, turns it on and runs its first frame.
	/// The pick screen is shown with a number from 1 to 10, as digits or, in objects mode, as objects.
	/// </summary>
	public static GameObject Open(string screen, Language language, bool objectsMode = false)
	{
		// Set before building, because SoundManager reads GE.Lang for every clip path.
		GE.Lang = language;
		// Localization reloads its table whenever this differs from what it last loaded, so Ru or
		// En picks Localization/Ru.txt or En.txt.
		Localization.language = language.ToString();
		GE.CountStartGame++;
		var root = new GameObject("UI");
		// In Unity, components added under an inactive parent run Awake and OnEnable only on
		// activation. So every field set below is in place before any script starts, and
		// HandHelper.Instance is set then too.
		root.SetActive(false);
		Common(root.transform);
		// The screen object takes the argument as its name, for example pick, and sits at the
		// root's origin.
		var game = Obj(screen, root.transform, 0, 0);
		Builders[screen](game);
		root.SetActive(true);
		// Pick is the only screen given its number from here, after activation, so its scripts
		// have already started.
		if (screen == "pick")
		{
			// The int overload of Random.Range excludes its upper bound, so 11 gives 1 to 10.
			int number = UnityEngine.Random.Range(1, 11);
			Debug.Log("pick " + number);
			// The second argument is true unless objects mode was asked for.
			game.GetComponent<NLMiniGame>().Show(number, !objectsMode);
		}
		Engine.Run(0);
		return root;
	}

	// The parts of every screen: the cameras, the background, a cloud and the hint hand.
	private static void Common(Transform root)
	{
		// An orthographic size of half the screen height makes one world unit one pixel.
		Obj("Main Camera", root, 0, 0).AddComponent<Camera>().orthographicSize = Screen.height / 2f;
		var background = Obj("Background", root, 0, 0).AddComponent<UITiledSprite>();
		background.spriteName = "Grass";
		var viewport = Obj("Viewport Camera", root, 0, 0);
		viewport.AddComponent<Camera>();
		var corners = viewport.AddComponent<UIViewport>();
		// The corners sit half a screen from the background's origin; a 1024 by 768 screen gives
		// (-512, 384) and (512, -384).
		corners.topLeft = Obj("TopLeft", background.transform, -Screen.width / 2f, Screen.height / 2f).transform;
		corners.bottomRight = Obj("BottomRight", background.transform, Screen.width / 2f, -Screen.height / 2f).transform;
		Sprite("Cloud", root, 0, 300, "Cloud").gameObject.AddComponent<CloudController>().Speed = 20;
		var helper = Obj("HandHelper", root, 0, 0).AddComponent<HandHelper>();
		// The hand starts hidden with a one-second tween; HandHelper sets from and to and turns it
		// on when it shows a hint.
		helper.Hand = Tween<TweenTransform>(Sprite("Hand", helper.transform, 0, 0, "Hand").gameObject, 1);
		helper.Hand.gameObject.SetActive(false);
	}

	private static void Addition(GameObject o)
	{
		var game = o.AddComponent<AdditionGame>();
		// Line gives one label per name, so the numbers are at 0 and 2, and the signs at 1 and 3
		// show their own text.
		var line = Line(o.transform, "Number1", "+", "Number2", "=");
		game.Number1 = line[0];
		game.Number2 = line[2];
		game.Result = Card("Result", o.transform, 200, 150);
		game.Items = Items(o.transform, out game.ItemsGroup);
		game.StartAnimations = Animations(o.transform);
		// Group spreads its ten apples up to 120 to the right of the tree's x, here -350 or 150.
		game.Tree1 = Group("Tree1", o.transform, -350, 0, "Apple");
		game.Tree2 = Group("Tree2", o.transform, 150, 0, "Apple");
		game.Tree1.ShowIsAnimated = true;
		game.Tree2.ShowIsAnimated = true;
	}

	private static void Subtraction(GameObject o)
	{
		var game = o.AddComponent<SubtractionGame>();
		var line = Line(o.transform, "Number1", "-", "Number2", "=");
		game.Number1 = line[0];
		game.Number2 = line[2];
		game.Result = Card("Result", o.transform, 200, 150);
		game.Items = Items(o.transform, out game.ItemsGroup);
		game.AppleFull = "AppleFull";
		game.AppleCore = "AppleCore";
		game.Apples = new UISprite[10];
		for (int i = 0; i < 10; i++)
			game.Apples[i] = Sprite("Apple" + (i + 1), o.transform, (i - 4.5f) * 80, 0, "AppleFull");
	}

	private static void Mix(GameObject o)
	{
		var game = o.AddComponent<MixGame>();
		// Six labels 100 apart, from -300 to 200; the game also keeps the signs at 1 and 3.
		var line = Line(o.transform, "Number1", "+", "Number2", "-", "Number3", "=");
		game.Number1 = line[0];
		game.Sign1 = line[1];
		game.Number2 = line[2];
		game.Sign2 = line[3];
		game.Number3 = line[4];
		// Result sits at 400, beyond the longer line.
		game.Result = Card("Result", o.transform, 400, 150);
		game.Items = Items(o.transform, out game.ItemsGroup);
		game.StartAnimations = Animations(o.transform);
	}

	private static void Timer(GameObject o)
	{
		var game = o.AddComponent<TimerGame>();
		// Sign starts with a letter, so Line leaves it empty for the game to fill, unlike + and =.
		var line = Line(o.transform, "Number1", "Sign", "Number2", "=");
		game.Number1 = line[0];
		game.Sign = line[1];
		game.Number2 = line[2];
		game.Result = Card("Result", o.transform, 200, 150);
		game.Items = Items(o.transform, out game.ItemsGroup);
		game.StartAnimations = Animations(o.transform);
		game.Stars = new UISprite[18];
		// Eighteen stars 50 apart along y 300: i = 0 is at -425 and i = 17 at 425.
		for (int i = 0; i < 18; i++)
			game.Stars[i] = Sprite("Star" + (i + 1), o.transform, (i - 8.5f) * 50, 300, "Star");
		game.Timer = Sprite("Timer", o.transform, 450, 220, "Timer");
		// The two result labels are children of the window, so they move and hide with it.
		game.Window = Sprite("Window", o.transform, 0, 0, "Window").gameObject;
		game.ResultStars = Label("ResultStars", game.Window.transform, 0, 50, "");
		game.ResultRank = Label("ResultRank", game.Window.transform, 0, -50, "");
	}

	private static void Compare(GameObject o)
	{
		var game = o.AddComponent<MoreOrLessGame>();
		game.Left = Card("Left", o.transform, -200, 100);
		game.Sign = Touchable("Sign", o.transform, 0, 100, "");
		// The Sign label is itself the drop target; its onDropItem is left unset here.
		game.DropContaner = game.Sign.gameObject.AddComponent<DropContaner>();
		game.Right = Card("Right", o.transform, 200, 100);
		// Values holds the three sign labels at -150, 0 and 150, placed 200 below the centre.
		game.Values = Obj("Values", o.transform, 0, -200);
		// In the order "<", "=", ">" that MoreOrLessGame expects.
		game.Items = new[]
		{
			Touchable("Less", game.Values.transform, -150, 0, "<").transform,
			Touchable("Equal", game.Values.transform, 0, 0, "=").transform,
			Touchable("More", game.Values.transform, 150, 0, ">").transform
		};
	}

	private static void Order(GameObject o)
	{
		var game = o.AddComponent<MoreAndLessGame>();
		// Three slots at -150, 0 and 150. Each starts hidden through IsHide and gets a tween from
		// where it stands to (0, 600).
		game.Numbers = Cards("Slot", o.transform, 3, 50);
		game.TweenNumbers = new TweenTransform[3];
		game.Objects = new ObjectsContaner[3];
		for (int i = 0; i < 3; i++)
		{
			game.Numbers[i].IsHide = true;
			game.TweenNumbers[i] = Move(game.Numbers[i].gameObject, 0, 600, 0.5f);
			// Group x is the slot's x minus 60, so -210, -60 and 90. Its objects reach 120 to the
			// right, which centres them on the slot.
			game.Objects[i] = Group("Objects" + (i + 1), o.transform, (i - 1) * 150 - 60, 250, "Tree");
			game.Objects[i].gameObject.SetActive(false);
		}
		// The answer cards start inactive.
		game.Items = Cards("Item", o.transform, 3, -250);
		foreach (var item in game.Items)
			item.gameObject.SetActive(false);
		game.OutsideScreen = Obj("OutsideScreen", o.transform, 0, 0).AddComponent<PositionCollection>();
		game.OutsideScreen.Positions = new Transform[9];
		for (int i = 0; i < 9; i++)
			game.OutsideScreen.Positions[i] = Obj("Outside" + (i + 1), game.OutsideScreen.transform, (i - 4) * 150, 600).transform;
		// A click sends SetMoreGame or SetLessGame to the screen object, where the game script
		// lives, with the button as argument.
		Button("More", o.transform, -400, -330, o, "SetMoreGame");
		Button("Less", o.transform, 400, -330, o, "SetLessGame");
	}

	private static void Row(GameObject o)
	{
		var game = o.AddComponent<NumberIsRowGame>();
		// Five slots 150 apart, from -300 to 300, at y 100.
		game.Numbers = Cards("Slot", o.transform, 5, 100);
		game.NumberTweens = new TweenPosition[5];
		for (int i = 0; i < 5; i++)
		{
			var slot = game.Numbers[i].gameObject;
			// Each slot falls into its spot from 400 above it, and a second tween scales it to
			// 1.2. Both start disabled.
			var fall = game.NumberTweens[i] = Tween<TweenPosition>(slot, 0.5f);
			fall.to = slot.transform.localPosition;
			fall.from = fall.to + new Vector3(0, 400, 0);
			Tween<TweenScale>(slot, 0.5f).to = new Vector3(1.2f, 1.2f, 1);
		}
		// Here the Items group goes into Values rather than ItemsGroup.
		game.Items = Items(o.transform, out game.Values);
	}

	private static void Number(GameObject o)
	{
		var game = o.AddComponent<NumberGame>();
		game.Number1 = Label("Number1", o.transform, -300, 0, "");
		// Number1 and Number2 start 300 to each side and tween to -30 and 30, next to Result at
		// the centre.
		game.TweenNumber1 = Move(game.Number1.gameObject, -30, 0, 0.5f);
		game.Number2 = Label("Number2", o.transform, 300, 0, "");
		game.TweenNumber2 = Move(game.Number2.gameObject, 30, 0, 0.5f);
		game.Result = Label("Result", o.transform, 0, 0, "");
		game.TweenResult = Tween<TweenScale>(game.Result.gameObject, 0.5f);
		// Result grows from half size to TweenScale's default of one, and its colour goes from (1,
		// 0.8, 0) to TweenColor's default of white.
		game.TweenResult.from = new Vector3(0.5f, 0.5f, 1);
		game.TweenColorResult = Tween<TweenColor>(game.Result.gameObject, 0.5f);
		game.TweenColorResult.from = new Color(1, 0.8f, 0);
		game.ResultAnimation = Animation("Sparkle", o.transform, 0, 0);
		// Next and Prev send NextNumber and PrevNumber to the screen object.
		game.NextButton = Button("Next", o.transform, 400, -300, o, "NextNumber");
		game.PrevButton = Button("Prev", o.transform, -400, -300, o, "PrevNumber");
	}

	private static void Tens(GameObject o)
	{
		var game = o.AddComponent<TenGame>();
		game.Number = Label("Number", o.transform, 0, 300, "");
		game.Baskets = new ObjectsContaner[9];
		for (int i = 0; i < 9; i++)
			game.Baskets[i] = Group("Basket" + (i + 1), o.transform, (i % 5 - 2) * 180 - 60, i < 5 ? 150 : -50, "Apple");
		game.bNext = Button("Next", o.transform, 400, -300, o, "Next");
		game.bPrev = Button("Prev", o.transform, -400, -300, o, "Prev");
	}

	private static void Lesson(GameObject o)
	{
		var game = o.AddComponent<NumericGame>();
		// The back key then sends Back to the screen object, the same message the Back button
		// sends.
		game.HardBack = o.AddComponent<HardBack>();
		game.NumberLabel = Label("Number", o.transform, 0, 0, "");
		game.NumberPosition = Tween<TweenTransform>(game.NumberLabel.gameObject, 0.5f);
		// Where the number flies from, the middle, beside the verse and the corner while counting.
		game.NumberPositions = new[]
		{
			Obj("From", o.transform, 0, -300).transform,
			Obj("Middle", o.transform, 0, 0).transform,
			Obj("BesideVerse", o.transform, -300, 100).transform,
			Obj("Corner", o.transform, -400, 300).transform
		};
		game.ZeroPoint = Obj("ZeroPoint", o.transform, 0, -300).transform;
		game.Verse = Sprite("Verse", o.transform, 200, 100, "Verse").gameObject.AddComponent<VerseController>();

		game.CountingGame = Obj("Counting", o.transform, 0, -150).AddComponent<CountingGame>();
		game.CountingGame.Delay = 0.2f;
		game.CountingGame.Elements = new CountingElement[10];
		// Ten mushrooms 90 apart, from -405 to 405, start grey. Each gets its own collider so its
		// OnClick can reach CountingElement.Click.
		for (int i = 0; i < 10; i++)
		{
			var sprite = Sprite("Mushroom" + (i + 1), game.CountingGame.transform, (i - 4.5f) * 90, 0, "MushroomGrey");
			sprite.gameObject.AddComponent<Collider>();
			var element = game.CountingGame.Elements[i] = sprite.gameObject.AddComponent<CountingElement>();
			element.Sprite = sprite;
			element.ActiveSprite = "Mushroom";
			element.InactiveSprite = "MushroomGrey";
		}

		var groups = new ObjectsContaner[3];
		for (int i = 0; i < 3; i++)
		{
			// Groups 300 apart, each with a Place sprite below it as ShowObject and a collider so
			// the hedgehog can be dropped on it.
			groups[i] = Group("Mushrooms" + (i + 1), o.transform, (i - 1) * 300 - 60, 0, "Mushroom");
			groups[i].ShowObject = Sprite("Place", groups[i].transform, 60, -90, "Place").gameObject;
			groups[i].gameObject.AddComponent<Collider>();
			// The hedgehog dropped on a group is passed on with the group.
			groups[i].gameObject.AddComponent<DropContaner>().onDropItem = (receiver, item) => game.OnDropHedgehog(receiver.gameObject);
		}
		game.Mushrooms1 = groups[0];
		game.Mushrooms2 = groups[1];
		game.Mushrooms3 = groups[2];
		var hedgehog = Obj("Hedgehog", o.transform, -400, -250);
		// Move is given the hedgehog's own place, so its From and To marks both start at (-400,
		// -250).
		game.Hedgehog = Move(hedgehog, -400, -250, 1);
		game.HedgehogSprite = Sprite("HedgehogSprite", hedgehog.transform, 0, 0, "Hedgehog");
		// The collider is on the paw, 60 above, so the hedgehog is touched by its paw rather than
		// its sprite.
		game.HedgehogDrag = Sprite("HedgehogDrag", hedgehog.transform, 0, 60, "Paw").gameObject;
		game.HedgehogDrag.AddComponent<Collider>();

		var digits = Cards("Digit", o.transform, 3, -150);
		foreach (var digit in digits)
		{
			digit.Target = o;
			digit.CallWhenOnClick = "SelectNumber";
		}
		game.Number1 = digits[0];
		game.Number2 = digits[1];
		game.Number3 = digits[2];

		var levels = Obj("Levels", o.transform, 0, 0);
		game.LevelSelector = Tween<TweenAlpha>(levels, 0.5f);
		game.LevelPosition = new Transform[11];
		// Eleven level cards, 0 to 10, in rows of six: i % 6 picks the column, 150 apart from
		// -375. Levels 0 to 5 sit at y 100 and 6 to 10 at -100. LevelPosition[i] is the card of
		// level i.
		for (int i = 0; i <= 10; i++)
		{
			var level = Card("Level" + i, levels.transform, (i % 6 - 2.5f) * 150, i < 6 ? 100 : -100);
			level.Number = i;
			level.Target = o;
			level.CallWhenOnClick = "SelectLevelNumber";
			game.LevelPosition[i] = level.transform;
		}
		Button("Back", o.transform, -450, 330, o, "Back");
	}

	private static void Pick(GameObject o)
	{
		var game = o.AddComponent<NLMiniGame>();
		game.EventReceiver = o;
		game.CallWhenSuccess = "Hide";
		var buttons = new NLButtonMiniGame[3];
		for (int i = 0; i < 3; i++)
		{
			// Three buttons 300 apart. Each has a collider for OnClick, a label for number mode
			// and ten stars for objects mode; NLButtonMiniGame shows one of the two.
			var button = Obj("Button" + (i + 1), o.transform, (i - 1) * 300, 0);
			button.AddComponent<Collider>();
			buttons[i] = button.AddComponent<NLButtonMiniGame>();
			buttons[i].Label = Label("Label", button.transform, 0, 0, "");
			buttons[i].Objects = Group("Objects", button.transform, -60, 30, "Star");
		}
		game.Button1 = buttons[0];
		game.Button2 = buttons[1];
		game.Button3 = buttons[2];
	}

	// The window that sells the full version.
	private static void Buy(GameObject o)
	{
		// The screen object itself is the window sprite and is passed to ButtonBilling as its
		// window.
		o.AddComponent<UISprite>().spriteName = "Window";
		o.AddComponent<AUIAnimationClose>();
		Label("Title", o.transform, 0, 150, "Full version");
		var buy = Touchable("Buy", o.transform, 0, 0, "Buy").gameObject.AddComponent<ButtonBilling>();
		buy.Window = o;
		buy.ErrorWindow = Label("Error", o.transform, 0, -150, "The purchase failed").gameObject;
	}

	/// <summary>
	/// Every object of a screen is made here. Its local position has z 0, so x and y are offsets
	/// from the parent. Click and drop find objects by these names through GameObject.Find, which
	/// returns a single match where names repeat, as the sprites of a group do.
	/// </summary>
	private static GameObject Obj(string name, Transform parent, float x, float y)
	{
		var o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, 0);
		return o;
	}

	private static UISprite Sprite(string name, Transform parent, float x, float y, string spriteName)
	{
		var sprite = Obj(name, parent, x, y).AddComponent<UISprite>();
		sprite.spriteName = spriteName;
		return sprite;
	}

	private static UILabel Label(string name, Transform parent, float x, float y, string text)
	{
		var label = Obj(name, parent, x, y).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	// A label that can be touched, or dragged: NGUI needs a collider for it.
	private static UILabel Touchable(string name, Transform parent, float x, float y, string text)
	{
		var label = Label(name, parent, x, y, text);
		label.gameObject.AddComponent<Collider>();
		return label;
	}

	private static GameObject Button(string name, Transform parent, float x, float y, GameObject target, string function)
	{
		// The button shows its own name, and a click sends function to target with the button as
		// argument.
		var message = Touchable(name, parent, x, y, name).gameObject.AddComponent<UIButtonMessage>();
		message.target = target;
		message.functionName = function;
		return message.gameObject;
	}

	// A number card, to be dragged or dropped on.
	private static NumberObject Card(string name, Transform parent, float x, float y)
	{
		// A card is a touchable label that is also a drop target and a NumberObject whose Label is
		// that same label.
		var label = Touchable(name, parent, x, y, "");
		label.gameObject.AddComponent<DropContaner>();
		var card = label.gameObject.AddComponent<NumberObject>();
		card.Label = label;
		return card;
	}

	// count cards in a row, named name1, name2 and on.
	private static NumberObject[] Cards(string name, Transform parent, int count, float y)
	{
		var cards = new NumberObject[count];
		for (int i = 0; i < count; i++)
			cards[i] = Card(name + (i + 1), parent, (i - (count - 1) / 2f) * 150, y);
		return cards;
	}

	// The four answer cards of an example, under Items.
	private static NumberObject[] Items(Transform parent, out GameObject group)
	{
		// The Items group sits at (0, -250) and holds the cards Item1 to Item4.
		group = Obj("Items", parent, 0, -250);
		return Cards("Item", group.transform, 4, 0);
	}

	// The line of an example; a sign shows itself, a number is filled in by the game.
	private static UILabel[] Line(Transform parent, params string[] names)
	{
		var labels = new UILabel[names.Length];
		for (int i = 0; i < names.Length; i++)
			labels[i] = Label(names[i], parent, -300 + i * 100, 150, char.IsLetter(names[i][0]) ? "" : names[i]);
		return labels;
	}

	// A group that shows up to ten objects of one sprite.
	private static ObjectsContaner Group(string name, Transform parent, float x, float y, string sprite)
	{
		var group = Obj(name, parent, x, y).AddComponent<ObjectsContaner>();
		group.Objects = new GameObject[10];
		for (int i = 0; i < 10; i++)
			group.Objects[i] = Sprite(sprite, group.transform, i % 5 * 30, i / 5 * -30, sprite).gameObject;
		return group;
	}

	private static UISpriteAnimation Animation(string name, Transform parent, float x, float y)
	{
		// Every animation shows the Sparkle sprite, whatever its name.
		return Sprite(name, parent, x, y, "Sparkle").gameObject.AddComponent<UISpriteAnimation>();
	}

	// The start animations, hidden until an example shows them.
	private static UISpriteAnimation[] Animations(Transform parent)
	{
		// Two sparkles at (-300, 250) and (300, 250).
		var animations = new[] { Animation("Sparkle1", parent, -300, 250), Animation("Sparkle2", parent, 300, 250) };
		foreach (var animation in animations)
			animation.gameObject.SetActive(false);
		return animations;
	}

	private static T Tween<T>(GameObject o, float duration) where T : UITweener, new()
	{
		var tween = o.AddComponent<T>();
		tween.duration = duration;
		// Added disabled so nothing moves when the root turns on; a game has to play the tween.
		tween.enabled = false;
		return tween;
	}

	// A TweenTransform from where the object stands to a mark at (x, y).
	private static TweenTransform Move(GameObject o, float x, float y, float duration)
	{
		var tween = Tween<TweenTransform>(o, duration);
		var place = o.transform.localPosition;
		// The marks are new empty objects beside o, under the same parent. TweenTransform reads
		// their world positions on every sample, and From keeps o's place at build time.
		tween.from = Obj(o.name + "From", o.transform.parent, place.x, place.y).transform;
		tween.to = Obj(o.name + "To", o.transform.parent, x, y).transform;
		return tween;
	}
}
