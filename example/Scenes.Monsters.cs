using System.Linq;
using UnityEngine;
using UnityEngine.AI;

public static partial class Scenes
{
	/// <summary>
	/// The monsters and the danger: the three hunters, the girl, the creepy girl, the shadow, the
	/// whisperer and the jump scares, the grounds they patrol (checkpoints, leave and appear points),
	/// the house's doors, toilet and closet they meet, sanity and the death scenes.
	/// </summary>
	static partial void Monsters()
	{
		Transform player = Player.transform;
		// The player's scripts the monsters read.
		foreach (System.Type t in new[] { typeof(FirstPersonController), typeof(Crouching), typeof(DetectLight), typeof(ifPressed), typeof(GetSteamAchiev1), typeof(Health), typeof(KillScript), typeof(KillScript1), typeof(KillScript2), typeof(KillScript3) })
			if (Player.GetComponent(t) == null) Player.AddComponent(t);
		On<CameraMove>(View.gameObject);
		Player.GetComponent<FirstPersonController>().m_Camera = View;
		Player.GetComponent<Crouching>().Player = Player;
		Light flashlight = Add<Light>("Flashlight", View.transform);
		flashlight.enabled = false;
		GameObject cross = Obj("Cross", View.transform, false);

		// The grounds: checkpoints the hunters patrol, points they leave by, points they appear at.
		Transform[] checkpoints = Points("Checkpoint", new[] { "Barn", "Campfire1", "Campfire2", "Shed", "Well", "Road" },
			new Vector3(40, 0, 0), new Vector3(0, 0, 45), new Vector3(6, 0, 48), new Vector3(-40, 0, 10), new Vector3(20, 0, -40), new Vector3(-30, 0, -35));
		// The ways out lie off the house's line: the agent walks straight, and a hunter leaving
		// meets no door on its way.
		Transform[] leave = Points("Leave", new[] { "NorthWest", "SouthEast" }, new Vector3(-100, 0, 100), new Vector3(100, 0, -100));
		Transform[] appear = Points("Appear", new[] { "NE", "NW", "SE", "SW" },
			new Vector3(70, 0, 70), new Vector3(-70, 0, 70), new Vector3(70, 0, -70), new Vector3(-70, 0, -70));
		Transform inside = Obj("InsideHouse").transform;
		inside.position = new Vector3(0, 0, 3);

		// The house: the front door the hunters break (broken, it is out of the way: its DoorDestroy
		// clip turns its trigger off), the back door they push through, the toilet they open in a
		// chase, the closet the player hides in.
		Door front = Trigger<Door>("FrontDoor", "DoorCollider", new Vector3(0, 1, -8), new Vector3(2, 2, 1));
		front.anim = On<Animation>(front.gameObject);
		front.anim["DoorDestroy"].clip.SetCurve("", typeof(BoxCollider), "m_Enabled", AnimationCurve.Constant(0, 1, 0));
		front.allNoises = new[] { On<AudioSource>(front.gameObject) };
		Door back = Trigger<Door>("BackDoor", "DoorC", new Vector3(0, 1, 30), new Vector3(2, 2, 1));
		back.anim = On<Animation>(back.gameObject);
		Drawer toilet = Trigger<Drawer>("Toilet", "DoorB", new Vector3(6, 1, -3), new Vector3(1, 2, 1));
		toilet.anim = On<Animation>(toilet.gameObject);
		Closet closet = Trigger<Closet>("Closet", "Untagged", new Vector3(-6, 1, 3), new Vector3(1.5f, 2, 1.5f));
		closet.drawer1 = Add<Drawer>("ClosetDoorLeft", closet.transform);
		closet.drawer2 = Add<Drawer>("ClosetDoorRight", closet.transform);
		// Its two doors shut its front, and the look ray opens and shuts them by their tag. The
		// hunters' sight passes them (layer 9): the closet hides a player behind both shut doors.
		foreach (Drawer d in new[] { closet.drawer1, closet.drawer2 })
		{
			d.anim = On<Animation>(d.gameObject);
			d.tag = "Drawer";
			d.gameObject.layer = 9;
			d.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.75f, 2, 0.1f);
		}
		closet.drawer1.transform.localPosition = new Vector3(-0.375f, 0, 0.75f);
		closet.drawer2.transform.localPosition = new Vector3(0.375f, 0, 0.75f);
		OpenClosetMonster opener = Trigger<OpenClosetMonster>("ClosetFront", "Untagged", new Vector3(-6, 1, 4.5f), new Vector3(3, 2, 2));
		opener.drawer1 = closet.drawer1;
		opener.drawer2 = closet.drawer2;

