using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The grounds and the night: moving and footsteps, the pause menu, weather and the clock, the
/// house's events, the fire, the car, the basement and the mine, the debug keys and the small helpers.
/// </summary>
public static partial class Scenes
{
	static partial void World()
	{
		GameObject player = Player;
		Transform view = View.transform;
		Animation camAnim = On<Animation>(View.gameObject);
		On<VolumetricFog>(View.gameObject);
		On<CameraFilterPack_TV_Old_Movie>(View.gameObject).enabled = false;

		// The monsters the debug keys choose, and the other parts' scripts that these reach.
		GameObject[] monsters = { Find<AIWoman>().gameObject, Find<AILeather>().gameObject, Find<AIMan>().gameObject, Find<MonsterGirlAI>().gameObject };
		SwitchItems items = Find<SwitchItems>();
		Health health = Find<Health>();
		On<GetSteamAchiev1>(player);
		On<ifPressed>(player);

		// Moving: the controller, crouching, head bob, footsteps by surface, sway, cursor, looking aside.
		Transform head = Obj("Head", player.transform).transform;
		head.localPosition = view.localPosition;
		view.SetParent(head, false);
		view.localPosition = Vector3.zero;
		On<RotateAround>(head.gameObject);
		On<FirstPersonController>(player);
		AudioSource steps = Footsteps();
		On<LockCursor>(player);
		Crouching crouch = On<Crouching>(player);
		crouch.Player ??= player;
		crouch.crouchAnim ??= On<Animation>(head.gameObject);
		crouch.audioS ??= steps;
		crouch.canCrouch1 = true;
		GameObject hands = items.gameObject;
		On<WPNDelay>(hands).player = player;
		CameraMove bob = On<CameraMove>(View.gameObject);
		bob.Player ??= player;
		bob.anim ??= On<Animation>(hands);
		GameObject heldCandle = items.Candle;
		bob.Candle1 ??= On<Animation>(heldCandle);
		// The cameras and the phone bob on animations of their own, apart from their aim and battery clips.
		bob.Camera1 ??= Add<Animation>("Camera1Bob", items.Camera1.transform);
		bob.Camera1b ??= Add<Animation>("VideoCameraBob", items.VideoCamera.transform);
		bob.Phone ??= Add<Animation>("PhoneBob", items.Phone.transform);
		Animation flame = Add<Animation>("Flame", heldCandle.transform);
		flame["CandleBurn"].clip.length = 1800f;
		flame.Play("CandleBurn");
		On<SaveAnimFrame>(heldCandle).anim = flame;
		On<Candle>(player).candleObject ??= heldCandle;

		// The grounds: one tile for each footstep surface (grass round the house, its wood floor
		// under the board's room), the porch light, bushes, the play area.
		Ground("Grass", new Vector3(0f, 0f, -14f), new Vector3(60f, 0.4f, 12f));
		Ground("Grass", new Vector3(-20f, 0f, 1f), new Vector3(20f, 0.4f, 18f));
		Ground("Grass", new Vector3(20f, 0f, 1f), new Vector3(20f, 0.4f, 18f));
		Ground("Wood", new Vector3(0f, 0f, 1f), new Vector3(20f, 0.4f, 18f));
		Ground("Road", new Vector3(0f, 0f, -25f), new Vector3(60f, 0.4f, 10f));
		// The look-and-use ray takes a Wood2 thing for firewood: this floor is on Unity's "Ignore Raycast" layer.
		Ground("Wood2", new Vector3(0f, 0f, 12f), new Vector3(20f, 0.4f, 4f)).layer = 2;
		Ground("Wood", new Vector3(0f, 0f, 20f), new Vector3(20f, 0.4f, 12f));
		Ground("Mat", new Vector3(0f, 0f, 28f), new Vector3(20f, 0.4f, 4f));
		Trigger("PorchLight", new Vector3(0f, 1f, -10f), new Vector3(6f, 4f, 4f)).tag = "LightRadius";
		for (int i = 1; i <= 3; i++)
		{
			GameObject rustle = Obj("BushSound" + i);
			rustle.tag = "BushSound" + i;
			rustle.AddComponent<AudioSource>();
		}
		Trigger("Bush", new Vector3(-10f, 0f, 0f), new Vector3(2f, 2f, 2f)).AddComponent<BushSound>();
		// The play area takes in the basement below the grounds.
		GameObject area = Trigger("PlayArea", new Vector3(0f, -5f, 0f), new Vector3(100f, 18f, 100f));
		Text goBack = Add<Text>("GoBackText");
		goBack.text = "Go back";
		area.AddComponent<AreaStay>().text1 = goBack;

		// The pause menu.
		PauseMenu menu = Add<PauseMenu>("PauseMenu");
		menu.MenuCanv = Obj("PauseCanvas", null, false);
		menu.main1 = Obj("PauseMain", menu.MenuCanv.transform);
		menu.options = Obj("PauseOptions", menu.MenuCanv.transform, false);
		menu.Controls = Obj("PauseControls", menu.MenuCanv.transform, false);
		menu.areYou = Obj("PauseAreYouSure", menu.MenuCanv.transform, false);
		menu.PC = Obj("PausePCPrompts", menu.MenuCanv.transform);
		menu.XBOX = Obj("PauseXboxPrompts", menu.MenuCanv.transform, false);
		// The HUD that a death hides.
		menu.otherCanv = health.canvass;
		Transform hud = menu.otherCanv[0].transform;
		menu.camm = View.gameObject;
		menu.VsyncSlider = Slider("PauseVsync", 1);
		menu.detailDistanceSlider = Slider("PauseDetailDistance", 100);
		menu.detailDensitySlider = Slider("PauseDetailDensity", 2);
		menu.terrain = Add<Terrain>("Terrain");
		menu.canvG = Add<CanvasGroup>("ControllerCanvas");
		menu.canvG.alpha = 0f;
		menu.current = Add<Text>("current", menu.options.transform);

		// Weather, rain and thunder, the clock, the light around the player.
		Weather weather = Add<Weather>("Weather");
		string[] sounds = { "Wind", "BigWind", "HowlingWind", "Night", "Trees", "RainS" };
		float[] volumes = { 0.1f, 0f, 0f, 0.7f, 0.61f, 0f };
		for (int i = 0; i < sounds.Length; i++)
		{
			AudioSource sound = Looping(sounds[i], weather.transform, volumes[i]);
			typeof(Weather).GetField(sounds[i]).SetValue(weather, sound);
		}
		weather.Rain = Add<ParticleSystem>("Rain");
		weather.Rain.transform.position = new Vector3(0f, 20f, 0f);
		weather.Rain.gameObject.AddComponent<RainFollow>().target = player.transform;
		weather.rainMaterials = new[] { Add<ParticleSystem>("RainDrops", weather.Rain.transform) };
		weather.rainMaterialsStreak = new[] { Add<ParticleSystem>("RainStreaks", weather.Rain.transform) };
		weather.WindZ = Add<WindZone>("WindZone");
		weather.WindZ.windMain = 2f;
		weather.WindS = Obj("Foliage");
		weather.WindS.AddComponent<SetupAdvancedFoliageShader>().WindMultiplierForGrassshader = 0.08f;
		weather.Thunder = Obj("Thunder", null, false);
		Animation lightning = Add<Animation>("Lightning");
		RandomFlashes flashes = weather.Thunder.AddComponent<RandomFlashes>();
		flashes.flashes = new[] { lightning };
		flashes.flashesAnimName = new[] { "Flash" };
		flashes.randomMin = 5f;
		flashes.randomMax = 30f;
		AudioSource rainInside = Looping("RainInside");
		weather.RainInside = new[] { rainInside };
		TimeGoesBy clock = Add<TimeGoesBy>("Clock");
		clock.health = health;
		clock.hoursText = Add<Text>("hoursText", hud);
		clock.minutesText = Add<Text>("minutesText", hud);
		// The held items' counters stand beside the clock, in the HUD that gives way to the backpack and the books.
		items.batteryAmountTxt = Add<Text>("batteryAmountTxt", hud);
		items.rockAmountTxt = Add<Text>("rockAmountTxt", hud);
		items.canvasGroup = On<CanvasGroup>(hud.gameObject);
		clock.creppyGirll = Find<CreepyGirl>().girl;
		DetectLight detect = On<DetectLight>(player);
		// The candle the player is seen by is the one in hand, which F also puts away.
		detect.Candle = heldCandle;
		detect.anim ??= lightning;

		// The house: its inside (from the front door by the board's room to the back wall), the shed,
		// the events, the fan and the candles.
		AmbienceInside house = Trigger("HouseInside", new Vector3(0f, 1f, 11f), new Vector3(20f, 4f, 38f)).AddComponent<AmbienceInside>();
		house.rumble = Looping("Rumble", house.transform);
		house.OutsideNoise = new[] { weather.Wind, weather.Trees, weather.Night };
		house.RainInside = rainInside;
		rainInside.maxDistance = 2.5f;
		house.Reverb1 = Add<AudioReverbZone>("HouseReverb", house.transform);
		house.Reverb1.minDistance = house.Reverb1.maxDistance = 0f;
		house.AdditionalSounds = new[] { Looping("Clock Ticking", house.transform), Looping("Fridge", house.transform) };
		house.WorkSounds = true;
		house.Cabin = true;
		house.volfog = View.gameObject;
		AmbienceInsideV2 shed = Trigger("ShedInside", new Vector3(-20f, 1f, -5f), new Vector3(6f, 4f, 6f)).AddComponent<AmbienceInsideV2>();
		shed.Winds = new[] { weather.Wind, weather.BigWind, weather.HowlingWind };
		shed.Rain = weather.RainS;
		shed.Insects = weather.Night;
		shed.RainInside = Add<AudioSource>("ShedRain", shed.transform);
		shed.GameRever = Add<AudioReverbZone>("ShedReverb", shed.transform);
		shed.GameRever.minDistance = shed.GameRever.maxDistance = 2f;
		shed.RainInside.maxDistance = 2f;
		shed.useReverb = true;
		RandomHouseEvents events = Add<RandomHouseEvents>("HouseEvents");
		events.flash = items.camFlash;
		events.frequency = 10;
		events.Chair = Add<Animation>("RockingChair");
		events.step1 = Add<AudioSource>("Steps Upstairs", events.transform);
		events.step2 = Add<AudioSource>("Steps Hall", events.transform);
		events.step3 = Add<AudioSource>("Steps Kitchen", events.transform);
		events.step4 = Add<AudioSource>("Steps Attic", events.transform);
		events.allSteps = Clips("CreakStep", 3);
		Solid("Shelf", new Vector3(6f, 0.6f, 24f), new Vector3(1f, 1.2f, 4f)).tag = "Structure";
		events.vase1 = Add<Rigidbody>("Vase");
		events.vase1.transform.position = new Vector3(6f, 1.5f, 25f);
		events.vase1.useGravity = false;
		events.vase1.drag = 2f;
		events.vase1.gameObject.AddComponent<AudioSource>();
		events.vase1Mesh = events.vase1.gameObject.AddComponent<MeshRenderer>();
		GameObject pieces = Obj("VasePieces", Prefabs);
		pieces.AddComponent<Rigidbody>();
		pieces.AddComponent<BoxCollider>().isTrigger = true;
		pieces.GetComponent<BoxCollider>().size = Vector3.one * 0.3f;
		pieces.AddComponent<CeramicDrop>().break1 = pieces.AddComponent<AudioSource>();
		events.vase1.gameObject.AddComponent<Fracture>().pieces = pieces;
		events.vase2 = Add<Rigidbody>("Bottle");
		events.vase2.transform.position = new Vector3(-3f, 1f, 25f);
		events.vase2.useGravity = false;
		events.vase2.drag = 2f;
		events.vase2Mesh = events.vase2.gameObject.AddComponent<MeshRenderer>();
		events.Direction1 = Obj("VaseFallDirection").transform;
		events.Direction1.position = new Vector3(6f, 1.5f, 23f);
		Fan fan = Solid("Fan", new Vector3(5f, 2f, 20f), new Vector3(1f, 0.3f, 1f)).AddComponent<Fan>();
		fan.tag = "Fan";
		fan.anim = fan.gameObject.AddComponent<Animation>();
		fan.anim["FanSpin"].wrapMode = WrapMode.Loop;
		fan.anim.Play("FanSpin");
		for (int i = 0; i < 2; i++)
		{
			CandleLight candle = Solid("TableCandle" + i, new Vector3(2f + i, 0.5f, 16f), new Vector3(0.2f, 0.3f, 0.2f)).AddComponent<CandleLight>();
			candle.tag = "CandleL";
			candle.Anim = candle.gameObject.AddComponent<Animation>();
		}
		CandleLight porchCandle = Solid("PorchCandle", new Vector3(3f, 0.5f, -9f), new Vector3(0.2f, 0.3f, 0.2f)).AddComponent<CandleLight>();
		porchCandle.tag = "CandleL";
		porchCandle.Anim = porchCandle.gameObject.AddComponent<Animation>();
		porchCandle.isOutside = true;

		// The fire: the fireplace, the woodpile, the logs and rocks thrown.
		FirePlace fire = Add<FirePlace>("Fireplace");
		fire.transform.position = new Vector3(-8f, 0f, 20f);
		fire.Sphere = fire.gameObject.AddComponent<SphereCollider>();
		fire.Sphere.isTrigger = true;
		fire.Lighty = Add<Light>("FireLight", fire.transform);
		fire.Lighty.range = 0f;
		fire.CandleLight = Add<Light>("MantelCandleLight", fire.transform);
		fire.CandleLight.range = 0f;
		// The crackle, whose volume follows the fire's light.
		fire.fajr = Looping("fajr", fire.transform);
		// Sitting counts as lit only while the fire burns bright.
		detect.lit = fire.Lighty;
		fire.Rain = weather.Rain;
		fire.Logs = new GameObject[36];
		for (int i = 0; i < 36; i++)
			fire.Logs[i] = Obj("PileLog" + i);
		fire.load1 = Ring();
		fire.spawn1 = Obj("LogSpawn", view).transform;
		fire.spawn1.localPosition = new Vector3(0f, 0f, 0.6f);
		fire.addF = Obj("RockSpawn", view).transform;
		fire.addF.localPosition = new Vector3(0.2f, 0f, 0.6f);
		fire.dirr = Obj("RockAim", view).transform;
		fire.dirr.localPosition = new Vector3(0f, 0.3f, 3f);
		fire.Loggy = Obj("HandLog", hands.transform, false);
		fire.handLog = fire.Loggy.AddComponent<Animation>();
		PlayAnimOnEnable throwLog = fire.Loggy.AddComponent<PlayAnimOnEnable>();
		throwLog.Obj = fire.handLog;
		throwLog.animName = "throwlog";
		fire.Rocky = Obj("HandRock", hands.transform, false);
		fire.handRock = fire.Rocky.AddComponent<Animation>();
		PlayAnimOnEnable1 throwRock = fire.Rocky.AddComponent<PlayAnimOnEnable1>();
		throwRock.Obj = fire.handRock;
		throwRock.animName = "throwrock";
		fire.WindWhoosh = new[] { Add<AudioSource>("Whoosh1", fire.transform), Add<AudioSource>("Whoosh2", fire.transform), Add<AudioSource>("Whoosh3", fire.transform) };
		GameObject fireLocation = Obj("FireLocation", fire.transform);
		fireLocation.tag = "FireLocation";
		GameObject thrownLog = Obj("ThrownLog", Prefabs);
		thrownLog.AddComponent<LogMove>().Log = thrownLog.transform;
		DestroyMe burnt = thrownLog.AddComponent<DestroyMe>();
		burnt.Destroygo = thrownLog;
		burnt.time1 = 3f;
		fire.prefabb = thrownLog;
		GameObject rock = Obj("ThrownRock", Prefabs);
		rock.AddComponent<Rigidbody>();
		rock.AddComponent<BoxCollider>().size = Vector3.one * 0.2f;
		RockHit hit = rock.AddComponent<RockHit>();
		hit.audio1 = new[] { Add<AudioSource>("RockHit1", rock.transform), Add<AudioSource>("RockHit2", rock.transform) };
		fire.ROCKY = rock;
		CandleLight fireWood = Solid("FireplaceWood", new Vector3(-8.5f, 0.3f, 20f), new Vector3(0.6f, 0.6f, 1.5f)).AddComponent<CandleLight>();
		fireWood.tag = "FireplaceL";
		fireWood.isFire = true;
		fireWood.Fireplace = fire;
		TakeLog pile = Trigger("Woodpile", new Vector3(-8f, 0f, 14f), new Vector3(2f, 2f, 2f)).AddComponent<TakeLog>();
		pile.load1 = fire.load1;

		// Pickups that the look-and-use part takes.
		BatteriesSpawn spawns = Add<BatteriesSpawn>("Spawns");
		spawns.batteries = Enumerable.Range(0, 4).Select(i => Pickup<Battery>("Battery", new Vector3(-4f + i, 0.5f, 17f)).gameObject).ToArray();
		spawns.rocks = Enumerable.Range(0, 6).Select(i => Pickup<Rockk>("Rockk", new Vector3(-6f + 2f * i, -0.7f, -12f)).gameObject).ToArray();
		// Metal and wood enough for each recipe once (a trap, a light and the two statues), in a row.
		for (int i = 0; i < 6; i++)
			Pickup<Metal>("Metal1", new Vector3(-15f - i, -0.7f, -15f));
		Pickup<WoodPick>("Wood2", new Vector3(-9f, 0.2f, 15f));
		for (int i = 0; i < 13; i++)
			Pickup<WoodPick>("Wood2", new Vector3(-21f - i, -0.7f, -15f));
		GameObject basement = Obj("Basement", null, false);
		basement.transform.position = new Vector3(40f, -10f, 20f);
		Pickup<Artifact>("Artifact", new Vector3(41f, -10.5f, 22f), basement.transform);

		// Leaving: the car, the basement hatch and its way out, the mine.
		Transform car = Obj("Car").transform;
		car.position = new Vector3(8f, 0f, -24f);
		detect.Car = car;
		CarLeave leave = Trigger("CarDoor", new Vector3(6f, 0f, -24f), new Vector3(2f, 3f, 3f)).AddComponent<CarLeave>();
		leave.load1 = fire.load1;
		leave.cam = camAnim;
		leave.fpsC = player;
		leave.inA = car;
		leave.object1 = player;
		leave.achiev = player;
		leave.xboxM = Obj("XboxLeaveMenu", null, false);
		leave.Canvas = menu.otherCanv[0];
		leave.Anim = health.Anim;
		Ground("Rock", new Vector3(40f, -10f, 20f), new Vector3(10f, 0.4f, 10f)).transform.SetParent(basement.transform, true);
		Solid("CellarDoor", new Vector3(40f, -9f, 24.5f), new Vector3(1.5f, 2f, 0.2f)).transform.SetParent(basement.transform, true);
		basement.transform.Find("CellarDoor").tag = "DoorOut";
		GameObject lamp = Obj("BasementLamp", basement.transform, false);
		lamp.AddComponent<Light>();
		basement.AddComponent<DisableEnableSmth>().obs = new[] { lamp };
		BreakInBasement hatch = Solid("Hatch", new Vector3(5f, 0f, 29.5f), new Vector3(1.5f, 1.5f, 0.2f)).AddComponent<BreakInBasement>();
		hatch.tag = "Hatch";
		hatch.hatch = hatch.GetComponent<BoxCollider>();
		hatch.hatch.enabled = false;
		hatch.breakInCant = Obj("HatchLocked");
		hatch.fpsC = player;
		hatch.camAnim = camAnim;
		hatch.posTel = Obj("BasementSpawn").transform;
		hatch.posTel.position = new Vector3(40f, -10f, 20f);
		hatch.posTel1 = Obj("HatchOutside").transform;
		hatch.posTel1.position = new Vector3(5f, 0f, 27f);
		hatch.basement = basement;
		hatch.volFog = View.gameObject;
		RandomEvents outside = Add<RandomEvents>("OutsideEvents");
		outside.ScreamsEtc = new[] { Add<AudioSource>("Woods North").transform, Add<AudioSource>("Woods East").transform, Add<AudioSource>("Woods West").transform };
		outside.sounds = Clips("Scream", 3);
		outside.Playa = player.transform;
		outside.Growl = Add<AudioSource>("Growl").transform;
		outside.GrowlSounds = Clips("Growl", 2);
		outside.Step = Add<AudioSource>("OutsideSteps").transform;
		outside.StepSounds = Clips("Branch", 2);
		// On from the start: the basement turns it off on the way in and back on on the way out.
		outside.workk = true;
		EnterMine mine = Trigger("MineEntrance", new Vector3(-25f, 0f, -25f), new Vector3(3f, 3f, 3f)).AddComponent<EnterMine>();
		mine.load1 = fire.load1;

		// The debug keys choose the monster; tips; the hand's pickups play their clips.
		DebugDebug debug = Add<DebugDebug>("Debug");
		debug.Ui = Add<Text>("DebugText");
		debug.Ui.text = "F1 Woman\nF2 Leather man\nF3 Mannequin\nF4 Girl\nF5 None";
		debug.Woman = monsters[0];
		debug.Leather = monsters[1];
		debug.Man = monsters[2];
		debug.Girl = monsters[3];
		Tips tips = Add<Tips>("TipsScreen");
		tips.tipText = Add<Text>("TipText", hud);
		tips.alltips = new[] { "Crouch to be heard less.", "Rain puts the fire out sooner.", "Record the house to earn points.", "Leave in the car before dawn." };
	}

