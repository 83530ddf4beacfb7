using UnityEngine;

namespace Example
{
	/// <summary>
	/// Builds each scene as the objects its scripts look up: names, parents, components, tags and
	/// positions that keep the buttons apart. No art and no scene files. Components start in the
	/// order they are added, so each scene adds them in the order its scripts need.
	/// </summary>
	public static class Scenes
	{
		public static void Build(string scene)
		{
			if (scene == "SceneMenu")
			{
				BuildMenu();
			}
			else if (scene == "SceneMain")
			{
				BuildMain();
			}
		}

		private static void BuildMenu()
		{
			Make("AudioManager", null, 0f, 0f).AddComponent<AudioManager>();
			GameObject menu = Make("Menu", null, 0f, 0f);
			menu.AddComponent<Menu>();
			menu.AddComponent<PiracyCheck>();
			MainCamera();
			Box(Make("Ground", null, 0f, -6.5f, "Ground"), 40f, 1f);
			Box(Make("LevelBounds", null, 0f, -15f, "LevelBounds"), 60f, 2f).isTrigger = true;
			Clouds();

			GameObject title = Make("Title", null, 0f, 3.5f);
			Box(title, 6f, 1.2f);
			title.AddComponent<Rigidbody2D>();
			Make("TitleSprite", title, 0f, 0f).AddComponent<Animator>();
			title.AddComponent<TitleButton>();
			for (int i = 1; i <= 4; i++)
			{
				GameObject letter = Make("Letter" + i, null, 2f * i - 5f, 2f);
				Box(letter, 0.8f, 0.8f);
				letter.AddComponent<Rigidbody2D>();
				letter.AddComponent<TitleLetter>();
			}

			// SettingsButton and BackButton play their pages on the Animator two levels up.
			GameObject pages = Make("MenuPages", null, 0f, 0f);
			pages.AddComponent<Animator>();
			GameObject main = Make("Main", pages, 0f, 0f);
			main.AddComponent<ButtonContainer>();
			Pressable("Start1P", main, -2f, 0.5f).AddComponent<StartButton>();
			Pressable("Start2P", main, 2f, 0.5f).AddComponent<StartButton>();
			Pressable("SettingsButton", main, 0f, -0.7f).AddComponent<SettingsButton>();
			Pressable("FBButton", main, -7f, -4f).AddComponent<FBButton>();
			Pressable("GCButton", main, -5.5f, -4f).AddComponent<GCButton>();
			Pressable("AppstoreButton", main, -4f, -4f).AddComponent<AppstoreButton>();
			Box(Make("LinkButton", main, -2f, -4f), 1.4f, 0.8f).gameObject.AddComponent<LinkButton>();
			Box(Make("LinkButton2", main, 2f, -4f), 1.4f, 0.8f).gameObject.AddComponent<LinkButton2>();
			Pressable("EPButton", main, 5.5f, -4f).AddComponent<EPButton>();
			Pressable("FullscreenButton", main, 7f, -4f).AddComponent<FullscreenButton>();
			GameObject settings = Make("Settings", pages, 0f, -10f);
			Pressable("BackButton", settings, -5f, 0f).AddComponent<BackButton>();
			Toggle("MusicButton", settings, -3f).AddComponent<MusicButton>();
			Toggle("SFXButton", settings, -1f).AddComponent<SFXButton>();
			Toggle("TwoButtonsButton", settings, 1f).AddComponent<TwoButtonsButton>();
			Toggle("EndlessButton", settings, 3f).AddComponent<EndlessButton>();
			Toggle("ReplaysButton", settings, 5f).AddComponent<ReplaysButton>();

			Rig("P1", "P1", -5f, true);
			Rig("P1G", "P1", -8f, true);
			Rig("P2", "P2", 5f, true);
			Rig("P2G", "P2", 8f, true);
			Make("P1InputReceiver", null, 0f, 0f).AddComponent<InputReceiverMenu>();
			Make("P2InputReceiver", null, 0f, 0f).AddComponent<InputReceiverMenu>();
		}

