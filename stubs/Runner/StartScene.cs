// The runner's scene code for start_scene, the card table: every object the game scripts look up,
// with their scripts and fields set as the scene sets them on the phone. Art is a blank placeholder.
using UnityEngine;

public static partial class Scenes
{
	static GameObject[] Row(string field, int count, float x, float y, float dx, float dy, GameObject parent, bool active = true, bool text = true)
	{
		GameObject[] row = new GameObject[count];
		for (int i = 0; i < count; i++)
			row[i] = text ? Text(field + i, "", x + dx * i, y + dy * i, -0.1f, parent, active) : Art(field + i, x + dx * i, y + dy * i, -0.1f, parent, active);
		return row;
	}

	static GameObject Trigger(string name, float x, float y, float w, float h)
	{
		GameObject go = Obj(name, x, y, 0, null, true);
		Collider c = go.AddComponent<Collider>();
		c.size = new Vector3(w, h, 40);
		c.isTrigger = true;
		return go;
	}

	public static void Start()
	{
		AudioClip cardFX = new AudioClip { name = "cardFX" };
		Background(true);

		GameObject[] labels = new GameObject[4];
		float[,] seats = { { 0, -4.3f }, { 2.2f, 2.4f }, { 0, 4.3f }, { -2.2f, 2.4f } };
		string[] names = { "You", "Deniz", "Yildo", "Arzu" };
		GameObject[] handText = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			labels[i] = Text(names[i], "", seats[i, 0], seats[i, 1]);
			labels[i].AddComponent<Names>();
			handText[i] = Text("handText" + i, "", seats[i, 0] + (i == 0 || i == 2 ? 1.5f : 0), seats[i, 1] - (i == 0 || i == 2 ? 0 : 0.5f));
			if (i % 2 == 1)
			{
				labels[i].AddComponent<KozBehaviour>();
				handText[i].AddComponent<KozBehaviour>();
			}
		}
		rotate turn = Art("turn", -1.3f, -4.3f).AddComponent<rotate>();
		turn.speed = 5;
		turn.wait = 1;

		GameObject kozG = Art("kozG", 0, 0, -1.5f, null, false);
		KozGlerp kozLerp = kozG.AddComponent<KozGlerp>();
		kozLerp.NamesGUI = labels;
		kozLerp.speed = 3;
		GameObject pauseButton = Button("pause", 0.5f, 0.5f, 2.4f, 4.6f, -1, null, false);

		GameObject motherboard = Art("motherboard", 0, 0, -6, null, false);
		GameObject elciObject = Button("elci", 0.6f, 0.6f, -2.3f, -4.4f, -1, null, false);
		elciScript elci = elciObject.AddComponent<elciScript>();
		elci.motherboard = motherboard;
		elci.kupalarBoard = Art("kupalarBoard", 0, 0, -0.1f, motherboard, false);
		elci.kupalarKart = Row("kupalarKart", 13, -2.4f, 0, 0.4f, 0, elci.kupalarBoard, true, false);
		elci.erkeklerBoard = Art("erkeklerBoard", 0, 0, -0.1f, motherboard, false);
		elci.erkeklerKart = Row("erkeklerKart", 8, -2.1f, 0, 0.6f, 0, elci.erkeklerBoard, true, false);
		elci.kizlarBoard = Art("kizlarBoard", 0, 0, -0.1f, motherboard, false);
		elci.kizlarKart = Row("kizlarKart", 4, -1.2f, 0, 0.8f, 0, elci.kizlarBoard, true, false);

		// Holds the four spots where trick cards lie, 0.75 round its centre, and none of the hands.
		GameObject tableObject = Trigger("Table", 0, 0.5f, 2.2f, 2.2f);
		tableObject.SetActive(false);
		Table table = tableObject.AddComponent<Table>();
		table.handText = handText;
		table.kozlar = Row("kozlar", 10, 0, 0, 0, 0, kozG, false, false);
		table.pauseButton = pauseButton;
		table.kozG = kozG;
		table.elci = elciObject;

		for (int suit = 1; suit <= 4; suit++)
			for (int rank = 2; rank <= 14; rank++)
			{
				GameObject cardObject = Button((suit * 100 + rank).ToString(), 0.5f, 0.7f, 0, 7, 0);
				cardObject.AddComponent<AudioSource>();
				// This stub's Rigidbody only lets the card take part in trigger messages; Unity's
				// would also apply gravity by default.
				cardObject.AddComponent<Rigidbody>();
				Card card = cardObject.AddComponent<Card>();
				card.cardFX = cardFX;
				card.tableController = tableObject;
			}