	/// <summary>The player's footsteps: their sound, and the clips for the surface the controller touches.</summary>
	static AudioSource Footsteps()
	{
		AudioSource steps = On<AudioSource>(Player);
		steps.volume = 0.175f;
		SurfaceFootstep surface = On<SurfaceFootstep>(Player);
		surface.FpsC = Player;
		surface.FootstepsGrass = Clips("Grass", 10);
		surface.FootstepsRoad = Clips("Road", 10);
		surface.FootstepsWood = Clips("Wood", 10);
		surface.FootstepsWood2 = Clips("Wood2", 10);
		surface.FootstepsMat = Clips("Mat", 4);
		surface.FootstepsRock = Clips("Rock", 10);
		return steps;
	}

	/// <summary>A sound the scene plays on awake and loops, from the volume given: its script turns it up and down.</summary>
	static AudioSource Looping(string name, Transform parent = null, float volume = 0f)
	{
		AudioSource sound = Add<AudioSource>(name, parent);
		sound.clip = new AudioClip { name = name, length = 120f };
		sound.loop = true;
		sound.volume = volume;
		sound.Play();
		return sound;
	}

	static AudioClip[] Clips(string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => new AudioClip { name = name + i }).ToArray();
	}

	static GameObject Solid(string name, Vector3 position, Vector3 size)
	{
		GameObject g = Obj(name);
		g.transform.position = position;
		g.AddComponent<BoxCollider>().size = size;
		return g;
	}

	static GameObject Trigger(string name, Vector3 position, Vector3 size)
	{
		GameObject g = Solid(name, position, size);
		g.GetComponent<BoxCollider>().isTrigger = true;
		return g;
	}

	/// <summary>A floor tile whose tag names its footstep sounds; its top is at the player's feet.</summary>
	static GameObject Ground(string surface, Vector3 centre, Vector3 size)
	{
		GameObject g = Solid(surface + "Ground", centre + new Vector3(0f, -1.1f, 0f), size);
		g.tag = surface;
		return g;
	}

	/// <summary>The ring that fills while E is held: drawn by a renderer that keeps its progress.</summary>
	static GameObject Ring(string name = "HoldRing", Transform parent = null)
	{
		GameObject g = Obj(name, parent);
		g.AddComponent<MeshRenderer>().enabled = false;
		return g;
	}

	/// <summary>A thing to look at and use: tagged, boxed and drawn, with its script.</summary>
	static T Thing<T>(string name, string tag, Vector3 position, float size = 1f) where T : Component
	{
		GameObject g = Solid(name, position, Vector3.one * size);
		g.tag = tag;
		g.AddComponent<MeshRenderer>();
		return g.AddComponent<T>();
	}

	/// <summary>A pickup that shows and takes away its own object.</summary>
	static T Pickup<T>(string tag, Vector3 position, Transform parent = null) where T : MonoBehaviour
	{
		T c = Thing<T>(tag + "Pickup", tag, position, 0.3f);
		if (parent != null)
			c.transform.SetParent(parent, true);
		typeof(T).GetField("Note").SetValue(c, c.gameObject);
		return c;
	}
}