		private static void BuildMain()
		{
			Make("AudioManager", null, 0f, 0f).AddComponent<AudioManager>();
			MainCamera().AddComponent<CameraFollow>();
			// Score starts before Game, which calls score.updateScore().
			GameObject game = Make("Game", null, 0f, 0f);
			Text("Score", game, 0f, 4.8f).AddComponent<Score>();
			game.AddComponent<Game>();

			GameObject buttons = Make("Buttons", null, 0f, 0f);
			buttons.AddComponent<Animator>();
			buttons.AddComponent<Buttons>();
			buttons.AddComponent<ButtonContainer>();
			GameObject one = Make("OneButton", buttons, 0f, 0f);
			Control("Button1", one, -5f);
			Control("Button2", one, 5f);
			GameObject two = Make("TwoButtons", buttons, 0f, 0f);
			Control("Button1g", two, -6.5f);
			Control("Button1p", two, -3.5f);
			Control("Button2p", two, 3.5f);
			Control("Button2g", two, 6.5f);

			GameObject ground = Make("Ground", null, 0f, -5f, "Ground");
			Box(ground, 40f, 1f);
			ground.AddComponent<Ground>();
			Make("Grass", ground, 0f, 0f);
			GameObject rain = Make("Rain", Make("GrassRainy", ground, 0f, 0f), 0f, 10f);
			rain.AddComponent<ParticleSystem>();
			rain.AddComponent<Renderer>();
			rain.AddComponent<Rain>();
			Box(Make("LevelBounds", null, 0f, -15f, "LevelBounds"), 60f, 2f).isTrigger = true;

			// Mode starts before the GoalParents, so the goal sets it turns off never start.
			GameObject mode = Make("Mode", null, 0f, 0f);
			mode.AddComponent<Mode>();
			foreach (string set in new[] { "Goals", "MiniGoals", "BigGoals" })
			{
				GameObject goals = Make(set, mode, 0f, 0f);
				GoalFrame("Goal1", goals, -8.5f);
				GoalFrame("Goal2", goals, 8.5f);
			}
			Text("GoalRed", null, 0f, 2.5f);
			Text("GoalBlue", null, 0f, 2.5f);

			Make("Spawn1", null, -3f, 1f);
			Make("Spawn2", null, 3f, 1f);
			GameObject ball = Make("Ball", null, 0f, 1f);
			Ball script = ball.AddComponent<Ball>();
			script.noBounceMat = new PhysicsMaterial2D("noBounce");
			foreach (string kind in new[] { "PhysicsEuropean", "PhysicsAmerican", "PhysicsBeach" })
			{
				GameObject physics = Make(kind, ball, 0f, 0f, "Ball");
				Box(physics, 0.5f, 0.5f).sharedMaterial = new PhysicsMaterial2D("bounce");
				physics.AddComponent<Rigidbody2D>();
				physics.AddComponent<BallCol>();
				Make("BallGraphic", physics, 0f, 0f).AddComponent<BallRandom>();
				Make("Shadow", physics, 0f, 0f).AddComponent<Shadow>();
				Make("Reflection", physics, 0f, 0f).AddComponent<ShadowGround>();
			}
			Text("Info", null, 0f, 4f).AddComponent<Info>();
			GameObject ready = Make("Ready", null, 0f, 2f);
			foreach (string guides in new[] { "GuidesPC", "GuidesIOS" })
			{
				GameObject parent = Make(guides, ready, 0f, 0f);
				foreach (string guide in new[] { "Guide1", "Guide2", "Guide1two", "Guide2two" })
				{
					Make(guide, parent, 0f, 0f);
				}
			}
			ready.AddComponent<Ready>();
			Make("ModeFTF", null, 0f, 2.5f);
			Make("ModeEndless", null, 0f, 2.5f);
			Make("OOB", null, 0f, 2.5f);
			GameObject indicator = Make("BallIndicator", null, 0f, 5.5f);
			Make("Indicator", indicator, 0f, 0f);
			indicator.AddComponent<BallIndicator>();

			Rig("P1", "P1", -4f, false);
			Rig("P1G", "P1", -7f, false);
			Rig("P2", "P2", 4f, false);
			Rig("P2G", "P2", 7f, false);
			Make("P1InputReceiver", null, 0f, 0f).AddComponent<InputReceiver>();
			Make("P2InputReceiver", null, 0f, 0f).AddComponent<InputReceiver>();

			GameObject replay = Make("ReplayHandler", null, 0f, 3.5f);
			replay.AddComponent<ReplayHandler>();
			Pressable("ButtonReplay", replay, 0f, 0f).AddComponent<ReplayButton>();
			Pressable("ResetButton", null, -8f, 4.5f).AddComponent<ResetButton>();

			// The result screen waits above the field until the match is over.
			GameObject result = Make("Continue", null, 0f, 20f);
			foreach (string shown in new[] { "BlueWins", "RedWins", "Flawless" })
			{
				Make(shown, result, 0f, 0f);
			}
			GameObject winBalls = Make("WinBalls", result, 0f, 0f);
			for (int i = 1; i <= 3; i++)
			{
				GameObject winBall = Make("WinBall" + i, winBalls, 2f * i - 4f, 0f);
				winBall.AddComponent<Rigidbody2D>();
				Make("BallGraphic", winBall, 0f, 0f);
				winBall.AddComponent<BallWin>();
			}
			result.AddComponent<Continue>();
			Pressable("ContinueButton", result, -3f, -3.5f).AddComponent<ContinueButton>();
			Pressable("RematchButton", result, 0f, -3.5f).AddComponent<RematchButton>();
			Pressable("MenuButton", result, 3f, -3.5f).AddComponent<MenuButton>();
			Clouds().AddComponent<DisableIfLowend>();
		}

