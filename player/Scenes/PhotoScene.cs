// The group photo scene (PhotoScene): the wall and the floor (DragObject: dragging them pans the camera), the camera
// (it also takes the art's touches), the princess and the prince in their walking holders (NavMeshAgent, the blinking
// "arrow"), with CustomAnimator, their photo Animator controller and PhotoPrincess/PhotoPrince; the scenery pieces, the
// effect root and the props in the hands; the two-level menu "Container2" (CustomDoubleScroll, its "DoubleItems" and
// the CustomSubScroll with its "SubItems"); the menu rows' events and the PBase object with PhotoScene.
using UnityEngine;

namespace Player {

	public static partial class Scenes {
		// The floor's layer: the roles walk to points on it (PhotoPrince/PhotoPrincess.walkLayer).
		public const int PhotoFloorLayer = 8;

		[Scene]
		public static void PhotoScene() {
			GameObject uiRoot = Build.UIRoot();
			Build.BaseAnchors(uiRoot);

			// The room: the camera looks along +z at the wall; the roles stand on the floor in front of it.
			GameObject art = Build.Node("Art");
			Camera camera = Build.MainCamera(art, "Camera", 0, 0, 0);
			Build.Add<UICamera>(camera.gameObject);
			GameObject wall = Build.Node("Wall", art, 0, 1, 9);
			Build.Renderer<MeshRenderer>(wall);
			Build.Add<BoxCollider>(wall, c => c.size = new Vector3(24, 8, 0.2f));
			GameObject plane = Build.Node("Plane", art, 0, -1.96f, 5);
			plane.layer = PhotoFloorLayer;
			Build.Renderer<MeshRenderer>(plane);
			Build.Add<BoxCollider>(plane, c => c.size = new Vector3(24, 0.2f, 12));
			foreach (GameObject drag in new[] { wall, plane })
				Build.Add<DragObject>(drag, d => { d.CanDragMove = false; d.NoTouchEffect = true; });
			Build.Node("effectRoot", art);

			// The menu: rows (scenery, effects, the princess's poses, group poses, the prince's poses) on the left, the
			// picked row's sub items beside them; it fades in after the camera's push.
			UIAtlas atlas = Resources.Load<UIAtlas>("PhotoScene/Atlas");
			string[] prefixes = { "photo1_0", "photo2_0", "photo3_0", "photo4_0", "photo5_0" };
			GameObject container = Build.Node("Container2", uiRoot, -450, 0);
			Build.Add<UIPanel>(container, p => p.alpha = 0);
			UIScrollView view = Build.Add<UIScrollView>(container, s => s.movement = UIScrollView.Movement.Vertical);
			GameObject doubleItems = Build.Node("DoubleItems", container);
			GameObject subObject = Build.Node("SubScroll", container, 120, 0);
			UIScrollView subView = Build.Add<UIScrollView>(subObject, s => s.movement = UIScrollView.Movement.Vertical);
			GameObject subItems = Build.Node("SubItems", subObject);
			CustomDoubleScroll scroll = Build.Add<CustomDoubleScroll>(container, s => {
				s.atlas = atlas;
				s.scrollView = view;
				s.prefix = "photo_0";
				s.dir = ScrollBase.Direction.Left;
				s.prefixList.AddRange(prefixes);
				s.subItems = subItems;
			});
			Build.Add<KeepSideWidget>(subObject, k => k.side = UIAnchor.Side.Left);
			CustomSubScroll subScroll = Build.Add<CustomSubScroll>(subObject, s => {
				s.atlas = atlas;
				s.scrollView = subView;
				s.prefix = prefixes[0];
				s.canMove = false;
			});
			scroll.itemPrefab = PhotoMenuItem(doubleItems, "photoItem", scroll, view, "photo_0", false);
			subScroll.itemPrefab = PhotoMenuItem(subItems, "subItem", subScroll, subView, prefixes[0], true);
			scroll.subNormal = subScroll.itemPrefab;
			scroll.subScroll = subScroll;

			// The roles, each in its holder (the NavMeshAgent walks the holder; GroupPhoto puts it back).
			GameObject princessHolder = Build.Node("Princess", art, -1.2f, -1.86f, 4.52f);
			GameObject princess = Princess(princessHolder);
			PhotoArrow(princessHolder);
			// The dress pieces' spring bones (GroupPhototEvent.SetDress turns them off for one group pose).
			foreach (Transform t in princess.transform)
				if (t.name.StartsWith("dress_")) Build.Add<TORVILOR.SpringSkeleton>(t.gameObject);
			GameObject handL = PhotoHand(princess, "hand_L", -0.3f);
			PhotoPrincess photoPrincess = PhotoRole<PhotoPrincess>(princess, p => { p.walkLayer = 1 << PhotoFloorLayer; p.subScroll = subScroll; });

			GameObject princeHolder = Build.Node("Prince", art, 1.2f, -1.86f, 4.52f);
			GameObject prince = WJUtils.InstantiatePrefab("Entities/Character/Prefab/Prince", princeHolder, true);
			prince.name = "prince";
			PhotoArrow(prince);
			GameObject handR = PhotoHand(prince, "hand_R", 0.3f);
			PhotoPrince photoPrince = PhotoRole<PhotoPrince>(prince, p => { p.walkLayer = 1 << PhotoFloorLayer; p.subScroll = subScroll; });
			foreach (GameObject holder in new[] { princessHolder, princeHolder }) {
				holder.transform.rotation = Quaternion.Euler(0, -180, 0);
				Build.Add<NavMeshAgent>(holder);
			}

			// The rows' events, in the menu's order: scenery pieces (shown and faded out by picking them again),
			// effects, the princess's poses, group poses, the prince's poses.
			GameObject building = Build.Node("Building", art, 0, -1, 7);
			GameObject events = Build.Node("PhotoEvents", art);
			BuildingEvent buildingEvent = Build.Add<BuildingEvent>(events, b => {
				b.isNoOne = true;
				foreach (string piece in new[] { "back01", "back02", "carpet01", "carpet02", "carpet03" }) {
					GameObject go = Build.Node(piece, building);
					Build.Renderer<MeshRenderer>(go);
					go.SetActive(false);
					b.buildingList.Add(go);
				}
			});
			EffectEvent effectEvent = Build.Add<EffectEvent>(events, e => {
				e.effectList = new System.Collections.Generic.List<GameObject>();
				for (int i = 1; i <= 4; i++) e.effectList.Add(Resources.Load<GameObject>("PhotoScene/Effect" + i));
				e.handL = handL;
				e.handR = handR;
			});
			PrincessEvent princessEvent = Build.Add<PrincessEvent>(events, e => e.princess = photoPrincess);
			GroupPhototEvent groupEvent = Build.Add<GroupPhototEvent>(events, g => { g.prince = photoPrince; g.princess = photoPrincess; });
			PrinceEvent princeEvent = Build.Add<PrinceEvent>(events, e => e.prince = photoPrince);

			GameObject pbase = Build.Node("PBase");
			Build.Add<RandomIdleController>(pbase);
			Build.Add<global::PhotoScene>(pbase, p => {
				p.scroll = scroll;
				p.eventList.AddRange(new EventBase[] { buildingEvent, effectEvent, princessEvent, groupEvent, princeEvent });
			});
		}

