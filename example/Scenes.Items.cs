using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game scene's things to look at, take and use: the look ray on the view, the doors, drawers,
/// notes and pickups, the backpack and its slots, the held items and camera views, the workbench,
/// the board's spot and the tripod, trap and light.
/// </summary>
public static partial class Scenes
{
	static partial void Items()
	{
		ItemKit.Build();
	}

	/// <summary>The items' builder and its helpers, kept apart from the other parts' names.</summary>
	static class ItemKit
	{
		public static void Build()
		{
			Transform ui = Obj("ItemsUI").transform;

			// The player's scripts the items read.
			On<FirstPersonController>(Player);
			On<ifPressed>(Player);
			On<GetSteamAchiev1>(Player);
			GameObject cam = View.gameObject;
			On<BlurOptimized>(cam);
			On<CameraFilterPack_Color_BrightContrastSaturation>(cam);
			On<NoiseAndGrain>(cam);
			On<CameraZoom>(cam).enabled = false;
			On<ScreenOverlay>(cam);
			On<CameraFilterPack_Color_Noise>(cam).enabled = false;

			// Sounds the pickups find by tag.
			foreach (string tag in new[] { "New tag", "Metal Sound", "Wood Sound", "BackpackSound" })
				Add<AudioSource>(tag + " source").tag = tag;

			// The backpack: Inventory with its tabs, pages, slots and arrows. It starts before SwitchItems.
			GameObject pack = Obj("Backpack", ui);
			pack.tag = "Invent";
			// It is shut at the start; its clips fade it in as it opens and out as it closes.
			pack.AddComponent<CanvasGroup>().alpha = 0f;
			Animation packAnim = pack.AddComponent<Animation>();
			packAnim["backpackOn"].clip.SetCurve("", typeof(CanvasGroup), "alpha", AnimationCurve.Linear(0f, 0f, 1f, 1f));
			packAnim["backpackOff"].clip.SetCurve("", typeof(CanvasGroup), "alpha", AnimationCurve.Linear(0f, 1f, 1f, 0f));
			Inventory inv = pack.AddComponent<Inventory>();
			foreach (FieldInfo f in typeof(Inventory).GetFields())
				if (f.FieldType == typeof(RawImage))
					f.SetValue(inv, Image(f.Name, pack.transform));
				else if (f.FieldType == typeof(Text[]))
					f.SetValue(inv, new[] { Add<Text>(f.Name + "0", pack.transform), Add<Text>(f.Name + "1", pack.transform) });
				// Its texts are the backpack's, but for the points popup's, the journal's and the recorder's (below) and the end screen's (with the deaths).
				else if (f.FieldType == typeof(Text) && f.Name != "WhatTxt" && !f.Name.StartsWith("texttt"))
					f.SetValue(inv, Add<Text>(f.Name, pack.transform));
			inv.MAIN = Obj("MAIN", pack.transform);
			inv.BOOKS = Obj("BOOKS", pack.transform, false);
			inv.OTHER = Obj("OTHER", pack.transform, false);
			inv.MainItems = Pages("MainPage", 3, inv.MAIN.transform);
			inv.BookItems = Pages("BookPage", 2, inv.BOOKS.transform);
			inv.OtherItems = Pages("OtherPage", 2, inv.OTHER.transform);
			inv.arrowLeft = Arrow<ArrowUse>("ArrowLeft", pack.transform).gameObject;
			inv.arrowRight = Arrow<ArrowUse>("ArrowRight", pack.transform).gameObject;
			inv.allSounds = new[] { Add<AudioSource>("NoVoice", pack.transform), Add<AudioSource>("Voice1", pack.transform), Add<AudioSource>("Voice2", pack.transform) };
			inv.pointsAdd = Add<Text>("PointsAdd", ui).gameObject;
			inv.pointsAdd.AddComponent<Animation>();
			inv.WhatTxt = Add<Text>("WhatTxt", ui);
			// The audio recorder, read like a note: its close-up turns with the mouse.
			inv.AudioR = Obj("RecorderCloseUp", ui, false);
			inv.rotateObjC = inv.AudioR;
			inv.AudioR.AddComponent<RotateObj>();
			inv.readn = Reader("Recorder", new Vector3(-10f, -500f, 0f), inv.AudioR);
			inv.readn.isAudio = true;
			gc map = Reader("Map", new Vector3(-12f, -500f, 0f), Obj("MapCloseUp", ui, false));

			// The held items and the camera views.
			GameObject hands = Obj("Hands", View.transform);
			hands.AddComponent<Animation>();
			SwitchItems sw = hands.AddComponent<SwitchItems>();
			sw.currentItem = 2;
			// The candle is put away at the start (Candle.isOut is false), so the first F lights it.
			sw.Candle = Obj("Candle", hands.transform, false);
			sw.Camera1 = Obj("Camera1", hands.transform, false);
			sw.VideoCamera = Obj("VideoCamera", hands.transform, false);
			sw.Crucifix = Obj("Staff", hands.transform, false);
			sw.Phone = Obj("Phone", hands.transform, false);
			sw.Phone.AddComponent<Animation>();
			sw.Phone.AddComponent<PhoneBatteryChange>().animframe = sw.Phone.GetComponent<Animation>();
			sw.CameraAnim = sw.Camera1.AddComponent<Animation>();
			sw.CameraAnim1 = sw.VideoCamera.AddComponent<Animation>();
			sw.CameraAnim["CameraTarget"].wrapMode = WrapMode.ClampForever;
			sw.CameraAnim1["CameraTarget1"].wrapMode = WrapMode.ClampForever;
			sw.playa = Player;
			sw.ifpressed = Player;
			sw.Cam1 = cam;
			sw.CameraCamera = View;
			sw.mainCam = View.transform;
			sw.CamItems = new[] { Obj("CamFrame", ui, false) };
			sw.camFlash = Add<Light>("CamFlash", View.transform);
			sw.camFlash.enabled = false;
			sw.allBooks = new GameObject[4];
			for (int i = 0; i < 4; i++)
				sw.allBooks[i] = Add<PBook>(i == 0 ? "Journal" : "Book" + i, ui, false).gameObject;
			sw.allBookScripts = sw.allBooks;
			sw.pwBook = sw.allBooks[0];
			// The journal's pages and the recorder close-up's words stand on their own screens.
			foreach (Text t in new[] { inv.page1, inv.page2, inv.page3, inv.page3b })
				t.transform.SetParent(sw.pwBook.transform, false);
			foreach (Text t in new[] { inv.rectxt, inv.textext, inv.recTimeTxt, inv.leftMouseTxt, inv.rightMouseTxt })
				t.transform.SetParent(inv.AudioR.transform, false);
			sw.BackpackUI = pack.GetComponent<Animation>();

			// The camera screens: the flame animation's clips switch them on while aiming and off after.
			GameObject screen = Obj("CamScreen", View.transform);
			sw.FlameAnim = screen.AddComponent<Animation>();
			Texture2D[] gauge = new Texture2D[5];
			for (int i = 0; i < 5; i++)
				gauge[i] = new Texture2D { name = "battery" + i };
			// The video camera's screen is a part of its own, with its own battery-swap clip.
			GameObject screen1 = Obj("VideoCamScreen", screen.transform);
			EnableCam on1 = screen.AddComponent<EnableCam>();
			EnableCam1 on2 = screen1.AddComponent<EnableCam1>();
			on1.batteries = on2.batteries = gauge;
			on1.noise = on2.noise = on1.Obj1 = on2.Obj1 = cam;
			on1.AllCamObj = on2.AllCamObj = sw.CamItems;
			DisableCam off1 = screen.AddComponent<DisableCam>();
			DisableCam1 off2 = screen1.AddComponent<DisableCam1>();
			off1.enabled = off2.enabled = false;
			off1.noise = off2.noise = cam;
			off1.Cam = off2.Cam = View;
			off1.AllCamObj = off2.AllCamObj = sw.CamItems;
			off1.flameAnim = off2.flameAnim = sw.FlameAnim;
			Switches(sw.FlameAnim, "CameraEnabled", typeof(EnableCam), typeof(DisableCam));
			Switches(sw.FlameAnim, "CameraDisabled", typeof(DisableCam), typeof(EnableCam));
			Switches(sw.FlameAnim, "CameraEnabled1", typeof(EnableCam1), typeof(DisableCam1), screen1.name);
			Switches(sw.FlameAnim, "CameraDisabled1", typeof(DisableCam1), typeof(EnableCam1), screen1.name);
			// A battery swap shows the new charge on that camera's gauge, then its screen is off again.
			AnimationClip swap = sw.FlameAnim["batteryChange"].clip;
			swap.SetCurve("", typeof(EnableCam), "m_Enabled", new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(0.99f, 1f), new Keyframe(1f, 0f)));
			Animation flame1 = screen1.AddComponent<Animation>();
			flame1["batteryChange"].clip.SetCurve("", typeof(EnableCam1), "m_Enabled", new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(0.99f, 1f), new Keyframe(1f, 0f)));
			CamBatteryChange swap1 = sw.Camera1.AddComponent<CamBatteryChange>();
			swap1.animframe = sw.CameraAnim;
			swap1.flame = sw.FlameAnim;
			CamBatteryChange1 swap2 = sw.VideoCamera.AddComponent<CamBatteryChange1>();
			swap2.animframe = sw.CameraAnim1;
			swap2.flame = flame1;