		GameObject naturel = Button("kozBlank", 4, 2.4f, 0, 0.5f, -2, null, false);
		naturel.tag = "board";
		naturel.AddComponent<Rigidbody>();
		KozScript kozScript = naturel.AddComponent<KozScript>();
		kozScript.speed = 4;
		for (int i = 0; i < 4; i++)
			kozScript.kozlar[i] = Button(((i + 1) * 10).ToString(), 0.8f, 1.2f, -1.5f + i, 0, -0.1f, naturel);

		GameObject dejenere = Button("blank", 4.4f, 3, 0, 0.5f, -2, null, false);
		dejenere.tag = "board";
		dejenere.AddComponent<Rigidbody>();
		ElTablosu elTablosu = dejenere.AddComponent<ElTablosu>();
		elTablosu.speed = 4;
		elTablosu.pauseButton = pauseButton;
		for (int i = 0; i < 10; i++)
		{
			elTablosu.numberPool[i] = Button(i.ToString(), 0.7f, 1, -1.6f + 0.8f * (i % 5), i < 5 ? 0.6f : -0.6f, -0.1f, dejenere);
			elTablosu.numberPool[i].AddComponent<AlphaElAlma>();
		}

		GameObject board = Button("skorTablosu", 5.6f, 10, 0, 0, -5, null, false);
		skorTablosu scores = board.AddComponent<skorTablosu>();
		scores.gameType = Text("gameType", "", -1.5f, 4.7f, -0.1f, board);
		scores.game = Text("game", "", 1.5f, 4.7f, -0.1f, board);
		scores.winText = Text("winText", "", 0, -3.9f, -0.1f, board);
		scores.cont = Button("continue", 1.2f, 0.6f, -1, -4.5f, -0.2f, board);
		GameObject quit = Button("quit", 1.2f, 0.6f, 1, -4.5f, -0.2f, board);
		for (int i = 0; i < 4; i++)
		{
			float x = -1.8f + 1.2f * i;
			scores.scoreTexts[i] = Text("scoreTexts" + i, "", x, 4.3f, -0.1f, board);
			scores.Signs[i] = Art("Signs" + i, x, 4, -0.1f, board);
			scores.King[i] = Art("King" + i, x, 4, -0.1f, board, false);
			for (int h = 0; h < 2; h++)
				scores.kozSignsAlt[i * 2 + h] = Art("kozSignsAlt" + (i * 2 + h), x - 0.3f + 0.2f * h, 3.7f, -0.1f, board, false);
			for (int h = 0; h < 3; h++)
				scores.cezaSignsAlt[i * 3 + h] = Art("cezaSignsAlt" + (i * 3 + h), x + 0.1f + 0.2f * h, 3.7f, -0.1f, board, false);
			for (int k = 0; k < 12; k++)
				scores.cezaPuanlarAlt[i * 12 + k] = Text("cezaPuanlarAlt" + (i * 12 + k), "", x, 3.3f - 0.27f * k, -0.1f, board);
			for (int k = 0; k < 8; k++)
				scores.kozPuanlarAlt[i * 8 + k] = Text("kozPuanlarAlt" + (i * 8 + k), "", x, 0 - 0.27f * k, -0.1f, board);
			scores.cezaPuanlarToplam[i] = Text("cezaPuanlarToplam" + i, "", x, -2.5f, -0.1f, board);
			scores.kozPuanlarToplam[i] = Text("kozPuanlarToplam" + i, "", x, -2.9f, -0.1f, board);
			scores.genelToplam[i] = Text("genelToplam" + i, "", x, -3.3f, -0.1f, board);
		}

		GameObject warning = Button("Warning", 4, 3, 0, 0, -8, null, false);
		warning.AddComponent<WarningScript>().yazi = Text("yazi", "", 0, 0.5f, -0.1f, warning);
		PauseControls pause = Obj("PauseControls", 0, 0).AddComponent<PauseControls>();
		pause.Warning = warning;
		pause.pauseButton = pauseButton;
		pause.skorTablosu = board;
		pause.quitButton = quit;
		pause.continueButton = scores.cont;
		pause.oyundanCikButton = Button("OyundanCik", 1.4f, 0.6f, -0.9f, -1, -0.1f, warning);
		pause.vazgecButton = Button("Vazgec", 1.4f, 0.6f, 0.9f, -1, -0.1f, warning);
		pause.lagTime = 0.3f;

		Boundary boundary = Trigger("Boundary", 0, 1, 16, 18).AddComponent<Boundary>();
		boundary.table = tableObject;
		boundary.skorTablosu = board;
		boundary.pauseButton = pauseButton;
		boundary.elci = elciObject;

		GameObject gameObject = Obj("Game", 0, 0);
		gameObject.AddComponent<AudioSource>();
		Game game = gameObject.AddComponent<Game>();
		boundary.game = gameObject;
		game.cardFX = cardFX;
		game.handText = handText;
		game.table = tableObject;
		game.NaturelBoard = naturel;
		game.DejenereBoard = dejenere;
		game.pauseButton = pauseButton;
	}
}
