// The dance scene: the PBase object with DanceScene and its two modes (SceneManual with DirectorManual, SceneAuto with
// DirectorAuto, each with its RoleXML) and their UI under UI Root (the move bar, the routine's slots with their RadioSliders,
// start, the effect buttons, next, the fire tip; pause and resume); the princess and the prince as UserControlAI roles
// (NavMeshAgent, the "1001" model with PrincessRole / PrinceRole, CustomAnimator and the dance states), the named places,
// the follow camera on its rig (TargetChange, camera moves), the firework camera with the Firework touch area, the
// "FireworkPool" spawn pool, the effect particles with CustomMark, the dancers' sparkle (AppendChild), the rim effect
// (ShaderEffect) and the stage light.
using System.Collections.Generic;
using UnityEngine;

namespace Player {

	public static partial class Scenes {
		// The dance moves: dance index 1..6 (the "Dance" value), each with its clip and state of that length.
		static readonly float[] DanceMoveLengths = { 1.5f, 1f, 1.5f, 1f, 1.5f, 1f };
		const int DanceSlots = 6;
		static readonly string[] DanceEffects = { "Heart", "Star", "Flower" };

		[Scene]
		public static void DanceScene() {
			GameObject uiRoot = Build.UIRoot();
			Build.BaseAnchors(uiRoot);

			GameObject art = Build.Node("Art");

			// The dancers, each on its walking object, and the places they are put or walk to.
			AnimatorController dancing = DanceController();
			UserControlAI princess = DanceRole(art, "Princess", "Entities/Character/Prefab/Princess", -1f, dancing, "CameraWatch");
			PrincessRole princessRole = Build.Add<PrincessRole>(princess.rolePairs[0]);
			Build.Add<ChangeSpring>(princess.rolePairs[0]);
			UserControlAI prince = DanceRole(art, "Prince", "Entities/Character/Prefab/Prince", 1f, dancing, "PrinceWatch");
			Build.Add<PrinceRole>(prince.rolePairs[0]);

			GameObject targets = Build.Node("Targets", art);
			Build.Node("PrincessOrigin", targets, -1f, 0, 0).transform.rotation = Quaternion.Euler(0, 90, 0);
			Build.Node("PrincePos", targets, 1f, 0, 0).transform.rotation = Quaternion.Euler(0, -90, 0);
			Build.Node("PrincessWatch", targets, 0, 0, -2f).transform.rotation = Quaternion.Euler(0, 0, 0);

			// The follow camera on its rig: the rig's Animator plays the camera moves, TargetChange aims it at the dancers.
			GameObject rig = Build.Node("CameraRig", art, 0, 1.5f, -8f);
			Build.Add<Animator>(rig, a => a.runtimeAnimatorController = CameraController("DanceStart", "TurnToPrince"));
			Build.Add<CustomAnimator>(rig);
			GameObject followGo = Build.Node("FollowCamera", rig);
			followGo.tag = "MainCamera";
			Build.Add<Camera>(followGo, c => { c.cullingMask = ~(1 << Build.UILayer); c.depth = 0; });
			AnimationCamera followCamera = Build.Add<AnimationCamera>(followGo);
			TargetChange targetChange = Build.Add<TargetChange>(rig, t => {
				t.rolePairs = new[] { princess.rolePairs[0] };
				t.prince = prince.gameObject;
				t.followCamera = followCamera;
				t.midMode = true;
			});

			// The firework camera (shown by the switch after the dance) and the touch area that shoots where it is tapped.
			GameObject fireworkCam = Build.Node("FireworkCamera", art, 0, 1f, -10f);
			fireworkCam.tag = "MainCamera";
			Build.Add<Animator>(fireworkCam, a => a.runtimeAnimatorController = CameraController());
			Build.Add<Camera>(fireworkCam, c => { c.cullingMask = ~(1 << Build.UILayer); c.depth = 0; });
			Build.Add<UICamera>(fireworkCam);
			Build.Add<AnimationCamera>(fireworkCam);
			GameObject area = Build.Node("Firework", fireworkCam, 0, 3f, 20f);
			Build.Add<BoxCollider>(area, c => c.size = new Vector3(40, 24, 0.1f));
			Build.Add<DragObject>(area);
			Build.Add<Firework>(area, f => {
				f.shootPosition = Build.Node("ShootPosition", area, 0, -8f, -6f).transform;
				f.randomPosition = new List<Transform> {
					Build.Node("Random0", area, -8f, 8f, -2f).transform,
					Build.Node("Random1", area, 8f, 8f, -2f).transform,
					Build.Node("Random2", area, 0, 2f, -2f).transform,
					Build.Node("Random3", area, 0, 2f, 2f).transform,
				};
				f.boomParticle = new List<GameObject> { Resources.Load<GameObject>("DanceScene/Boom1"), Resources.Load<GameObject>("DanceScene/Boom2") };
				f.refParticle = Resources.Load<GameObject>("DanceScene/Boom1");
				f.clickParticle = Resources.Load<GameObject>("DanceScene/ClickParticle");
			});
			fireworkCam.SetActive(false);

			GameObject pool = Build.Node("FireworkPool", art);
			Build.Add<PathologicalGames.SpawnPool>(pool, p => {
				p.poolName = "FireworkPool";
				p.prefabs = new List<Transform> { Resources.Load<GameObject>("DanceScene/ParamoveEntity").transform };
			});

			CameraSwitcher switcher = Build.Add<CameraSwitcher>(art, s => s.cameraList = new List<GameObject> { followGo, fireworkCam });

			// The effects: the stage light is always on (marked open: a resume restarts it); the tapped ones play once.
			GameObject effects = Build.Node("Effects", art);
			var particles = new List<ParticleSystem>();
			GameObject stageLight = Build.Node("StageLight", effects, 0, 4f, 0);
			particles.Add(Build.Add<ParticleSystem>(stageLight));
			Build.Add<CustomMark>(stageLight, m => m.open = true);
			foreach (string effect in DanceEffects) {
				GameObject go = Build.Node(effect, effects, 0, 2f, 0);
				particles.Add(Build.Add<ParticleSystem>(go, p => { p.playOnAwake = false; p.loop = false; p.duration = 2f; }));
				Build.Add<CustomMark>(go, m => m.open = false);
			}
			// The sparkle that the stage adds around each dancer (the models are tagged "Dancer").
			princess.rolePairs[0].tag = prince.rolePairs[0].tag = "Dancer";
			Build.Add<AppendChild>(effects, a => a.appendList.List = new List<AppendChild.AddGameObject> {
				new AppendChild.AddGameObject { target = "Dancer", childrenList = new List<GameObject> { Resources.Load<GameObject>("DanceScene/DancerSparkle") } },
			});
			// The spotlight on the stage, its colour pulsing.
			GameObject spot = Build.Node("Spotlight", art, 0, 5f, 0);
			Build.Renderer<MeshRenderer>(spot).sharedMaterial.SetColor("_TintColor", Color.white);
			Build.Add<LightFlash>(spot, l => { l.targetType = TargetType.Color; l.targetName = "_TintColor"; l.colorGradient = new Gradient(); l.speed = 0.5f; });

			// The rim light on both dancers' bodies while a move is previewed.
			Material rim = new Material(Shader.Find("Custom/DanceRim"));
			rim.name = "DanceRim";
			rim.SetFloat("_Rim", 0);
			rim.SetFloat("_Inside", 0);
			var replacements = new List<WellFired.Shared.MatirialReplaceTarget.Replacement>();
			foreach (GameObject model in new[] { princess.rolePairs[0], prince.rolePairs[0] })
				foreach (SkinnedMeshRenderer body in model.GetComponentsInChildren<SkinnedMeshRenderer>(true))
					replacements.Add(new WellFired.Shared.MatirialReplaceTarget.Replacement { render = body, material = rim });
			ShaderEffect shaderEffect = Build.Add<ShaderEffect>(Build.Node("RimEffect", art), e => {
				e.RimEffect = true;
				e.rimCurve = new AnimationCurve();
				e.insideCurve = new AnimationCurve();
				e.shaderTime = 0.5f;
				e.replacementList.List = replacements;
			});

			// The clips of the dance moves by dance index (0: idle, no clip).
			var clips = new List<AnimationClip> { null };
			for (int i = 0; i < DanceMoveLengths.Length; i++) clips.Add(new AnimationClip { name = "dance" + (i + 1), length = DanceMoveLengths[i] });

			// The scene script and its two modes, each with its director; both start hidden and DanceScene shows one.
			GameObject pbase = Build.Node("PBase");
			GameObject manualGo = Build.Node("SceneManual", pbase);
			GameObject autoGo = Build.Node("SceneAuto", pbase);
			System.Action<DirectorBase> director = d => {
				d.followCamera = followCamera;
				d.switchCamera = switcher;
				d.targetChange = targetChange;
				d.princess = princess;
				d.prince = prince;
				d.roleXML = d.GetComponent<RoleXML>();
				d.targetRoot = targets;
				d.danceClips = clips;
				d.particleList = particles;
			};
			GameObject manualDirector = Build.Node("DirectorManual", manualGo);
			Build.Add<RoleXML>(manualDirector);
			DirectorManual directorManual = Build.Add<DirectorManual>(manualDirector, d => { director(d); d.replace = shaderEffect; });
			GameObject autoDirector = Build.Node("DirectorAuto", autoGo);
			Build.Add<RoleXML>(autoDirector);
			DirectorAuto directorAuto = Build.Add<DirectorAuto>(autoDirector, d => director(d));

			// The manual mode's UI: the move bar, the routine's slots, start, the effect buttons, next and the fire tip.
			GameObject manualPanel = Build.Node("Manual", uiRoot);
			GameObject moveBar = Build.Node("MoveBar", manualPanel, 0, -310);
			var moves = new List<BarItem>();
			for (int i = 1; i <= DanceMoveLengths.Length; i++) {
				UIButton b = Build.Button(moveBar, "Move" + i, null, null, -375 + (i - 1) * 150, 0, 120, 100);
				b.GetComponent<UISprite>().spriteName = "dance_move_" + i;
				int index = i;
				moves.Add(Build.Add<BarItem>(b.gameObject, m => { m.index = index; m.markName = "Move" + index; }));
			}
			GameObject slotBar = Build.Node("SlotBar", manualPanel, 0, -170);
			var slots = new List<GameObject>();
			for (int i = 1; i <= DanceSlots; i++) {
				GameObject slot = Build.Node("Slot" + i, slotBar, -375 + (i - 1) * 150, 0);
				Build.Add<UISprite>(slot, s => { s.spriteName = "slot_bg"; s.width = 110; s.height = 110; s.depth = 1; });
				GameObject icon = Build.Node("Icon", slot);
				Build.Add<UISprite>(icon, s => { s.width = 90; s.height = 90; s.depth = 2; });
				icon.SetActive(false);
				GameObject sliderGo = Build.Node("Slider", slot);
				UISprite fore = Build.Add<UISprite>(Build.Node("Forground", sliderGo), s => { s.spriteName = "slot_ring"; s.width = 125; s.height = 125; s.depth = 3; });
				GameObject thumbGo = Build.Node("Thumb", sliderGo);
				Build.Add<UISprite>(thumbGo, s => { s.spriteName = "slot_thumb"; s.width = 20; s.height = 20; s.depth = 4; });
				ThumbFollow thumb = Build.Add<ThumbFollow>(thumbGo, t => t.followParticle = Resources.Load<GameObject>("DanceScene/ThumbParticle"));
				RadioSlider slider = Build.Add<RadioSlider>(sliderGo, r => { r.forground = fore; r.thumb = thumb; });
				Build.Add<BarItem>(slot, b => { b.node = icon; b.userData = slider; b.markName = "Slot" + i; });
				slots.Add(slot);
			}
			UIButton start = Build.Button(manualPanel, "Start", null, null, 430, -170, 120, 100);
			GameObject effectBar = Build.Node("EffectBar", manualPanel, 430, 0);
			var effectButtons = new List<UIButton>();
			for (int i = 0; i < DanceEffects.Length; i++) effectButtons.Add(Build.Button(effectBar, DanceEffects[i], null, null, 0, 150 - i * 120, 100, 100));
			UIButton next = Build.Button(manualPanel, "Next", null, null, 430, -300, 120, 100);
			// The hint to tap the sky, blinking until the first tap (Flash stops it on "StopFireTip").
			UISprite fireTip = Build.Sprite(manualPanel, "FireTip", "fire_tip", 0, 100, 300, 80, 10);
			Object.DestroyImmediate(fireTip.GetComponent<BoxCollider>());
			Build.Add<Flash>(fireTip.gameObject, f => { f.target = fireTip.gameObject; f.mode = Flash.FlashMode.Infinite; });
			fireTip.gameObject.SetActive(false);
			manualPanel.SetActive(false);

			Build.Add<SceneManual>(manualGo, m => {
				m.director = directorManual;
				m.panel = manualPanel;
				m.barItemList = slots;
				m.moveList = moves;
				m.effectList = effectButtons;
				m.startButton = start;
				m.nextButton = next;
				m.moveBar = moveBar;
				m.effectBar = effectBar;
			});

			// The auto mode's UI: pause and resume.
			GameObject autoPanel = Build.Node("Auto", uiRoot);
			UIButton pause = Build.Button(autoPanel, "Pause", null, null, 430, -300, 100, 100);
			UIButton resume = Build.Button(autoPanel, "Resume", null, null, 430, -300, 100, 100);
			autoPanel.SetActive(false);
			Build.Add<SceneAuto>(autoGo, a => { a.director = directorAuto; a.panel = autoPanel; a.pauseButton = pause; a.resumeButton = resume; });

			manualGo.SetActive(false);
			autoGo.SetActive(false);
			Build.Add<global::DanceScene>(pbase, d => { d.manualMode = manualGo.GetComponent<SceneManual>(); d.autoMode = autoGo.GetComponent<SceneAuto>(); });
			Build.Add<ActiveObject>(pbase, a => a.objectList = new List<GameObject> { fireTip.gameObject });
		}