			// Slots of the backpack, each with the note viewer it opens: the recorder's, or the map's for the rest.
			foreach (string item in new[] { "Camera", "VideoCamera", "Candle", "Staff", "Journal", "Book1", "Tripod", "Trap", "Light", "Map" })
				Slot(item + "Slot", pack).readd = map;
			Slot("RecorderSlot", pack).readd = inv.readn;

			// The look ray from the view.
			// It sees every layer but Unity's "Ignore Raycast", as a ray does by default.
			RayCast ray = On<RayCast>(cam);
			ray.myLayerMask = Physics.DefaultRaycastLayers;
			ray.Clickk = Player;
			ray.cameraa = View.transform;
			ray.characterControll = Player.GetComponent<CharacterController>();
			ray.candleLit = new[] { Add<AudioSource>("CandleLit1", ui), Add<AudioSource>("CandleLit2", ui) };

			// Things to look at, a row to the right of the player's start, clear of the board and the house.
			Door door = Thing<Door>("Door", "Door", new Vector3(12f, 0.8f, 2f));
			door.anim = door.gameObject.AddComponent<Animation>();
			Door locked = Thing<Door>("LockedDoor", "Door", new Vector3(15f, 0.8f, 2f));
			locked.anim = locked.gameObject.AddComponent<Animation>();
			locked.isLocked = true;
			locked.lockpickInfo = true;
			Drawer drawer = Thing<Drawer>("Drawer", "Drawer", new Vector3(18f, 0.8f, 2f));
			drawer.anim = drawer.gameObject.AddComponent<Animation>();
			gc note = Thing<gc>("Note", "Note", new Vector3(21f, 0.8f, 2f));
			Reads(note, Obj("NoteCloseUp", ui, false));
			note.noteBody = "They came back every night. Do not answer them.";
			PickQuestion qnote = Thing<PickQuestion>("QuestionNote", "QNote", new Vector3(24f, 0.8f, 2f));
			qnote.Note = qnote.gameObject;
			qnote.FpsC = Player.transform;
			qnote.nrAdd = 5;
			BackPack found = Add<BackPack>("LostBackpack");
			found.tag = "Backpack";
			found.transform.position = new Vector3(42f, 0.8f, 2f);
			found.gameObject.AddComponent<MeshRenderer>();
			found.Note = found.gameObject;
			found.Coll = found.gameObject.AddComponent<SphereCollider>();
			GameObject sheet = Obj("QuestionSheet");
			sheet.tag = "Question";
			sheet.transform.position = new Vector3(45f, 0.8f, 2f);
			sheet.AddComponent<BoxCollider>();
			sheet.AddComponent<MeshRenderer>();
			gc sheetView = sheet.AddComponent<gc>();
			Reads(sheetView, Obj("SheetCloseUp", ui, false));
			WriteText write = sheet.AddComponent<WriteText>();
			write.player = Player;
			write.rd = sheetView;
			write.wts = "ASK ME";