		// The three hunters, out only when MonstersAppear sends them.
		MonstersAppear appearing = Add<MonstersAppear>("MonstersAppear");
		appearing.randomAppear = appear;
		AIWoman woman = Hunter<AIWoman>("MonsterWoman");
		AILeather leather = Hunter<AILeather>("MonsterLeather");
		AIMan man = Hunter<AIMan>("MonsterMannequin");
		appearing.MonsterWoman = woman.gameObject;
		appearing.MonsterLeather = leather.gameObject;
		appearing.MonsterMannequin = man.gameObject;
		Find<TripodLook>().player = woman.transform;
		// The rumble that swells as a hunter draws near.
		AudioSource bass = Looping("BassRumble");
		foreach (MonoBehaviour h in new MonoBehaviour[] { woman, leather, man })
		{
			GameObject g = h.gameObject;
			// Each waits at the first checkpoint, away from the player's start, until it is sent out.
			g.transform.position = checkpoints[0].position;
			var values = new (string field, object value)[] {
				("player", player), ("Rayc", g.transform.Find("Rayc")), ("myLayerMask", (LayerMask)~(1 << 9)), ("Animations", new[] { g.GetComponent<Animation>() }),
				("allCheckpoints", checkpoints), ("Visited", new bool[checkpoints.Length]), ("LeaveLoc", leave), ("NavMesh", g.GetComponent<NavMeshAgent>()),
				("door", front), ("doorC", back), ("Toilet", toilet), ("insideHouse", inside), ("ME", g), ("flash", flashlight),
				("currentState", "Idle"), ("fpsController", Player), ("Inhale", new[] { new AudioClip { name = "Inhale" } }), ("footOne", g.transform.Find("Rayc")), ("footTwo", g.transform.Find("Rayc")), ("Cross", cross), ("BassRumble", bass) };
			foreach (var (field, value) in values)
				h.GetType().GetField(field)?.SetValue(h, value);
		}
		man.range = 40;
		LookAtObject1 manEyes = Add<LookAtObject1>("Eyes", man.transform);
		manEyes.transform.localPosition = new Vector3(0, 1.6f, 0);
		manEyes.obj = View.transform;
		manEyes.render = man.gameObject;
		Photographed(man.gameObject).isMan = true;

		// The girl, who steps closer while nobody watches.
		MonsterGirlAI girl = Add<MonsterGirlAI>("MonsterGirl", null, false);
		girl.transform.position = appear[0].position;
		appearing.MonsterGirl = girl.gameObject;
		girl.gameObject.AddComponent<MeshRenderer>();
		girl.navMesh = girl.gameObject.AddComponent<NavMeshAgent>();
		girl.navMesh.speed = 0;
		girl.animation1 = girl.gameObject.AddComponent<Animation>();
		girl.animation1.wrapMode = WrapMode.Loop;
		girl.Step = girl.gameObject.AddComponent<AudioSource>();
		girl.randomSteps = new[] { new AudioClip { name = "GirlStep" } };
		girl.render = girl.gameObject;
		girl.player = player;
		girl.speedfl = 9;
		girl.speedfl1 = 16;
		LookAtObject girlEyes = Add<LookAtObject>("Eyes", girl.transform);
		girlEyes.transform.localPosition = new Vector3(0, 1.5f, 0);
		girlEyes.obj = View.transform;
		girlEyes.render = girl.gameObject;
		girlEyes.tag1 = "Player";
		girlEyes.myLayerMask = -1;
		Photographed(girl.gameObject).isGirl = true;