		// "Art/<holder>": the walking object (UserControlAI, NavMeshAgent) with the role's model "1001" (the pair of the
		// chosen princess), which carries the Animator with the dance states, CustomAnimator and the camera's watch point.
		static UserControlAI DanceRole(GameObject art, string holder, string prefab, float x, AnimatorController ctrl, string watch) {
			GameObject go = Build.Node(holder, art, x, 0, 0);
			NavMeshAgent agent = Build.Add<NavMeshAgent>(go);
			GameObject model = (GameObject)Object.Instantiate(Resources.Load<GameObject>(prefab));
			model.name = "1001";
			model.transform.SetParent(go.transform, false);
			Animator animator = model.GetComponent<Animator>() ?? model.AddComponent<Animator>();
			animator.runtimeAnimatorController = ctrl;
			Build.Add<CustomAnimator>(model);
			Build.Node(watch, model, 0, 1.5f, 0);
			return Build.Add<UserControlAI>(go, u => { u.agent = agent; u.rolePairs = new[] { model }; });
		}

		// The dancers' states, led by the "Dance" value: each move (1..6) and the prince's intro (-2) go back to idle when
		// they end; standing (-4, after a preview or the routine) and watching the fireworks (10) hold.
		static AnimatorController DanceController() {
			var ctrl = new AnimatorController { defaultState = "Idle" };
			ctrl.AddState("Idle", 2f, true);
			System.Action<string, int, float, bool> state = (name, value, length, hold) => {
				ctrl.AddState(name, length, hold);
				ctrl.AddTransition("any", name, 0.05f).AddCondition(AnimatorConditionMode.Equals, value, "Dance");
				if (!hold) ctrl.AddTransition(name, "Idle", 0.05f).hasExitTime = true;
			};
			state("Intro", -2, 1f, false);
			state("Stand", -4, 2f, true);
			for (int i = 0; i < DanceMoveLengths.Length; i++) state("Dance" + (i + 1), i + 1, DanceMoveLengths[i], false);
			state("Watch", 10, 2f, true);
			return ctrl;
		}

		// A camera rig's moves: the screen going dark and light again, and the named moves (1 s each).
		static AnimatorController CameraController(params string[] moves) {
			var ctrl = new AnimatorController { defaultState = "Idle" };
			ctrl.AddState("Idle", 1f, true);
			ctrl.AddState("Black", 1f);
			ctrl.AddState("Light", 1f);
			foreach (string move in moves) ctrl.AddState(move, 1f);
			return ctrl;
		}
	}
}