			// The workbench and its crafting view.
			GameObject bench = Obj("Workbench");
			bench.transform.position = new Vector3(-10f, 0f, 10f);
			bench.AddComponent<BoxCollider>().isTrigger = true;
			bench.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
			Craft craft = bench.AddComponent<Craft>();
			craft.fpsC = Player;
			craft.Cam1 = cam;
			craft.load1 = Ring("CraftRing", ui);
			// The bench's animation: craftOn shows the crafting view, craftOff hides it.
			craft.Craft1 = Add<Animation>("CraftingCanvas", ui);
			craft.oj = Obj("CraftingView", craft.Craft1.transform, false);
			craft.Craft1["craftOn"].clip.SetCurve(craft.oj.name, typeof(GameObject), "m_IsActive", AnimationCurve.Constant(0f, 1f, 1f));
			craft.Craft1["craftOff"].clip.SetCurve(craft.oj.name, typeof(GameObject), "m_IsActive", AnimationCurve.Constant(0f, 1f, 0f));
			Crafting crafting = craft.oj.AddComponent<Crafting>();
			crafting.Upgrade = Obj("Upgrade", craft.oj.transform);
			crafting.Craft = Obj("Craft", craft.oj.transform, false);
			crafting.MainItems = Pages("UpgradePage", 7, crafting.Upgrade.transform);
			crafting.BookItems = Pages("CraftPage", 4, crafting.Craft.transform);
			crafting.arrowLeft = Arrow<ArrowUse1>("CraftArrowLeft", craft.oj.transform).gameObject;
			crafting.arrowRight = Arrow<ArrowUse1>("CraftArrowRight", craft.oj.transform).gameObject;