		private static GameObject Make(string name, GameObject parent, float x, float y, string tag = null)
		{
			GameObject go = new GameObject(name);
			if (parent != null)
			{
				go.transform.parent = parent.transform;
			}
			go.transform.localPosition = new Vector3(x, y, 0f);
			if (tag != null)
			{
				go.tag = tag;
			}
			return go;
		}

		private static BoxCollider2D Box(GameObject go, float width, float height)
		{
			BoxCollider2D box = go.AddComponent<BoxCollider2D>();
			box.size = new Vector2(width, height);
			return box;
		}

		private static GameObject Text(string name, GameObject parent, float x, float y)
		{
			GameObject go = Make(name, parent, x, y);
			go.AddComponent<tk2dTextMesh>();
			return go;
		}

		private static GameObject MainCamera()
		{
			GameObject camera = Make("MainCamera", null, 0f, 0f, "MainCamera");
			camera.transform.position = new Vector3(0f, 0f, -10f);
			camera.AddComponent<Camera>();
			camera.AddComponent<TouchInput>();
			return camera;
		}

		private static GameObject Clouds()
		{
			GameObject clouds = Make("Clouds", null, 0f, 6f);
			GameObject cloud = Make("Cloud", clouds, 0f, 0f);
			cloud.AddComponent<Animator>();
			cloud.AddComponent<AnimationRandom>();
			return clouds;
		}

		// A button with a collider and a sprite child for each look.
		private static GameObject Pressable(string name, GameObject parent, float x, float y, params string[] looks)
		{
			GameObject go = Make(name, parent, x, y);
			Box(go, 1.4f, 0.8f);
			foreach (string look in looks.Length > 0 ? looks : new[] { "Up", "Down" })
			{
				Make(look, go, 0f, 0f).AddComponent<tk2dSprite>();
			}
			return go;
		}

		private static GameObject Toggle(string name, GameObject parent, float x)
		{
			return Pressable(name, parent, x, 0f, "OnUp", "OnDown", "OffUp", "OffDown");
		}