		// The creepy girl, who shows herself off-screen where the player was.
		CreepyGirl creepy = Add<CreepyGirl>("CreepyGirl");
		creepy.player = player;
		creepy.girl = Obj("CreepyGirlBody", null, false);
		creepy.normalRender = creepy.girl.AddComponent<SkinnedMeshRenderer>();
		creepy.testObj = Obj("CreepyGirlMark").transform;
		creepy.testRender = creepy.testObj.gameObject.AddComponent<SkinnedMeshRenderer>();
		Photographed(creepy.girl).isCreepyGirl = true;

		// The shadow, who runs past from an appear point to a checkpoint.
		ShadowAI shadow = Add<ShadowAI>("Shadow");
		shadow.NavMesh = shadow.gameObject.AddComponent<NavMeshAgent>();
		shadow.NavMesh.enabled = false;
		shadow.shadowRun = Obj("ShadowRun", shadow.transform, false);
		shadow.Animations = new[] { shadow.shadowRun.AddComponent<Animation>() };
		shadow.Animations[0].wrapMode = WrapMode.Loop;
		shadow.allCheckpoints = checkpoints;
		shadow.appearLocations = appear;
		shadow.Player = player;
		shadow.appearLoc = Obj("ShadowMark").transform;
		shadow.testRenderer = Obj("ShadowTest");
		shadow.testRenderer.AddComponent<MeshRenderer>();
		shadow.render = shadow.testRenderer;

		// The whisperer and the jump scares.
		Whisperer whisperer = Add<Whisperer>("Whisperer", Obj("WhisperArea").transform);
		whisperer.transform.parent.position = new Vector3(-1050, 0, -725);
		whisperer.audio1 = whisperer.gameObject.AddComponent<AudioSource>();
		whisperer.allClips = new[] { new AudioClip { name = "Whisper1" }, new AudioClip { name = "Whisper2" } };
		whisperer.player = player;
		Jumpscare scare = Add<Jumpscare>("Jumpscare");
		scare.JumpscareObj = Obj("JumpscareFace", null, false);
		scare.JumpscareObj2 = Obj("JumpscareFigure", null, false);
		scare.player = player;
		SpawnPointDetect spawn = Add<SpawnPointDetect>("JumpscareSpawn", player);
		spawn.transform.localPosition = new Vector3(0, 2, 6);
		spawn.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		spawn.gameObject.AddComponent<Rigidbody>().isKinematic = true;
		spawn.canDo = true;
		scare.spawnLoc = spawn.transform;
		scare.ys = spawn;
		scare.inv = Find<Inventory>().GetComponent<CanvasGroup>();

