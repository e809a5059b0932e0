using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>
	/// The ghosts' names as the board spells them, a word a letter: CheckGender compares them in this
	/// form and the name answer splits them into WhatToSay.
	/// </summary>
	public static readonly string[] GhostNameList =
	{
		"S A R A", "E M I L Y", "A M E L I A", "M A X", "J O H N", "P E T E R", "T O M", "M I C H A E L",
		"D A V I D", "J A M E S", "R O B E R T", "W I L L I A M", "G E O R G E", "H E N R Y", "E D W A R D",
		"T H O M A S", "C H A R L E S", "J O S E P H", "D A N I E L", "M A R K", "P A U L", "S T E V E N",
		"A N D R E W", "F R A N K", "W A L T E R", "A R T H U R", "A L B E R T", "H A R R Y", "L E O", "O S C A R"
	};

	/// <summary>Where the ghosts come from, spelled the same way.</summary>
	public static readonly string[] GhostLocationList =
	{
		"P O L A N D", "E N G L A N D", "F R A N C E", "G E R M A N Y", "I R E L A N D", "S W E D E N", "N O R W A Y",
		"R U S S I A", "I T A L Y", "S P A I N", "T E X A S", "O H I O", "M A I N E", "B O S T O N"
	};

	/// <summary>
	/// The spirit board in the living room, a few steps ahead of where the player starts: the board
	/// (Ouija) with its planchette, texts, sounds and music, the seat (PlayerSitDown) with its trigger
	/// and the three isInfront zones that say from which side the player comes, the controller
	/// keyboard (XboxControls), the picker of prepared questions (SwitchQuestions) with the notes
	/// that add to it (PickQuestion), the score texts and the saved high score.
	/// </summary>
	static partial void Board()
	{
		// The player's scripts that the seat and the board use (other parts add them too, so On),
		// with their links to the player; the achievements sit on the player as its scripts look
		// them up there.
		GameObject player = Player;
		On<FirstPersonController>(player);
		On<ifPressed>(player);
		On<GetSteamAchiev1>(player);
		On<Crouching>(player).Player = player;
		On<CameraMove>(View.gameObject).Player = player;

		// The board on the table, 3 m ahead; the planchette and its target are on its face.
		Ouija ouija = Add<Ouija>("Ouija");
		ouija.transform.position = new Vector3(0f, 0.8f, 3f);
		ouija.Pendle = Obj("Pendle", ouija.transform).transform;
		ouija.moveth = Obj("moveth", ouija.transform).transform;
		ouija.WhatToSay = Enumerable.Repeat("", 50).ToArray();
		ouija.allNames = GhostNameList.ToArray();
		ouija.allLocations = GhostLocationList.ToArray();
		ouija.allLetters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ?".Select(c => c.ToString()).ToArray();
		ouija.wasGhost = new bool[5];
		ouija.GhostPointsMax = new int[5];
		ouija.controll = player;
		ouija.anim = Add<Animation>("BoardText");
		// The music, looping: the first track plays on awake, the score brings in the others.
		foreach (string track in new[] { "investigatingFear", "darkDangerTone", "hardcore" })
		{
			AudioSource music = Add<AudioSource>(track, ouija.transform);
			music.clip = new AudioClip { name = track, length = 120f };
			music.loop = true;
			typeof(Ouija).GetField(track).SetValue(ouija, music);
		}
		ouija.investigatingFear.Play();

		// What the screen shows: the question typed, the answer spelled, the score and its popup.
		Transform hud = Obj("Hud").transform;
		ouija.ouijaqa = Add<Text>("Question", hud);
		ouija.Ouijatxt = Add<Text>("Answer", hud);
		ouija.pointsTxt = Add<Text>("Score", hud);
		ouija.WhatTxt = Add<Text>("ScoreFor", hud);
		ouija.pointsAdd = Add<Text>("Points", hud).gameObject;
		ouija.pointsAdd.AddComponent<Animation>();
		Text noAnswer = Add<Text>("NoAnswer", hud, false);
		noAnswer.text = "(no answer)";
		noAnswer.gameObject.SetActive(true);
		ouija.noAnswer = noAnswer.gameObject.AddComponent<Animation>();
		ouija.questionP = Obj("PressEnterToAsk", hud, false);
		ouija.standUpp = Obj("HoldEToStand", hud, false);

		// The controller keyboard, shown while seated with the controller.
		ouija.XboxButtons = Add<XboxControls>("XboxButtons", hud, false).gameObject;

		// The list of prepared questions (Left Control opens it), and the notes that add to it, which
		// the look ray takes by their tag; each note has its own number, as its saved flag is named
		// after it (the items' part has note 3).
		SwitchQuestions list = Add<SwitchQuestions>("QuestionList", hud, false);
		ouija.Canver = list.gameObject;
		list.rawIm = list.gameObject.AddComponent<RawImage>();
		list.emptyTex = new Texture2D { name = "empty" };
		list.listOfQuestions = Enumerable.Range(0, 13).Select(i => new Texture2D { name = i == 12 ? "questionX" : "question" + i }).ToArray();
		list.collectedItems = new int[12];
		foreach (int note in new[] { 10, 4, 1 })
		{
			PickQuestion pick = Add<PickQuestion>("QuestionNote" + note);
			pick.tag = "QNote";
			pick.transform.position = new Vector3(-2f + note * 0.3f, 0.9f, 4f);
			pick.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.05f, 0.3f);
			pick.gameObject.AddComponent<MeshRenderer>();
			pick.Note = pick.gameObject;
			pick.nrAdd = note;
			pick.FpsC = player.transform;
		}

		// The high score, kept between runs.
		ouija.objPrefs = Add<SaveHighscore>("Highscore").gameObject;

		// What the ghost sends when the player is outside: the Scare (kept out of sight, as a prefab),
		// copied to its spawn point by the door.
		ouija.Scare = Obj("Scare");
		ouija.Scare.transform.position = new Vector3(0f, -1000f, 0f);
		ouija.SpawnPoint = Obj("ScareSpawn").transform;
		ouija.SpawnPoint.position = new Vector3(0f, 0f, -10f);

		// The seat: coming near the board (the trigger) lets the player hold E to sit.
		PlayerSitDown seat = Add<PlayerSitDown>("Seat");
		seat.transform.position = new Vector3(0f, 1f, 2f);
		BoxCollider zone = seat.gameObject.AddComponent<BoxCollider>();
		zone.isTrigger = true;
		zone.size = new Vector3(3f, 2f, 2f);
		seat.Player = player.transform;
		seat.controller = player.GetComponent<CharacterController>();
		seat.camera1 = View.transform;
		seat.object1 = player;
		seat.xboxB = true;
		seat.ifPressed = player;
		seat.target = Obj("SeatSpot").transform;
		seat.target.position = new Vector3(0f, 0f, 2f);
		seat.TrnLeft = Obj("TurnLeft").transform;
		seat.TrnLeft.rotation = Quaternion.Euler(0f, 90f, 0f);
		seat.TrnRight = Obj("TurnRight").transform;
		seat.TrnRight.rotation = Quaternion.Euler(0f, -90f, 0f);
		seat.lkLeft = Obj("LookLeft").transform;
		seat.lkLeft.rotation = Quaternion.Euler(30f, -60f, 0f);
		seat.lkRight = Obj("LookRight").transform;
		seat.lkRight.rotation = Quaternion.Euler(30f, 60f, 0f);
		seat.pressE = Obj("HoldEToSit", hud, false);
		seat.load1 = Obj("HoldProgress", hud);
		seat.load1.AddComponent<MeshRenderer>().enabled = false;
		seat.OpenList = Obj("CtrlForQuestions", hud, false);
		seat.canver = list.gameObject;
		seat.xboxButtons = ouija.XboxButtons;
		seat.handPlay = Add<Animation>("Hand");
		seat.handBack = Add<Animation>("HandBack");
		Zone(seat, "InFront", new Vector3(0f, 1f, 1.5f), new Vector3(2f, 2f, 1f)).inf = true;
		Zone(seat, "LeftOfBoard", new Vector3(-1.75f, 1f, 2.5f), new Vector3(1.5f, 2f, 3f)).left = true;
		Zone(seat, "RightOfBoard", new Vector3(1.75f, 1f, 2.5f), new Vector3(1.5f, 2f, 3f)).right = true;

		// The second board, with its own planchette, texts and two questions it knows.
		Ouija2 board2 = Add<Ouija2>("Ouija2");
		board2.transform.position = new Vector3(3f, 0.8f, 3f);
		board2.moveth = Obj("moveth2", board2.transform);
		board2.Ouijatxt = Add<Text>("Answer2", hud);
		board2.ouijaqa = Add<Text>("Question2", hud);
	}

	static isInfront Zone(PlayerSitDown seat, string name, Vector3 position, Vector3 size)
	{
		isInfront zone = Add<isInfront>(name);
		zone.transform.position = position;
		BoxCollider box = zone.gameObject.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = size;
		zone.Pp = seat;
		return zone;
	}
}
