// The host's scenes: "Main Screen" and "Game", built from the project's scripts and the prefabs that
// their public fields name, as the engine's scene files would hold them. Art is a blank placeholder:
// an empty object or sprite with its name.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Only binds each name to its builder. A builder runs when Engine.LoadScene is called with
	/// that name, after the previous scene's objects that were not kept are removed.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene("Main Screen", MainScreen);
		Engine.RegisterScene("Game", Game);
	}

	/// <summary>
	/// Runs inside Engine.LoadScene, so each script added here to a live object gets its Awake only
	/// after this method returns. That is why fields set after AddComponent are already in place
	/// when Awake runs.
	/// </summary>
	static void MainScreen()
	{
		Spider_Main_Instantiate menu = new GameObject("Menu").AddComponent<Spider_Main_Instantiate>();
		menu.musicSprite = new GameObject("sound");
		// Spider prefabs are not live, so they appear only once a script instantiates them.
		// Range(0, 4) gives "Spider 0" to "Spider 3".
		menu.Spiders = Enumerable.Range(0, 4).Select(i => With<Spider_Main_Mover>(Engine.Prefab("Spider " + i))).ToArray();
		menu.sound_on = new[] { new Sprite { name = "sound on" }, new Sprite { name = "sound off" } };
		// button_cont is what Program's "credits" and "close" clicks look up, by type, on any
		// active object.
		Place(new GameObject("Credits"), 0f, 2.7f, 1f).AddComponent<button_cont>();
		Game_Screen_Jump loader = new GameObject("Loader").AddComponent<Game_Screen_Jump>();
		loader.background = new GameObject("Loading background");
		loader.text = With<GUIText>(new GameObject("Loading text"));
		loader.progressbar = new GameObject("Loading bar");
		loader.leveltoload = "Game";
		Music(new GameObject("Music"));
		// i = 0 gives a cloud at x 0 with speed -1; i = 1 gives one at x 8 with speed -2.
		for (int i = 0; i < 2; i++)
		{
			GameObject cloud = With<Rigidbody>(Place(new GameObject("Cloud"), 8f * i, 14f, 2f));
			cloud.AddComponent<Clouds_Mover>().speed = -1f - i;
		}
	}

	static void Game()
	{
		// An orthographicSize of 8 shows 16 world units of height centred on y 10, so y 2 to 18.
		// At 480 by 800 pixels that is 9.6 units across, x -4.8 to 4.8.
		Place(new GameObject("Main Camera") { tag = "MainCamera" }, 0f, 10f, -20f).AddComponent<Camera>().orthographicSize = 8f;
		With<Text>(new GameObject("ScoreText") { tag = "ScoreText" });
		// Each wall's box is its width across and 60 high, centred on y 15, so it spans y -15 to
		// 45. A spider's default 1 by 1 box overlaps the right outer wall (x 3.6, width 0.4) once
		// its x passes 3.6 - 0.7 = 2.9.
		Wall("Walls", -3.6f, 0.4f);
		Wall("Walls", 3.6f, 0.4f);
		Wall("Center_Wall", 0f, 0.1f);
		Wall("Inner_Walls", -2.7f, 0.1f);
		Wall("Inner_Walls", 2.7f, 0.1f);
		With<web_disappear>(Place(new GameObject("Web"), 0f, 17f, -9f));

		BG_Controller background = new GameObject("Background").AddComponent<BG_Controller>();
		background.Normal_Mountains = Engine.Prefab("Normal Mountains");
		background.Night_Mountains = Engine.Prefab("Night Mountains");
		background.Summer_Mountains = Engine.Prefab("Summer Mountains");
		background.Yellow_Mountains = Engine.Prefab("Yellow Mountains");
		background.Green_Mountains = Engine.Prefab("Green Mountains");
		// Fifteen prefabs, "Scenery 0" to "Scenery 14".
		background.sprites = Enumerable.Range(0, 15).Select(i => Engine.Prefab("Scenery " + i)).ToArray();
		background.Music = Music(Engine.Prefab("Music"));
		// The tag is set on the prefab itself, and Engine copies tags, so every copy of this music
		// carries it too.
		background.Music.tag = "BGMUZIC";
		background.Spider = Spiders();

		Game_Controller controller = new GameObject("Game_Controller").AddComponent<Game_Controller>();
		// Obstacle receives each index from 0 to 80. Since 81 = 5 × 15 + 6, kinds 0 to 5 get six
		// prefabs each and kinds 6 to 14 get five each.
		controller.lasers = Enumerable.Range(0, 81).Select(Obstacle).ToArray();
	}

	/// <summary>
	/// The three spiders share the prefabs that dest_spidey makes.
	/// </summary>
	static GameObject[] Spiders()
	{
		// Each of these prefabs is made once and given to all three spiders. They are not parts of
		// a spider, so Engine.Clone leaves these references pointing at the same prefabs in every
		// copy.
		GameObject hand = With<DoYouBelieveInDestroyAtFirstTouch>(Engine.Prefab("Hand"));
		GameObject trees = With<Trees_Front_Mover>(With<Rigidbody>(Engine.Prefab("Trees")));
		GameObject ribbon = With<ribbon_mover>(Engine.Prefab("Ribbon"));
		GameObject explosion = Engine.Prefab("Explosion");
		GameObject blast = Music(Engine.Prefab("Laser blast"));
		GameObject ads = With<AdsScript>(Engine.Prefab("Ads"));
		ads.tag = "Ads";
		GameObject[] gameOver = Enumerable.Range(0, 2).Select(GameOverPanel).ToArray();
		GameObject[] screens = Enumerable.Range(0, 4).Select(i => Engine.Prefab("Screen " + i)).ToArray();
		// Program's "restart" and "home" clicks find a LoadLevel by these names among active live
		// objects. Only copies made by Instantiate can be pressed, never these prefabs.
		GameObject[] restart = Enumerable.Range(0, 4).Select(i => With<LoadLevel>(Place(Engine.Prefab("Restart"), -2f, 4.5f, -12f))).ToArray();
		GameObject[] home = Enumerable.Range(0, 4).Select(i => With<LoadLevel>(Place(Engine.Prefab("Home"), 2f, 4.5f, -12f))).ToArray();
		return Enumerable.Range(0, 3).Select(i =>
		{
			GameObject spider = Place(Engine.Prefab("Spider " + i), 0f, 15.3f, -10f);
			spider.AddComponent<Collider>();
			// The Animator is part of the spider, so in a copy, anim points at the copy's own
			// Animator.
			dest_spidey script = spider.AddComponent<dest_spidey>();
			script.anim = spider.AddComponent<Animator>();
			script.hand = hand;
			script.TandR = trees;
			script.ribbon = ribbon;
			script.blazt = explosion;
			script.laserblast = blast;
			script.Ads = ads;
			script.GameOver = gameOver;
			script.Screens = screens;
			script.Restart = restart;
			script.Home = home;
			return spider;
		}).ToArray();
	}

	/// <summary>
	/// theme is 0 or 1 here, picking "Game over 0" or "Game over 1".
	/// </summary>
	static GameObject GameOverPanel(int theme)
	{
		GameObject panel = Place(Engine.Prefab("Game over " + theme), 0f, 8f, -12f);
		panel.AddComponent<Button_Activate>().Music = Music(Engine.Prefab("Game over music"));
		InstantiateScoreAndBest texts = panel.AddComponent<InstantiateScoreAndBest>();
		texts.a = Engine.Prefab("Score");
		// Label adds a Text to the same prefab and returns it, so the script and its text sit on
		// one object.
		texts.a.AddComponent<ScoreOnScreen>().currentScore = Label(texts.a, "Score");
		texts.b = Engine.Prefab("Best");
		texts.b.AddComponent<BestScoreonScreen>().bestScore = Label(texts.b, "Best");
		panel.AddComponent<Restart_Script>();
		return panel;
	}

	/// <summary>
	/// Lasers[i] is obstacle kind i % 15. Each is made of the obstacle scripts: a main object that rises
	/// and reopens spawning past y 10 (or InitiateNextLaser does), with its moving parts. What can hit
	/// carries a Collider tagged Laser and a Rigidbody.
	/// </summary>
	static GameObject Obstacle(int index)
	{
		// Every obstacle root gets DestroyOnGameOver; the switch then adds the scripts for its
		// kind.
		GameObject root = With<DestroyOnGameOver>(Engine.Prefab("Laser " + index));
		switch (index % 15)
		{
		case 0:
			root.AddComponent<Side2Wall_Main>();
			Part<Side2Wall_one>(root);
			Part<Side2Wall__two>(root);
			break;
		case 1:
			root.AddComponent<Side_Moving_Lazers>();
			Part<Two_Side_Lazers_Nside>(root);
			Part<Two_Side_Lasers_Pside>(root);
			break;
		case 2:
			root.AddComponent<Three_Blink_lazers>();
			Part<Blink_One>(root);
			Part<Blink_Three>(root);
			Part<Blink_Five>(root);
			break;
		case 3:
			root.AddComponent<RedLaserBlink>();
			Next(root);
			Part<Blink_Two>(root);
			Part<Blink_Four>(root);
			Part<Blink_Six>(root);
			break;
		case 4:
			root.AddComponent<Four_Paralell>();
			// Four_Lazer_One is a child of Four_Paralell_Outside_One, which is itself a child of
			// root, and both levels can hit.
			Part<Four_Lazer_One>(Part<Four_Paralell_Outside_One>(root));
			Part<Four_Lazer_Two>(Part<Four_Paralell_Outside_Two>(root));
			break;
		case 5:
			root.AddComponent<One_Side_Laser>();
			// Place runs after SetParent, so this world position is stored as an offset of -1.5 in
			// x from the root prefab at the origin. Copies keep that offset.
			Place(Hit(Child(root, "Beam")), -1.5f, 0f, 0f);
			break;
		case 6:
			root.AddComponent<Paralell_Cross>();
			Part<Paracross_Nside>(root);
			Part<Paracross_Pside>(root);
			Part<Double_Paralell_Cross_Nside>(root);
			Part<Double_Paralell_Cross_Pside>(root);
			break;
		case 7:
			root.AddComponent<parallel_lazer>();
			Part<Paralell_Laser_Nside>(root);
			Part<Paralell_Laser_Pside>(root);
			break;
		case 8:
			root.AddComponent<Paralell_Main_Script>();
			Next(root);
			Part<Double_Lazer_One>(root);
			Part<Double_Lazer_Two>(root);
			break;
		case 9:
			root.AddComponent<Movement>();
			Next(root);
			Part<Yellow_Cross_Nside>(root);
			Part<Yellow_Cross_Pside>(root);
			break;
		case 10:
			// In kinds 10 to 14 the root itself is tagged Laser and can hit.
			Hit(Next(With<Laser_Mover_New>(root)));
			break;
		case 11:
			Hit(Next(With<NtoZ>(root)));
			break;
		case 12:
			Hit(Next(With<Cross_Nside_Rotate>(root)));
			break;
		case 13:
			Part<DTL_Pside>(Hit(Next(With<DTL_Nside>(root))));
			break;
		case 14:
			Part<W2W_Two>(Hit(Next(With<W2W_One>(root))));
			break;
		}
		return root;
	}

	static GameObject Next(GameObject main) => With<InitiateNextLaser>(main);

	/// <summary>
	/// The child prefab is named after T; for example, Part&lt;Blink_One&gt; makes "Blink_One". It
	/// returns the child rather than the script, so calls can nest.
	/// </summary>
	static GameObject Part<T>(GameObject parent) where T : MonoBehaviour, new()
	{
		return With<T>(Hit(Child(parent, typeof(T).Name)));
	}

	static GameObject Hit(GameObject laser)
	{
		laser.tag = "Laser";
		// A spider's 1 by 1 box and this 1.2 by 0.3 box overlap when their centres are less than
		// 1.1 apart in x and 0.65 in y. The Rigidbody added next lets Engine raise triggers
		// between them.
		laser.AddComponent<Collider>().size = new Vector2(1.2f, 0.3f);
		return With<Rigidbody>(laser);
	}

	static GameObject Child(GameObject parent, string name)
	{
		// A prefab is not live, so the child becomes live only when a copy of its root is
		// instantiated.
		GameObject child = Engine.Prefab(name);
		child.transform.SetParent(parent.transform);
		return child;
	}

	static void Wall(string tag, float x, float width)
	{
		// The name doubles as the tag, so both outer walls share "Walls" and both inner ones share
		// "Inner_Walls".
		GameObject wall = Place(new GameObject(tag) { tag = tag }, x, 15f, -10f);
		wall.AddComponent<Collider>().size = new Vector2(width, 60f);
	}

	static Text Label(GameObject owner, string text)
	{
		Text label = owner.AddComponent<Text>();
		label.text = text;
		return label;
	}

	static GameObject Music(GameObject music)
	{
		// The AudioSource is what gives Program's show its playing or paused flag for this object.
		return With<Amusicscript>(With<AudioSource>(music));
	}

	/// <summary>
	/// Returns the object rather than the new component, so calls chain as in
	/// With&lt;A&gt;(With&lt;B&gt;(o)). On a live object, AddComponent also wakes the component.
	/// </summary>
	static GameObject With<T>(GameObject owner) where T : Component, new()
	{
		owner.AddComponent<T>();
		return owner;
	}

	/// <summary>
	/// Sets the world position; for an object with a parent, the offset from that parent is what
	/// gets stored.
	/// </summary>
	static GameObject Place(GameObject o, float x, float y, float z)
	{
		o.transform.position = new Vector3(x, y, z);
		return o;
	}
}