		private static void Control(string name, GameObject parent, float x)
		{
			GameObject button = Pressable(name, parent, x, -6.5f);
			button.transform.FindChild("Up").gameObject.AddComponent<ButtonIOS>();
			button.transform.FindChild("Down").gameObject.AddComponent<ButtonIOS>();
			Make("Arrow", button, 0f, 0.8f);
			Make("Check", button, 0f, 0.8f);
			button.AddComponent<Button>();
		}

		private static void GoalFrame(string name, GameObject parent, float x)
		{
			GameObject goal = Make(name, parent, x, -3.5f);
			GameObject trigger = Make("Goal", goal, 0f, 0f);
			Box(trigger, 0.8f, 2f).isTrigger = true;
			trigger.AddComponent<Goal>();
			Make("GoalGraphic", goal, 0f, 0f);
			Make("Shadow", goal, 0f, 0f).AddComponent<ShadowGoal>();
			goal.AddComponent<GoalParent>();
		}

		/// <summary>
		/// A ragdoll: its parts carry the side's tag, and the skin sprite the tag SkinP1, SkinP1G,
		/// SkinP2 or SkinP2G.
		/// </summary>
		private static void Rig(string name, string side, float x, bool menu)
		{
			GameObject p = Make(name, null, x, -3f, side);
			GameObject torso = Make("Torso", p, 0f, 0.5f, side);
			torso.AddComponent<Rigidbody2D>();
			Box(torso, 0.3f, 0.65f);
			Make("HeadCol", torso, 0f, 0.6f, side);
			GameObject head = Make("Head", p, 0f, 1.2f, side);
			head.AddComponent<Rigidbody2D>();
			head.AddComponent<HingeJoint2D>();
			head.AddComponent<Head>();
			Make("Hair", head, 0f, 0.2f).AddComponent<tk2dSprite>();
			Make("Face", head, 0f, 0f, "Skin" + name).AddComponent<tk2dSprite>();
			// The scripts turn the arms' motors on and off; the legs' motors are always on.
			foreach (string limb in new[] { "ArmB", "ArmF", "Leg", "LegKick" })
			{
				HingeJoint2D joint = Make(limb, p, 0f, limb.StartsWith("Arm") ? 0.5f : -0.5f, side).AddComponent<HingeJoint2D>();
				joint.useMotor = limb.StartsWith("Leg");
			}
			HingeJoint2D leg = p.transform.FindChild("Leg").GetComponent<HingeJoint2D>();
			leg.limits = new JointAngleLimits2D { min = -60f, max = 6f };
			GameObject grounder = Make("Grounder", p, 0f, -0.8f, side);
			Box(grounder, 0.4f, 0.2f);
			if (menu)
			{
				grounder.AddComponent<GrounderMenu>();
				p.AddComponent<PlayerMenu>();
				return;
			}
			grounder.AddComponent<Grounder>();
			Make("TorsoWB", torso, 0f, 0f);
			Make("SkinWB", p.transform.FindChild("ArmB").gameObject, 0f, 0f);
			Make("SkinWB", p.transform.FindChild("ArmF").gameObject, 0f, 0f);
			foreach (string part in new[] { "Torso", "ArmB", "ArmF", "Leg", "LegKick" })
			{
				GameObject outfit = p.transform.FindChild(part).gameObject;
				outfit.AddComponent<tk2dSprite>();
				if (name.EndsWith("G"))
				{
					outfit.AddComponent<RandomOutfitG>();
				}
				else
				{
					outfit.AddComponent<RandomOutfit>();
				}
			}
			// The AI trigger sits two levels below its Player.
			GameObject aiTrigger = Make("AITrigger", torso, 2f * (x < 0f ? 1f : -1f), 0f);
			Box(aiTrigger, 3f, 3f).isTrigger = true;
			aiTrigger.AddComponent<AITrigger>();
			GameObject extra = Make("ExtraAICol", torso, 0f, 1.5f);
			Box(extra, 1f, 1f).isTrigger = true;
			extra.AddComponent<ExtraAICol>();
			p.AddComponent<Player>();
		}
	}
}