			// Placing: the board's spot, the previews carried in front of the view, and what they make.
			GameObject spot = Obj("BoardSpot");
			spot.transform.position = new Vector3(-20f, 0f, 10f);
			spot.AddComponent<BoxCollider>().isTrigger = true;
			spot.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
			Placeitemsmyass place = spot.AddComponent<Placeitemsmyass>();
			place.load1 = Ring("BoardRing", ui);
			place.fpsC = Player.transform;
			place.object1 = place.Clickk = Player;
			place.tripod = Obj("BoardTripod", spot.transform, false);
			place.itemsOn = new[] { Obj("PlacedBoard", spot.transform, false) };
			place.itemsOff = new[] { Obj("BoardMarker", spot.transform) };

			GameObject tripod = Obj("Tripod", null, false);
			tripod.AddComponent<BoxCollider>().isTrigger = true;
			tripod.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
			TakeTripod take = tripod.AddComponent<TakeTripod>();
			take.load1 = Ring("TripodRing", ui);
			TripodLook look = tripod.AddComponent<TripodLook>();
			look.Rayc = Obj("TripodLens", tripod.transform).transform;
			look.Rayc.localPosition = new Vector3(0f, 1.5f, 0.5f);
			look.actualRange = 70f;
			look.myLayerMask = -1;
			look.monsterTag = "WomanGhost";
			look.pointsAdd = inv.pointsAdd;
			look.WhatTxt = inv.WhatTxt;

			sw.tripod1 = Preview<TripodRotate>("TripodPreview").gameObject;
			TripodRotate trip = sw.tripod1.GetComponent<TripodRotate>();
			trip.tripN = tripod;
			trip.tripG = sw.tripod1;
			sw.trap1 = Preview<TrapRotate>("TrapPreview").gameObject;
			TrapRotate trapp = sw.trap1.GetComponent<TrapRotate>();
			trapp.tripN = trapp.tripG = sw.trap1;
			trapp.pref = Obj("Trap", Prefabs);
			trapp.pref.AddComponent<BoxCollider>().isTrigger = true;
			TrapWork work = trapp.pref.AddComponent<TrapWork>();
			work.anim = trapp.pref.AddComponent<Animation>();
			work.spawnPoint = trapp.pref.transform;
			work.Artifact = Pickup<Artifact>("Artifact", Vector3.zero, Prefabs).gameObject;
			sw.light1 = Preview<LightRotate>("LightPreview").gameObject;
			LightRotate lightt = sw.light1.GetComponent<LightRotate>();
			lightt.tripN = lightt.tripG = sw.light1;
			lightt.pref = Add<Light>("PlacedLight", Prefabs).gameObject;

			// A place where nothing may stand.
			GameObject anti = Obj("AntiTripod");
			anti.tag = "AntiTripod";
			anti.transform.position = new Vector3(20f, 0f, 20f);
			anti.AddComponent<BoxCollider>().isTrigger = true;
			anti.GetComponent<BoxCollider>().size = new Vector3(4f, 4f, 4f);

