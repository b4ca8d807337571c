// The eat and tea scene: the princess and the prince at the table (RoleBase roles with CustomAnimator, their Animator
// controllers with the eat, drink and gesture states and RoleAnimationEvent on the model), the foods, the juice, the
// teapot and the two cups of tea, the shared food box, the table top, the generation floor, the finger hint and the PBase object with EatScene.
using UnityEngine;

namespace Player {

	public static partial class Scenes {
		// The layers that Food.hitMask (the roles) and Food.genMask (the floor that respawns dropped food) name.
		public const int EatRoleLayer = 8;
		public const int EatGroundLayer = 9;

		[Scene]
		public static void EatScene() {
			GameObject uiRoot = Build.UIRoot();
			Build.MainCamera(null, "Main Camera");
			Build.BaseAnchors(uiRoot);
			// The finger hint (a Spine finger) pointing from the table to the roles.
			GameObject finger = Build.Node("finger", uiRoot, -100, -150);
			Build.Add<SkeletonAnimation>(finger);
			Build.Add<FingerTip>(finger);

			GameObject art = Build.Node("Art");
			GameObject table = Build.Node("Table", art, 0, -2, 0);
			// The table top, its face under the cups and the plates: the food and the cups rest in it, and food let go
			// over it falls onto it; its front stays behind the food's, so a press on the food finds the food.
			Build.Add<BoxCollider>(Build.Node("Top", table, 0, -0.15f, 0.5f), c => c.size = new Vector3(5, 1.2f, 1));
			// One food box for both roles.
			DampBox box = Build.Add<DampBox>(Build.Node("box", table, 0, 0.9f, 1));

			global::Princess princess = EatRole<global::Princess>(art, "Princess", "princess", -2.8f, box, 10);
			global::Prince prince = EatRole<global::Prince>(art, "Prince", "prince", 2.8f, box, 9);
			prince.flower = Build.Node("flower", prince.gameObject, -0.5f, 0.2f, -0.6f);
			prince.flower.SetActive(false);
			prince.birdPosition = Build.Node("birdPosition", prince.gameObject, -0.5f, 0.6f, -0.6f);
			prince.bird = Resources.Load<GameObject>("EatScene/Bird");
			prince.magicParticle = Resources.Load<GameObject>("EatScene/MagicParticle");

			// Food (fork and plate), juice (right hand) and the teapot, each in its slot: respawns go to the slot.
			EatFood<NormalFood>(table, "Food1", "cake", -1.2f, 1, false, 3);
			EatFood<NormalFood>(table, "Food2", "cookie", -0.4f, 1, false, 3);
			EatFood<NormalFood>(table, "Food3", "juice", 0.4f, 2, true, 3);
			TeaFood teapot = EatFood<TeaFood>(table, "Teapot", "teapot", 1.2f, 0, false, 100000);
			teapot.water = Resources.Load<GameObject>("EatScene/Tea");
			teapot.cup1 = EatCup(table, "Cup1", -1.6f, -1);
			teapot.cup2 = EatCup(table, "Cup2", 1.6f, 1);

			// The floor below the table: food dropped on it is made again at its place.
			GameObject floor = Build.Node("Floor", art, 0, -5, 0);
			floor.layer = EatGroundLayer;
			Build.Add<BoxCollider>(floor, c => c.size = new Vector3(14, 1, 4));

			Build.Add<global::EatScene>(Build.Node("PBase"));
		}