		// A menu item template (its clones are the entries): the item's widget and ScrollItemNormal, its "Icon" sprite that
		// takes the touches. Top entries keep their icon (CustomDoubleScroll presses them); sub items press on a tap.
		static GameObject PhotoMenuItem(GameObject parent, string name, ScrollBase scroll, UIScrollView view, string prefix, bool changeIcon) {
			GameObject item = Build.Node(name, parent, 0, 260);
			UIWidget widget = Build.Add<UIWidget>(item, w => { w.width = 100; w.height = 100; });
			UISprite icon = Build.Sprite(item, "Icon", prefix + "1", 0, 0, 100, 100, 5);
			UIDragScrollView drag = Build.Add<UIDragScrollView>(icon.gameObject, d => d.scrollView = view);
			Build.Add<ScrollItemNormal>(item, s => {
				s.icon = icon;
				s.drag = drag;
				s.scroll = scroll;
				s.rootWidget = widget;
				s.prefix = prefix;
				s.canChangeIcon = changeIcon;
			});
			return item;
		}

		// The blinking arrow over a role (its material's alpha is tweened).
		static void PhotoArrow(GameObject parent) {
			GameObject arrow = Build.Node("arrow", parent, 0, 2.3f, 0);
			Build.Renderer<MeshRenderer>(arrow, "arrow");
		}

		// A hand with the prop ("photo005", off) that EffectEvent's last item gives the couple.
		static GameObject PhotoHand(GameObject role, string name, float x) {
			GameObject hand = Build.Node(name, role, x, 0.9f, 0);
			GameObject prop = Build.Node("photo005", hand);
			Build.Renderer<MeshRenderer>(prop);
			prop.SetActive(false);
			return hand;
		}

		// The role on the model: its collider (touches), DragObject (drags walk it, the role itself stays), CustomAnimator
		// and the photo controller on its Animator.
		static T PhotoRole<T>(GameObject model, System.Action<T> init) where T : MonoBehaviour {
			Build.Add<BoxCollider>(model, c => { c.center = new Vector3(0, 1, 0); c.size = new Vector3(0.8f, 2, 0.5f); });
			Build.Add<DragObject>(model, d => { d.CanDragMove = false; d.NoTouchEffect = true; });
			model.GetComponent<Animator>().runtimeAnimatorController = PhotoController();
			Build.Add<CustomAnimator>(model);
			return Build.Add<T>(model, init);
		}

		// The photo poses on "eat": 100 stand, 101 walk, 205+i pose i, 200+i hold it, 210+i put it down, 11+i group pose i
		// and -(11+i) its rest; each entered from any state when "eat" takes its value.
		static AnimatorController PhotoController() {
			var ctrl = new AnimatorController { defaultState = "idle" };
			ctrl.AddState("idle", 2f, true);
			System.Action<int, string, float, bool> state = (value, name, length, loop) => {
				ctrl.AddState(name, length, loop);
				ctrl.AddTransition("any", name, 0.05f).AddCondition(AnimatorConditionMode.Equals, value, "eat");
			};
			state(100, "stand", 2f, true);
			state(101, "walk", 1f, true);
			for (int i = 0; i < 5; i++) {
				state(205 + i, "pose" + i, 1.5f, false);
				state(200 + i, "hold" + i, 2f, true);
				state(210 + i, "putDown" + i, 1f, false);
				state(11 + i, "group" + i, 2f, false);
				state(-(11 + i), "groupRest" + i, 1f, true);
			}
			return ctrl;
		}
	}
}
