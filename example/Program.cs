// The Unity player's part: builds the scene, then runs frames and input lines.
using System;
using UnityEngine;

public static class Program
{
	static GameObject Add(string name, GameObject parent = null, bool shown = true) => new(name) { activeSelf = shown, transform = { parent = parent?.transform } };

	/// <summary>
	/// Attaches a component, creating a new T when none is passed, so a script whose fields are
	/// already filled in can be attached too; it is returned so that calls can nest inside
	/// initializers.
	/// </summary>
	static T Add<T>(GameObject target, T script = null) where T : Component, new()
	{
		// parts[0] is always the Transform, so added components come after it, and GetComponent
		// returns the first one of a type.
		target.parts.Add(script ??= new T());
		// Must be set for the component's transform property to work, because that property reads
		// gameObject.transform.
		script.gameObject = target;
		return script;
	}

	public static void Build()
	{
		// Clears objects and routines so that each call, one per test, starts from an empty scene.
		Engine.Reset();
		var cam = Add<Camera>(Add("Camera"));
		Add<tk2dCamera>(cam.gameObject);
		var soundObject = Add("Sound");
		// PlayClipImmediatley indexes clips by ClipName, so this order must match the enum: click
		// is 0 and firedBoss is 1.
		var sound = Add(soundObject, new SoundController
		{
			effectsSource = Add<AudioSource>(soundObject), musicSource = Add<AudioSource>(soundObject),
			clips = [new() { name = "click" }, new() { name = "firedBoss" }], menuMusic = new() { name = "menu music" }
		});
		var menu = Add("Menu");
		// GameLayer and GameOver start inactive, so Load sends them no OnEnable and
		// GameObject.Find cannot reach their children until they are shown.
		var layer = Add("GameLayer", null, false);
		var over = Add("GameOver", null, false);

		var walk = Add<Animation>(Add("Boss", layer));
		// When a clip reaches its length, the stub stops it and sends its end event by SendMessage
		// to every script on Boss, and that object also carries BossAnimation.
		walk.AddClip("BossWalk1", 4, "WalkAnimationOneFinished");
		walk.AddClip("BossWalk2", 4, "WalkAnimationTwoFinished");
		var bobble = Add<Animation>(Add("BossBobble", walk.gameObject));
		// With no end event, each time this clip passes 0.5 s its time wraps, so it loops.
		bobble.AddClip("WalkBobble", 0.5f);
		var girl = Add("Girl", layer);
		var tasks = Add("Tasks", layer);
		var buttons = Add("TaskButtons", tasks);
		var follower = Add("BrushFollower", layer);
		var brush = Add("Brush", follower, false);
		Add<tk2dSprite>(brush);
		Add(brush, new BoxCollider { size = new Vector3(10, 10) });
		var taskHandler = Add(tasks, new TaskHandler { TaskPanel = Add("TaskPanel", tasks, false), TaskButtons = buttons, brushHandler = Add(follower, new BrushHandler { cam = cam, BrushObject = brush }) });
		// Creates buttons Task1, Task2, Task5, Task6 and Task7, each passing its number to
		// TaskHandler.OpenTaskPanel.
		foreach (var type in new[] { 1, 2, 5, 6, 7 }) Add(Add("Task" + type, buttons), new TaskButton { taskHandler = taskHandler, taskType = type });
		var result = Add("ResultText", over);
		var boss = Add(walk.gameObject, new BossAnimation
		{
			soundControl = sound, GameLayer = layer, GameOver = over, WalkAnimation = walk, BobbleAnimation = bobble, taskHandler = taskHandler,
			MainBoss = Add("MainBoss", walk.gameObject), FiredBoss = Add("FiredBoss", walk.gameObject, false),
			lookObject = Add("BossLook", layer, false), alertObject = Add("BossAlert", layer, false),
			GirlAnim = Add(girl, new GirlAnimation { RelaxedGirl = Add("RelaxedGirl", girl), WorkingGirl = Add("WorkingGirl", girl, false), FiredGirl = Add("FiredGirl", girl, false) }),
			pointControl = Add(result, new PointsController { resultText = Add<tk2dTextMesh>(result) })
		});
		Add(Add("Play", menu), new PlayButton { GameLayer = layer, bossAnim = boss });
		// Uses the same class as Play, but restartGame makes it call RestartGame instead of
		// BeginWalk.
		Add(Add("Restart", over), new PlayButton { GameLayer = layer, bossAnim = boss, restartGame = true });

		var moreObject = Add("MoreGames", null, false);
		var scroll = Add<tk2dUIScrollableArea>(Add("Scroll", moreObject));
		// The row template sits under an inactive Prefabs object, so Find cannot reach it and it
		// gets no Update.
		var row = Add("Row", Add("Prefabs", null, false));
		var more = Add(moreObject, new moreGamesScript
		{
			packageName = "com.example.boss", prevScreen = menu, scroll = scroll, content = scroll.contentContainer = Add("Content", scroll.gameObject),
			header = Add<tk2dTiledSprite>(Add("Header", moreObject)), footer = Add<tk2dTiledSprite>(Add("Footer", moreObject)), bg = Add<tk2dTiledSprite>(Add("Background", moreObject)),
			button = Add(row, new moreGamesButScript
			{
				titleText = Add<tk2dTextMesh>(Add("RowTitle", row)), descriptionText = Add<tk2dTextMesh>(Add("RowDescription", row)),
				background = Add<tk2dSprite>(Add("RowBackground", row)), icon = Add<Renderer>(Add("RowIcon", row))
			})
		});
		var close = Add("Close", null, false);
		Add(close, new CloseButton { soundControl = sound, closeObject = close, moreGamesScript = more });
		Add(Add("MoreGamesButton", menu), new MoreGamesButton { moreGames = more, closeButton = close });

		var ad = Add("Interstitial");
		Add(Add("CloseInterstitial", ad), new CloseInterstitialButton { IntersitialAd = Add<DynamicAds>(ad), FadeLayer = Add("FadeLayer", null, false) });
		// Must run after everything is built: it sends Awake to all objects, then OnEnable to the
		// active ones only.
		Engine.Load();
	}

	public static void Do(string line)
	{
		var word = line.Split(' ');
		// The last word names the target; "wait 2" looks up an object named "2" and gets null, and
		// so does any name that is inactive.
		var named = GameObject.Find(word[^1]);
		// The stub's SendMessage walks up the base types, so the private OnMouseUp in
		// AVButtonScript is found for every button subclass.
		if (word[0] == "tap") named?.SendMessage("OnMouseUp");
		if (word[0] == "mouse") Input.mousePosition = new Vector3(float.Parse(word[1]), float.Parse(word[2]));
		// Runs N × 20 ticks of 0.05 s each, so "wait 1" gives 20 Update passes and moves game time
		// on by 1 s.
		for (var frame = 0; word[0] == "wait" && frame < float.Parse(word[1]) * 20; frame++) Engine.Tick(0.05f);
		// Prints the name, the world and local positions, and the sprite name, or nothing in its
		// place if there is no tk2dSprite.
		if (word[0] == "look" && named != null) Console.WriteLine($"{named.name} {named.transform.position} {named.transform.localPosition} {named.GetComponent<tk2dSprite>()?.spriteName}");
	}

	public static void Main()
	{
		Build();
		while (Console.ReadLine() is string line) Do(line);
	}
}