			// A haunted doll that pays for photos and footage.
			GameObject doll = Obj("HauntedDoll");
			doll.transform.position = new Vector3(-3f, 0.8f, 6f);
			doll.AddComponent<BoxCollider>();
			doll.AddComponent<MeshRenderer>();
			foreach (MonoBehaviour s in new MonoBehaviour[] { doll.AddComponent<AddPointsItems>(), doll.AddComponent<AddPointsRecordItems>() })
			{
				Transform lens = Obj("DollLens", View.transform).transform;
				s.GetType().GetField("object").SetValue(s, doll.transform);
				s.GetType().GetField("Rayc").SetValue(s, lens);
				s.GetType().GetField("render").SetValue(s, doll.transform);
				s.GetType().GetField("player").SetValue(s, Player.transform);
				s.GetType().GetField("cam").SetValue(s, View);
				s.GetType().GetField("actualRange").SetValue(s, 70f);
				s.GetType().GetField("myLayerMask").SetValue(s, (LayerMask)(-1));
				s.GetType().GetField("monsterTag").SetValue(s, "HauntedDoll");
				s.GetType().GetField("pointsAdd").SetValue(s, inv.pointsAdd);
				s.GetType().GetField("WhatTxt").SetValue(s, inv.WhatTxt);
			}
			doll.GetComponent<AddPointsRecordItems>().flash = sw.camFlash;
			sw.GOB1 = new[] { doll };
		}

		/// <summary>A note viewer reading the object it is on, with its close-up.</summary>
		static void Reads(gc reader, GameObject closeUp)
		{
			reader.Note = reader.gameObject;
			reader.NoteItem = closeUp;
			reader.FpsC = Player.transform;
			reader.profile1 = View.gameObject;
			reader.itemCam = Add<Camera>(reader.name + "Cam", View.transform);
			reader.itemCam.enabled = false;
			reader.textBack = Obj(reader.name + "Back", null, false);
		}

		/// <summary>A note viewer for a backpack item, out of the player's reach.</summary>
		static gc Reader(string name, Vector3 at, GameObject closeUp)
		{
			GameObject g = Obj(name + "Reader");
			g.transform.position = at;
			g.AddComponent<MeshRenderer>();
			gc reader = g.AddComponent<gc>();
			Reads(reader, closeUp);
			return reader;
		}

		static RawImage Image(string name, Transform parent)
		{
			RawImage r = Add<RawImage>(name, parent);
			r.gameObject.AddComponent<Shadow>();
			return r;
		}

		static GameObject[] Pages(string name, int count, Transform parent)
		{
			var pages = new GameObject[count];
			for (int i = 0; i < count; i++)
				pages[i] = Obj(name + i, parent, i == 0);
			return pages;
		}

		static T Arrow<T>(string name, Transform parent) where T : MonoBehaviour
		{
			T a = Add<T>(name, parent);
			a.gameObject.AddComponent<RawImage>();
			a.GetType().GetField("Slot").SetValue(a, a.transform);
			return a;
		}

		static MouseOnItem Slot(string name, GameObject pack)
		{
			MouseOnItem slot = Add<MouseOnItem>(name, pack.transform);
			slot.Slot = slot.transform;
			slot.outline = slot.gameObject.AddComponent<Outline>();
			slot.ask = Add<RawImage>(name + "Ask", slot.transform);
			slot.ask.gameObject.AddComponent<CanvasGroup>();
			return slot;
		}

		/// <summary>A placing preview in front of the view: hidden, a trigger that moves with the player.</summary>
		static T Preview<T>(string name) where T : MonoBehaviour
		{
			T p = Add<T>(name, View.transform, false);
			p.transform.localPosition = new Vector3(0f, -0.8f, 2f);
			p.gameObject.AddComponent<BoxCollider>().isTrigger = true;
			p.gameObject.AddComponent<Rigidbody>().isKinematic = true;
			p.GetType().GetField("pointL").SetValue(p, Add<Light>(name + "Light1", p.transform));
			p.GetType().GetField("pointL2").SetValue(p, Add<Light>(name + "Light2", p.transform));
			p.GetType().GetField("playa").SetValue(p, Player);
			return p;
		}

		/// <summary>A clip of the animation that switches one script on and another off, on the object at path.</summary>
		static void Switches(Animation anim, string clip, Type on, Type off, string path = "")
		{
			anim[clip].clip.SetCurve(path, on, "m_Enabled", AnimationCurve.Constant(0f, 1f, 1f));
			anim[clip].clip.SetCurve(path, off, "m_Enabled", AnimationCurve.Constant(0f, 1f, 0f));
		}
	}
}