		// Sanity and death: the area's centre, the end text, the killers seen at death.
		Health health = Player.GetComponent<Health>();
		health.heart = Looping("heart", player);
		health.breath = Looping("breath", player);
		health.ins = Obj("AreaCentre").transform;
		health.FPSControl = Player;
		health.cha1 = Player.GetComponent<CharacterController>();
		health.Mb = View.gameObject;
		On<MotionBlur>(View.gameObject);
		health.flashes = new[] { Add<Animation>("SanityFlash", View.transform) };
		health.flashesAnimName = new[] { "Flash1" };
		Animation endText = Add<Animation>("EndText");
		health.Anim = endText;
		// The end screen's texts, hidden until its AppearText clip shows them.
		GameObject endScreen = Obj("EndScreen", endText.transform, false);
		endText["AppearText"].clip.SetCurve(endScreen.name, typeof(GameObject), "m_IsActive", AnimationCurve.Constant(0, 1, 1));
		endText["HideText"].clip.SetCurve(endScreen.name, typeof(GameObject), "m_IsActive", AnimationCurve.Constant(0, 1, 0));
		Inventory inv = Find<Inventory>();
		inv.texttt = Add<UnityEngine.UI.Text>("EndScore", endScreen.transform);
		inv.texttt2 = Add<UnityEngine.UI.Text>("EndScore2", endScreen.transform);
		health.textt = Add<UnityEngine.UI.Text>("LeavingText");
		// A death hides (Health) or destroys (the kill scripts) the HUD, so the end screen shows alone.
		health.canvass = new[] { Obj("HUD") };
		// Each death scene's killer stands on the grass before the house, and its KillView, where
		// the killing is seen from, on the ground a step before it, facing it.
		float x = -6;
		foreach (MonoBehaviour k in new MonoBehaviour[] { Player.GetComponent<KillScript>(), Player.GetComponent<KillScript1>(), Player.GetComponent<KillScript2>(), Player.GetComponent<KillScript3>() })
		{
			Animation killer = Add<Animation>(k.GetType().Name + "Killer");
			killer.transform.position = new Vector3(x += 3, 0, -14);
			Transform view = Obj("KillView", killer.transform).transform;
			view.localPosition = new Vector3(0, 0, 1.5f);
			view.localRotation = Quaternion.LookRotation(Vector3.back);
			var values = new (string field, object value)[] {
				("animations", new[] { killer }), ("FPSControl", Player), ("object1", Player),
				("cha1", Player.GetComponent<CharacterController>()), ("mainCam", View.transform), ("Anim", endText), ("adjustT", view), ("canvass", health.canvass) };
			foreach (var (field, value) in values)
				k.GetType().GetField(field).SetValue(k, value);
		}
		Player.GetComponent<KillScript>().PlayAnim1 = "AttackKill1";
	}

	static Transform[] Points(string kind, string[] names, params Vector3[] at)
	{
		return names.Select((n, i) => { Transform t = Obj(kind + " " + n).transform; t.position = at[i]; return t; }).ToArray();
	}

	static T Trigger<T>(string name, string tag, Vector3 at, Vector3 size) where T : Component
	{
		T c = Trigger(name, at, size).AddComponent<T>();
		c.tag = tag;
		return c;
	}

	// A hunter: inactive, a ghost's tag and body that moves, eyes, a walking agent, an animated model.
	static T Hunter<T>(string name) where T : MonoBehaviour
	{
		T h = Add<T>(name, null, false);
		h.tag = "WomanGhost";
		h.gameObject.AddComponent<CapsuleCollider>().center = new Vector3(0, 1, 0);
		h.gameObject.AddComponent<Rigidbody>().isKinematic = true;
		h.gameObject.AddComponent<NavMeshAgent>();
		h.gameObject.AddComponent<Animation>().wrapMode = WrapMode.Loop;
		h.gameObject.AddComponent<MeshRenderer>();
		Obj("Rayc", h.transform).transform.localPosition = new Vector3(0, 1.6f, 0);
		return h;
	}

	static AddPointsPicture Photographed(GameObject g)
	{
		AddPointsPicture p = g.AddComponent<AddPointsPicture>();
		p.@object = g.transform;
		p.render = g.transform;
		p.wholeObj = g;
		p.player = Player.transform;
		p.monsterTag = g.tag;
		p.Rayc = Obj("PhotoRay", View.transform).transform;
		p.actualRange = 100;
		p.myLayerMask = -1;
		p.cam = View;
		p.pointsAdd = GameObject.Find("PointsPopup") ?? Add<UnityEngine.UI.Text>("PointsPopup").gameObject;
		On<Animation>(p.pointsAdd);
		p.flameCam = View.gameObject;
		On<CameraFilterPack_Color_Noise>(View.gameObject);
		if (g.GetComponent<Collider>() == null)
			g.AddComponent<CapsuleCollider>().center = new Vector3(0, 1, 0);
		SwitchItems s = Find<SwitchItems>();
		s.GOB = (s.GOB ?? new GameObject[0]).Append(g).ToArray();
		return p;
	}
}