		// "Art/<Holder>/<name>": the role (collider on the hit layer, fork, plate, hands) and its model with the
		// Animator and RoleAnimationEvent. Eat values: 1 food, 2 juice, 3 tea; gesture i plays at i + 4.
		static T EatRole<T>(GameObject art, string holder, string name, float x, DampBox box, int lastEat) where T : RoleBase {
			GameObject go = Build.Node(name, Build.Node(holder, art, x, 0.8f, 3));
			go.layer = EatRoleLayer;
			Build.Add<BoxCollider>(go, c => c.size = new Vector3(2, 4, 1));
			Build.Add<CustomAnimator>(go);
			T role = Build.Add<T>(go, r => { r.nodeLeft = "hand_L"; r.nodeRight = "hand_R"; r.box = box; });
			float side = x < 0 ? 1 : -1;
			role.plate = Build.Node("plate", go, side * 1.1f, -2.4f, -2.5f);
			role.plate.SetActive(false);
			role.fork = Build.Node("fork", go, side * 0.6f, -0.6f, -0.6f);
			role.fork.SetActive(false);
			Build.Node("hand_L", go, -0.7f, -0.5f, -0.6f);
			Build.Node("hand_R", go, 0.7f, -0.5f, -0.6f);

			var ctrl = new AnimatorController { defaultState = "idle" };
			ctrl.AddState("idle", 2f, true);
			EatState(ctrl, 1, "eat", 4f, "Eat", 0.3f, 3.9f);
			EatState(ctrl, 2, "drinkJuice", 3f, "DrinkJuice", 0.2f, 2.8f);
			EatState(ctrl, 3, "drinkTea", 3f, "DrinkTea", 0.2f, 2.8f);
			for (int eat = 5; eat <= lastEat; eat++) {
				bool magic = typeof(T) == typeof(global::Prince) && eat == 9;
				AnimatorState s = EatState(ctrl, eat, magic ? "magicBird" : "gesture" + (eat - 4), magic ? 4f : 2.5f, null, 0, 0);
				if (magic) s.events.Add(new AnimationEvent { functionName = "MagicBird", time = 2f, intParameter = 1 });
			}
			GameObject model = Build.Node("model", go);
			Build.Add<Animator>(model, a => a.runtimeAnimatorController = ctrl);
			Build.Add<RoleAnimationEvent>(model, e => e.mRole = role);
			return role;
		}

		// A state entered from idle when "eat" equals value, back to idle when it ends; the event (if any) is called
		// with 1 at on and 0 at off.
		static AnimatorState EatState(AnimatorController ctrl, int value, string name, float length, string evt, float on, float off) {
			AnimatorState s = ctrl.AddState(name, length);
			if (evt != null) {
				s.events.Add(new AnimationEvent { functionName = evt, time = on, intParameter = 1 });
				s.events.Add(new AnimationEvent { functionName = evt, time = off, intParameter = 0 });
			}
			ctrl.AddTransition("idle", name, 0.05f).AddCondition(AnimatorConditionMode.Equals, value, "eat");
			ctrl.AddTransition(name, "idle", 0.05f).hasExitTime = true;
			return s;
		}

		// "<slot>/<name>" on the table: a dragged rigidbody with its box.
		static T EatFood<T>(GameObject table, string slot, string name, float x, int index, bool drink, int eatTime) where T : Food {
			GameObject go = Build.Node(name, Build.Node(slot, table, x, -0.5f, 0));
			Build.Renderer<MeshRenderer>(go);
			Build.Add<BoxCollider>(go, c => c.size = new Vector3(0.5f, 0.5f, 0.5f));
			Build.Add<Rigidbody>(go);
			Build.Add<LBDragRigidBody>(go);
			return Build.Add<T>(go, f => {
				f.hitMask = 1 << EatRoleLayer;
				f.genMask = 1 << EatGroundLayer;
				f.index = index;
				f.drink = drink;
				f.eatTime = eatTime;
			});
		}

		// "<Cup>": the cup of tea (DrinkTea, one drink) with its tea, the water point and the teapot's pour pose above it.
		static CupInfo EatCup(GameObject table, string holder, float x, float side) {
			GameObject cupHolder = Build.Node(holder, table, x, 0.6f, 0.5f);
			GameObject cup = Build.Node("cup", cupHolder);
			Build.Renderer<MeshRenderer>(cup);
			Build.Add<BoxCollider>(cup, c => c.size = new Vector3(0.4f, 0.4f, 0.4f));
			Build.Add<Rigidbody>(cup);
			Build.Add<LBDragRigidBody>(cup);
			Build.Add<DrinkTea>(cup, f => {
				f.hitMask = 1 << EatRoleLayer;
				f.genMask = 1 << EatGroundLayer;
				f.index = 3;
				f.drink = true;
				f.eatTime = 1;
				f.time = 2f;
			});
			GameObject tea = Build.Node("tea", cup);
			Build.Add<LBFluidWave>(tea);
			Build.Add<FluidCtrl>(tea);
			GameObject teaPos = Build.Node("teaPos", cupHolder, -side * 0.4f, 0.8f, 0);
			teaPos.transform.localRotation = Quaternion.Euler(0, 0, side * 60f);
			return new CupInfo { teaPos = teaPos, waterPos = Build.Node("waterPos", cupHolder, 0, 0.1f, 0) };
		}
	}
}
