// The game's scenes, built in code as the engine would load them from its scene files (which are
// not written here): pictures and sounds are blank objects. Each script's public GameObject fields
// are wired to the object of the same name; a field named as its own object without the
// underscore (MusicOffButton on MusicOff_Button) is that object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	private static readonly List<GameObject> built = new List<GameObject>();

	public static void Register()
	{
		Host.AddScene("0000", () => Build(() => Obj("Main Camera", null, typeof(Camera), typeof(主選單關卡判斷), typeof(NewBehaviourScript))));
		Host.AddScene("0001", () => Build(() => Menu(typeof(MenuController), () =>
		{
			for (int level = 1; level <= 10; level++)
			{
				Slot(level <= 5 ? -1.5f : 1.5f, 3f - 1.5f * ((level - 1) % 5), level.ToString("000"), level == 1);
			}
		})));
		var pages = new[] { typeof(Menu0002), typeof(Menu0003), typeof(Menu0004), typeof(Menu0005), typeof(Menu0006) };
		foreach (var script in pages)
		{
			Host.AddScene(script.Name.Substring(4), () => Build(() => Menu(script, () =>
			{
				for (int slot = 1; slot <= 5; slot++)
				{
					var number = slot.ToString("000");
					foreach (var picture in new[] { "Cat", "CatNo", "Star0", "Star1", "Star2", "Star3" })
					{
						Obj("Menu_" + picture + "_" + number).active = picture == "CatNo" || picture == "Star0";
					}
					Slot(0f, 3f - 1.5f * (slot - 1), number, false);
				}
				Button("Menu_UP", -1.5f, -4.5f);
				Button("Menu_Next", 1.5f, -4.5f);
			})));
		}
		for (int level = 1; level <= 29; level++)
		{
			var number = level;
			Host.AddScene(level.ToString("000"), () => Build(() => Level(number)));
		}
	}

	// The scene's own scripts sit on the camera, which stays active: 背景音開關判斷 hides Sound_Game,
	// and the controllers show Exit, so neither could sit on the object it switches.
	private static void Level(int level)
	{
		var camera = Obj("Main Camera", null, typeof(Camera), typeof(GameController), typeof(GuiController), typeof(背景音開關判斷));
		var game = camera.GetComponent<GameController>();
		game.numberOfTiles = 6;
		game.startTime = 60;
		game.Camera_y = -1f;
		game.Camera_z = -10f;
		game.Pic_z = 1f;
		game.tileObjects = "a_1 b_1 c_1 a_2 b_2 c_2".Split(' ').Select(Tile).ToArray();
		var keys = "Lv" + level.ToString("00") + "Store";
		game.Lv00Store0 = keys + 0;
		game.Lv00Store1 = camera.GetComponent<GuiController>().Lv00Store1 = keys + 1;
		game.Lv00Store2 = camera.GetComponent<GuiController>().Lv00Store2 = keys + 2;
		game.Lv00Store3 = "Lv" + (level + 1).ToString("00") + "Store3";
		Obj("Pic");
		Obj("Sound_Game");
		foreach (var name in new[] { "Over_Level", "Over_Pic", "Clearance", "Level", "Star001", "Star002", "Star003" })
		{
			Obj(name).active = false;
		}
		Panel(("GameOn_Button", typeof(GameOn_Button)), ("Menu_Button", typeof(Menu_Button)), ("MusicOn_Button", typeof(MusicOn_Button)), ("MusicOff_Button", typeof(MusicOff_Button)));
	}

	private static void Menu(Type controller, Action buttons)
	{
		Obj("Main Camera", null, typeof(Camera), controller, typeof(MenuGuiController), typeof(背景音開關判斷));
		Obj("Sound_Game");
		buttons();
		Panel(("Exit_Button", typeof(Exit_Button)), ("GameOn_Button", typeof(GameOn_Button)), ("MusicOn_Button", typeof(MenuMusicOn_Button)), ("MusicOff_Button", typeof(MenuMusicOff_Button)));
	}

	// A level's Start and StartNo buttons at one spot. A slot shows as locked until its script says
	// otherwise.
	private static void Slot(float x, float y, string number, bool open)
	{
		Button("Menu_Start_" + number, x, y).active = open;
		Button("Menu_StartNo_" + number, x, y).active = !open;
	}

	private static GameObject Button(string name, float x, float y)
	{
		var button = Obj(name, null, typeof(BoxCollider));
		button.transform.position = new Vector3(x, y, 0f);
		return button;
	}

	// The pause or exit panel: Exit, hidden at load, holding the buttons and Exit_Pic.
	private static void Panel(params (string name, Type script)[] buttons)
	{
		var exit = Obj("Exit");
		exit.active = false;
		var all = buttons.Concat(new[] { ("SoundOn_Button", typeof(SoundOn_Button)), ("SoundOff_Button", typeof(SoundOff_Button)), ("XX_Button", typeof(XX_Button)), ("Exit_Pic", (Type)null) });
		foreach (var (name, script) in all)
		{
			Obj(name, exit, script == null ? new Type[0] : new[] { script });
		}
	}

	private static GameObject Tile(string name)
	{
		var tile = Host.Template(name);
		tile.AddComponent<Animation>();
		tile.AddComponent<BoxCollider>();
		return tile;
	}

	private static GameObject Obj(string name, GameObject parent = null, params Type[] components)
	{
		var o = new GameObject(name);
		o.transform.parent = parent?.transform;
		foreach (var type in components)
		{
			o.AddComponent(type);
		}
		built.Add(o);
		return o;
	}

	private static void Build(Action scene)
	{
		built.Clear();
		scene();
		var templates = new[] { "Sound_Button", "Sound_Flop", "Sound_FlopSuccess", "Sound_Failure", "Sound_Clearance" }.Select(name =>
		{
			var sound = Host.Template(name);
			sound.AddComponent<DestroyMe>().DestroyTime = 1;
			return sound;
		});
		var named = built.Concat(templates).GroupBy(o => o.name).ToDictionary(g => g.Key, g => g.First());
		foreach (var o in built)
		{
			foreach (var script in o.GetComponents<MonoBehaviour>())
			{
				foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.FieldType == typeof(GameObject)))
				{
					field.SetValue(script, field.Name == o.name.Replace("_", "") ? o : named.GetValueOrDefault(field.Name));
				}
			}
		}
	}
}
