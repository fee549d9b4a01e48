// The runner's scene code for menu_scene: the objects the menu scripts look up, with their scripts
// and fields set as the scene sets them on the phone. Art is a blank placeholder.
using UnityEngine;

public static partial class Scenes
{
	static GameObject Obj(string name, float x, float y, float z = 0, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		go.SetActive(active);
		return go;
	}

	static GameObject Art(string name, float x, float y, float z = 0, GameObject parent = null, bool active = true)
	{
		GameObject go = Obj(name, x, y, z, parent, active);
		// Unity's Renderer is abstract and cannot be added this way; only this stub lets a bare
		// Renderer be added.
		go.AddComponent<Renderer>();
		return go;
	}

	static GameObject Button(string name, float w, float h, float x, float y, float z = 0, GameObject parent = null, bool active = true)
	{
		GameObject go = Art(name, x, y, z, parent, active);
		go.AddComponent<Collider>().size = new Vector3(w, h, 0.1f);
		return go;
	}

	static GameObject Text(string name, string text, float x, float y, float z = 0, GameObject parent = null, bool active = true)
	{
		GameObject go = Obj(name, x, y, z, parent, active);
		go.AddComponent<TextMesh>().text = text;
		return go;
	}

	static void Background(bool collider)
	{
		GameObject background = Obj("Background", 0, 0, 10);
		// Unity's Sprite.bounds is read-only, so only this stub lets the scene set a 1 by 1 size
		// directly.
		background.AddComponent<SpriteRenderer>().sprite = new Sprite { bounds = new Bounds { size = new Vector3(1, 1, 0) } };
		background.AddComponent<ScaleBackground>();
		if (collider)
			background.AddComponent<Collider>();
	}

	// The root slides by 12 to show a page: settings hang 12 to its left, the rules 12 to its right.
	public static void Menu()
	{
		GameObject root = Obj("menu", 0, 0);
		TouchScript menu = root.AddComponent<TouchScript>();
		menu.maxKarakter = 10;
		menu.speed = 6;

		menu.Agame = Button("Naturel", 1.5f, 2, -0.9f, 1.2f);
		menu.Sgame = Button("Dejenere", 1.5f, 2, 0.9f, 1.2f);
		menu.Sgame.transform.localScale = new Vector3(1.07f, 1.07f, 1);
		foreach (GameObject item in new[] { menu.Agame, menu.Sgame })
		{
			MenuItemLerp follow = item.AddComponent<MenuItemLerp>();
			follow.speed = 9;
			follow.LerpObject = root;
			follow.vec = item.transform.position;
		}
		menu.Set = Button("Ayarlar", 1.5f, 2, -1.3f, -0.96f, -0.44f);
		menu.Set.AddComponent<AyarlarLerpMaster>().lerpObject = root;
		menu.Bad = Button("Kurallar", 1.5f, 2, 1.18f, -1.53f, -0.7f);
		menu.Bad.AddComponent<KurallarLerpMaster>().lerpObject = root;

		string[] labels = { "You", "Deniz", "Yildo", "Arzu" };
		GameObject[] names = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			names[i] = Text(labels[i], "", 0, -2.8f - 0.55f * i, 0, root);
			names[i].AddComponent<Collider>().size = new Vector3(100, 30, 1);
			names[i].transform.localScale = menu.nameVectorNormal;
			names[i].AddComponent<Names>();
			names[i].AddComponent<keyboardCheck>();
		}
		menu.Name1 = names[0];
		menu.Name2 = names[1];
		menu.Name3 = names[2];
		menu.Name4 = names[3];

		menu.animSpeed = new[] { Button("slow", 1, 0.6f, -13.2f, 1.5f, 0, root), Button("medium", 1, 0.6f, -12, 1.5f, 0, root), Button("fast", 1, 0.6f, -10.8f, 1.5f, 0, root) };
		menu.forceHigherCard = new[] { Button("yes", 1, 0.6f, -12.6f, 0, 0, root), Button("no", 1, 0.6f, -11.4f, 0, 0, root) };
		menu.SFXset = new[] { Button("on1", 1, 0.6f, -12.6f, -1.5f, 0, root), Button("off1", 1, 0.6f, -11.4f, -1.5f, 0, root) };
		menu.TickSet = Button("tick", 1, 1, -12, -3.5f, 0, root);
		foreach (string marker in new[] { "asCard", "fhCard", "SFXCard" })
			Art(marker, -12, 0, 0.5f).AddComponent<SettingsLerp>();

		GameObject rules = Text("kural1", "", 12, 2, 0, root);
		rules.AddComponent<kurallarYazisi>().myText = Text("kural2", "", 12, -0.5f, 0, root);
		menu.TickBad = Button("tick", 1, 1, 12, -3.5f, 0, root);

		Art("title", 0, 3.8f, -1).AddComponent<TitleLerp>();
		Background(false);
	}
}
