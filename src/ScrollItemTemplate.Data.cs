/*
 * Builds the table of picker rows, keyed by item key, the first time it is asked for, and returns
 * that same dictionary on every later call. ScrollItem.Generate indexes the table with the key it
 * is given, keeps the row on the spawned item and shows the row's Icon. From then on,
 * ScrollItem.OnDrag reads CanDrag, Offset and IconDrag when the item is pulled out,
 * GetCollisionPos reads Collision, and PutBack puts Icon back. The fill adds 148 rows over 30
 * types in four groups, five rows per type except Skin and Skin_M, which have four. Rows are only
 * ever added, never replaced or removed, so after the first call the contents stay as listed here
 * unless a caller edits the returned dictionary.
 */
using System.Collections.Generic;

/// <summary>
/// The rows of the picker table: one per item that a ScrollLayer shows in P001 (make-up), P002
/// (princess dress-up), P003 (nails) and P004 (prince dress-up). A row's key is the DressupTemplate
/// key of the item, so PutonDress and DressupTemplate.Tem find it, and its Type is the
/// DressupTemplate type, which is also the layer's ScrollItemType and the role's E_DressUpType
/// name. Per type the first three rows are unlocked, the fourth is locked but can be got free by
/// video, and the fifth is locked (store only). LockType names the StoreTemplate row of the
/// scene's pack. Draggable rows (brushes, nail shapes, chartlets, rings) carry Offset and
/// Collision as "(x, y, z)" strings.
/// </summary>
public partial class ScrollItemTemplate {
	/// <summary>
	/// Fills the table on the first call and returns the shared dictionary itself.
	/// </summary>
	public static Dictionary<string, ScrollItemTemplate> Dic() {
		// Only the first call runs the fill. Every later call falls straight through to the
		// return, so all callers share one set of row objects, and a field changed on a row is
		// seen by every item that holds it.
		if (!msIsInit) {
			// The flag is raised before the first row is added, not after the last. Dictionary.Add
			// throws ArgumentException when its key is already present, so a repeated key would
			// end the fill at that block. Because the flag is already set, later calls would then
			// return only the rows added so far and would not run the fill again.
			msIsInit = true;
			// P001: LockType "W_MakeUp" (the Store.StoreType its Locked state opens).
			{
				// Each row sits in its own brace block, so the local name template can be declared
				// again in the next block. The object is new each time, so no two keys ever share
				// a row instance.
				ScrollItemTemplate template = new ScrollItemTemplate();
				// Generate looks the row up by this exact string and also names the spawned
				// GameObject after it. A key that is not in the table makes the dictionary indexer
				// throw KeyNotFoundException rather than return null.
				template.key = "Brow_01";
				// Rows belong to one list only through this Type string. A block whose Type is
				// misspelled is still added, but it lands apart from its siblings.
				template.Type = "Brow";
				// With CanDrag false, OnDrag still raises OnDragOut once the pull passes the drag
				// value, then returns before moving the icon. On release, OnPress skips both
				// OnMoveEnd and the slide back, so only touch end fires.
				template.CanDrag = false;
				template.IsPaintbrush = false;
				// Generate sets mIcon.spriteName to this name, and PutBack sets it again after any
				// drag. It is therefore the sprite shown whenever the item rests in its slot.
				template.Icon = "Brow_01";
				// IconDrag is read only on the drag-out path of a draggable row. On a row with
				// CanDrag false, its value never reaches the sprite.
				template.IconDrag = string.Empty;
				// Offset and Collision are parsed only after drag out on rows that can drag, so
				// this row skips both.
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				// LockType is stored on each row rather than once per group, so all 49 rows of
				// this group repeat "W_MakeUp". A block copied into another group keeps this value
				// until it is changed by hand.
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				// Costed is 0 on every one of the 148 rows; no block gives it any other value.
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				// Dictionary<TKey,TValue> does not promise to enumerate in insertion order. Code
				// that wants Brow_01 before Brow_02 has to sort by key rather than rely on the
				// order of these blocks.
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				// Brow_02 differs from Brow_01 only in key and Icon. Among the unlocked rows of a
				// type, every other field is the same.
				template.key = "Brow_02";
				template.Type = "Brow";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Brow_02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				// Brow_03 closes the run of unlocked Brow rows; the next block is the first in the
				// table with IsLocked set.
				template.key = "Brow_03";
				template.Type = "Brow";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Brow_03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Brow_04";
				template.Type = "Brow";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Brow_04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				// IsLocked turns on here for the first time. Across all 148 rows, CanGetFree is
				// true only where IsLocked is also true, on the thirty rows numbered 04. A true
				// CanGetFree therefore always comes with a locked row.
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Brow_05";
				template.Type = "Brow";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Brow_05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = true;
				// Brow_05 keeps IsLocked but clears CanGetFree. Apart from key and Icon, that one
				// flag is the only difference from Brow_04.
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyes_01";
				// Type strings match only when spelled exactly alike. Equality through == or
				// string.Equals in C# is ordinal and case-sensitive, so "Eyes" and "eyes" would be
				// two different types.
				template.Type = "Eyes";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				// Icon repeats the key in every row of the table, but the two are separate fields.
				// Generate names the object from the key and picks the sprite from Icon, so
				// editing only one of them makes them diverge.
				template.Icon = "Eyes_01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyes_02";
				template.Type = "Eyes";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Eyes_02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				// Every key is added exactly once, and the 148 keys in this table are all
				// distinct. Add depends on that to get through the whole fill without throwing.
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyes_03";
				template.Type = "Eyes";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Eyes_03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyes_04";
				template.Type = "Eyes";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Eyes_04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				// Eyes_04 and Eyes_05 are the locked Eyes rows; of the two, only this one also
				// sets CanGetFree.
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyes_05";
				template.Type = "Eyes";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Eyes_05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = true;
				// With CanGetFree false, Eyes_05 is one of the 28 rows that are locked without the
				// free option. Those are the rows numbered 05, one per type except Skin and
				// Skin_M.
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyelash_01";
				// Eyelash repeats the Brow pattern field for field. Between types, only key, Type
				// and Icon change.
				template.Type = "Eyelash";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Eyelash_01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyelash_02";
				template.Type = "Eyelash";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Eyelash_02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyelash_03";
				template.Type = "Eyelash";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Eyelash_03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyelash_04";
				template.Type = "Eyelash";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Eyelash_04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = true;
				// Eyelash_04 carries the same IsLocked and CanGetFree pair as the other rows
				// numbered 04. Nothing in the fill derives it from the number; each block states
				// both flags itself.
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyelash_05";
				template.Type = "Eyelash";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Eyelash_05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Skin_01";
				// Skin stops at Skin_04, one row short of most types, so this list has no locked
				// row without the free option.
				template.Type = "Skin";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Skin_01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Skin_02";
				template.Type = "Skin";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Skin_02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Skin_03";
				template.Type = "Skin";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Skin_03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Skin_04";
				template.Type = "Skin";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Skin_04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				// Skin_04 is the only locked Skin row, and it carries CanGetFree as well.
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				// The next block starts Facepaint directly after Skin_04. No Skin_05 key exists,
				// so indexing the table with it would throw.
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Facepaint_01";
				template.Type = "Facepaint";
				// Facepaint is the last non-draggable make-up type; the five types after it all
				// set CanDrag.
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Facepaint_01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Facepaint_02";
				template.Type = "Facepaint";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Facepaint_02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Facepaint_03";
				template.Type = "Facepaint";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Facepaint_03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Facepaint_04";
				template.Type = "Facepaint";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Facepaint_04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Facepaint_05";
				template.Type = "Facepaint";
				// Facepaint_05 ends the non-draggable run of this group: 24 rows, from Brow_01 to
				// here, all keep CanDrag false.
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Facepaint_05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyeline_01";
				template.Type = "Eyeline";
				// CanDrag true sends a pulled item into the follow-the-finger path. Example: with
				// a drag value of (0, 100) and moveMinDistance 10, a pull totalling (5, 120) has a
				// length of about 120.1, so mIsMoved is set. Its dot product with the normalized
				// drag value (0, 1) is 120, which is not below 100, so drag out fires. The row's
				// Offset and IconDrag are applied, and the icon jumps by the whole (5, 120) in
				// screen space.
				template.CanDrag = true;
				// IsPaintbrush is true on the 25 draggable make-up rows and on the five polish
				// rows. It is false on every other row, including the draggable shape, chartlet
				// and ring rows.
				template.IsPaintbrush = true;
				template.Icon = "Eyeline_01";
				// IconDrag equals Icon on every draggable row in the table, so the sprite set at
				// drag out is the one already showing. PutBack sets Icon again when the item
				// returns.
				template.IconDrag = "Eyeline_01";
				// Because Offset is not empty, OnDrag parses it at drag out and adds the result to
				// localPosition before the catch-up move. If it parses to a zero vector, the icon
				// makes only that catch-up move.
				template.Offset = "(0, 0, 0)";
				// GetCollisionPos passes the parsed Collision value through
				// transform.TransformPoint, which applies the icon's world scale, rotation and
				// position. For example, with no rotation and a world scale of 0.5, an offset of
				// (0, 20, 0) would land 10 units above the icon's origin. A zero vector gives the
				// icon's own world position.
				template.Collision = "(0, 0, 0)";
				// CollisionIcon is string.Empty on all 148 rows of the table.
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				// The draggable brush rows begin with Eyeline_01. From here to Lipgloss_05, all 25
				// rows set CanDrag and IsPaintbrush together.
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyeline_02";
				template.Type = "Eyeline";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Eyeline_02";
				template.IconDrag = "Eyeline_02";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyeline_03";
				template.Type = "Eyeline";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Eyeline_03";
				template.IconDrag = "Eyeline_03";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyeline_04";
				template.Type = "Eyeline";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Eyeline_04";
				template.IconDrag = "Eyeline_04";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				// Locking does not depend on CanDrag: the draggable types follow the same 04 and
				// 05 pattern as the fixed ones.
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyeline_05";
				template.Type = "Eyeline";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Eyeline_05";
				template.IconDrag = "Eyeline_05";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyeshadow_01";
				template.Type = "Eyeshadow";
				// Eyeshadow keeps the Eyeline settings. Every draggable make-up row stores Offset
				// and Collision as "(0, 0, 0)" and has IconDrag equal to its key.
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Eyeshadow_01";
				template.IconDrag = "Eyeshadow_01";
				// Each draggable row holds its own copy of this string instead of sharing one.
				// Giving a type a new offset means changing it in each of its five blocks.
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyeshadow_02";
				template.Type = "Eyeshadow";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Eyeshadow_02";
				template.IconDrag = "Eyeshadow_02";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyeshadow_03";
				template.Type = "Eyeshadow";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Eyeshadow_03";
				template.IconDrag = "Eyeshadow_03";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyeshadow_04";
				template.Type = "Eyeshadow";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Eyeshadow_04";
				template.IconDrag = "Eyeshadow_04";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Eyeshadow_05";
				template.Type = "Eyeshadow";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Eyeshadow_05";
				template.IconDrag = "Eyeshadow_05";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Blusher_01";
				template.Type = "Blusher";
				// After drag out, a release runs OnMoveEnd with the collision point. If the
				// listener returns true, the item snaps back through PutBack. Otherwise it tweens
				// to its start position over 0.3 seconds with OutSine easing, and then runs
				// PutBack and OnReturnBack.
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Blusher_01";
				template.IconDrag = "Blusher_01";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Blusher_02";
				template.Type = "Blusher";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Blusher_02";
				template.IconDrag = "Blusher_02";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Blusher_03";
				template.Type = "Blusher";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Blusher_03";
				template.IconDrag = "Blusher_03";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Blusher_04";
				template.Type = "Blusher";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Blusher_04";
				template.IconDrag = "Blusher_04";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Blusher_05";
				template.Type = "Blusher";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Blusher_05";
				template.IconDrag = "Blusher_05";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Lipstick_01";
				template.Type = "Lipstick";
				// On every drag frame after drag out, the icon's world position is turned into
				// screen space. The frame's delta in pixels is added, the result is turned back
				// into world space, and OnMoving is raised with the point from this row's
				// Collision.
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Lipstick_01";
				template.IconDrag = "Lipstick_01";
				template.Offset = "(0, 0, 0)";
				// The hit point reported to OnMoving and OnMoveEnd comes from this string on each
				// call. A change to it takes effect on the next drag frame, without rebuilding the
				// item.
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Lipstick_02";
				template.Type = "Lipstick";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Lipstick_02";
				template.IconDrag = "Lipstick_02";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Lipstick_03";
				template.Type = "Lipstick";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Lipstick_03";
				template.IconDrag = "Lipstick_03";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Lipstick_04";
				template.Type = "Lipstick";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Lipstick_04";
				template.IconDrag = "Lipstick_04";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Lipstick_05";
				template.Type = "Lipstick";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Lipstick_05";
				template.IconDrag = "Lipstick_05";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Lipgloss_01";
				// Lipgloss is the last type of the make-up group. Its rows match Lipstick's except
				// for key, Type and Icon.
				template.Type = "Lipgloss";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Lipgloss_01";
				template.IconDrag = "Lipgloss_01";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Lipgloss_02";
				template.Type = "Lipgloss";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Lipgloss_02";
				template.IconDrag = "Lipgloss_02";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Lipgloss_03";
				template.Type = "Lipgloss";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Lipgloss_03";
				template.IconDrag = "Lipgloss_03";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Lipgloss_04";
				template.Type = "Lipgloss";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Lipgloss_04";
				template.IconDrag = "Lipgloss_04";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Lipgloss_05";
				template.Type = "Lipgloss";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "Lipgloss_05";
				template.IconDrag = "Lipgloss_05";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "W_MakeUp";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				// This block closes the make-up group at 49 rows; the dress group that follows
				// starts a new LockType.
				msData.Add(template.key, template);
			}

			// P002: LockType "W_Dress" (the Store.StoreType its Locked state opens).
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Dress_01";
				template.Type = "Dress";
				// The dress group has eight types of five rows, 40 in all, and none of them can
				// drag. A pulled-out Dress item raises OnDragOut and otherwise stays in its slot.
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Dress_01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				// "W_Dress" is repeated on all 40 rows of this group, each block setting it on its
				// own.
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Dress_02";
				template.Type = "Dress";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Dress_02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Dress_03";
				template.Type = "Dress";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Dress_03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Dress_04";
				template.Type = "Dress";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Dress_04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				// Dress_04 keeps the make-up group's lock pattern unchanged: the free option sits
				// only on row 04.
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Dress_05";
				template.Type = "Dress";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Dress_05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Hair_01";
				// The last group uses the Type "Hair_M" and keys such as "Hair_M01". The two hair
				// lists therefore stay apart, even though both key sets begin with "Hair_".
				template.Type = "Hair";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Hair_01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Hair_02";
				template.Type = "Hair";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Hair_02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Hair_03";
				template.Type = "Hair";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Hair_03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Hair_04";
				template.Type = "Hair";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Hair_04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Hair_05";
				template.Type = "Hair";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Hair_05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				// Crown keys begin with their Type spelled the same way. That holds for every row
				// except the shape, chartlet, ring, polish and shade rows, whose keys start in
				// lower case.
				template.key = "Crown_01";
				template.Type = "Crown";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Crown_01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Crown_02";
				template.Type = "Crown";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Crown_02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Crown_03";
				template.Type = "Crown";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Crown_03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Crown_04";
				template.Type = "Crown";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Crown_04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Crown_05";
				template.Type = "Crown";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Crown_05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Earring_01";
				template.Type = "Earring";
				// A tap on an Earring item that moves less than moveMinDistance, 10 by default,
				// counts as a click. On release, OnPress finds mIsMoved still false and raises
				// OnClick after OnTouchEnd.
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Earring_01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Earring_02";
				template.Type = "Earring";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Earring_02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Earring_03";
				template.Type = "Earring";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Earring_03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Earring_04";
				template.Type = "Earring";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Earring_04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Earring_05";
				template.Type = "Earring";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Earring_05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Necklace_01";
				template.Type = "Necklace";
				// A Necklace item pulled mostly across the drag value never reaches drag out. With
				// a drag value of (0, 100), a pull of (80, 20) has a dot product of 20, below 100.
				// The move then only scrolls, and release raises touch end alone.
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Necklace_01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Necklace_02";
				template.Type = "Necklace";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Necklace_02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Necklace_03";
				template.Type = "Necklace";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Necklace_03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Necklace_04";
				template.Type = "Necklace";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Necklace_04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Necklace_05";
				template.Type = "Necklace";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Necklace_05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Glove_01";
				template.Type = "Glove";
				// Once a Glove item has been pulled out, it stays pulled out for the rest of that
				// touch. mIsDragOut is cleared only by the next press, so OnDragOut fires at most
				// once per touch.
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Glove_01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Glove_02";
				template.Type = "Glove";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Glove_02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Glove_03";
				template.Type = "Glove";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Glove_03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Glove_04";
				template.Type = "Glove";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Glove_04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Glove_05";
				template.Type = "Glove";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Glove_05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Bracelets_01";
				// Type "Bracelets" is plural while its neighbours are singular. The string is used
				// exactly as written, so anything matching this type needs the same spelling.
				template.Type = "Bracelets";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Bracelets_01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Bracelets_02";
				template.Type = "Bracelets";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Bracelets_02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Bracelets_03";
				template.Type = "Bracelets";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Bracelets_03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Bracelets_04";
				template.Type = "Bracelets";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Bracelets_04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Bracelets_05";
				template.Type = "Bracelets";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Bracelets_05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Shoes_01";
				// Shoes and the later Shoes_M are separate types. The Shoes_M rows use keys such
				// as "Shoes_M01" and cannot be found under "Shoes_01".
				template.Type = "Shoes";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Shoes_01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Shoes_02";
				template.Type = "Shoes";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Shoes_02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Shoes_03";
				template.Type = "Shoes";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Shoes_03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Shoes_04";
				template.Type = "Shoes";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Shoes_04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Shoes_05";
				template.Type = "Shoes";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Shoes_05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "W_Dress";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				// This block closes the dress group at 40 rows; the nail group that follows holds
				// 20.
				msData.Add(template.key, template);
			}

			// P003: LockType "Spa" (the Store.StoreType its Locked state opens).
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				// From here, the nail group's keys are lower case while Type starts with a
				// capital. Icon and IconDrag still repeat the key exactly.
				template.key = "shape01";
				template.Type = "Shape";
				// Shape rows are draggable, so they take the full drag-out, follow and return path
				// traced on Eyeline_01.
				template.CanDrag = true;
				// IsPaintbrush is false on the shape, chartlet and ring rows. Apart from key,
				// Type, Icon, IconDrag and LockType, that flag is what sets them apart from the
				// make-up brush rows.
				template.IsPaintbrush = false;
				template.Icon = "shape01";
				template.IconDrag = "shape01";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				// "Spa" is set on all 20 rows of this group.
				template.LockType = "Spa";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "shape02";
				template.Type = "Shape";
				template.CanDrag = true;
				template.IsPaintbrush = false;
				template.Icon = "shape02";
				template.IconDrag = "shape02";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "shape03";
				template.Type = "Shape";
				template.CanDrag = true;
				template.IsPaintbrush = false;
				template.Icon = "shape03";
				template.IconDrag = "shape03";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "shape04";
				template.Type = "Shape";
				template.CanDrag = true;
				template.IsPaintbrush = false;
				template.Icon = "shape04";
				template.IconDrag = "shape04";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				// shape04 shows that the nail types also keep the lock pattern: IsLocked and
				// CanGetFree both true on row 04.
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "shape05";
				template.Type = "Shape";
				template.CanDrag = true;
				template.IsPaintbrush = false;
				template.Icon = "shape05";
				template.IconDrag = "shape05";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "chartlet01";
				// Chartlet rows share every setting with the shape rows except key, Type, Icon and
				// IconDrag.
				template.Type = "Chartlet";
				template.CanDrag = true;
				template.IsPaintbrush = false;
				template.Icon = "chartlet01";
				template.IconDrag = "chartlet01";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "chartlet02";
				template.Type = "Chartlet";
				template.CanDrag = true;
				template.IsPaintbrush = false;
				template.Icon = "chartlet02";
				template.IconDrag = "chartlet02";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "chartlet03";
				template.Type = "Chartlet";
				template.CanDrag = true;
				template.IsPaintbrush = false;
				template.Icon = "chartlet03";
				template.IconDrag = "chartlet03";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "chartlet04";
				template.Type = "Chartlet";
				template.CanDrag = true;
				template.IsPaintbrush = false;
				template.Icon = "chartlet04";
				template.IconDrag = "chartlet04";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "chartlet05";
				template.Type = "Chartlet";
				template.CanDrag = true;
				template.IsPaintbrush = false;
				template.Icon = "chartlet05";
				template.IconDrag = "chartlet05";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "ring01";
				// Ring rows are draggable and not paintbrushes, like shapes and chartlets. Their
				// Offset and Collision strings are the same "(0, 0, 0)" as well.
				template.Type = "Ring";
				template.CanDrag = true;
				template.IsPaintbrush = false;
				template.Icon = "ring01";
				template.IconDrag = "ring01";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "ring02";
				template.Type = "Ring";
				template.CanDrag = true;
				template.IsPaintbrush = false;
				template.Icon = "ring02";
				template.IconDrag = "ring02";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "ring03";
				template.Type = "Ring";
				template.CanDrag = true;
				template.IsPaintbrush = false;
				template.Icon = "ring03";
				template.IconDrag = "ring03";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "ring04";
				template.Type = "Ring";
				template.CanDrag = true;
				template.IsPaintbrush = false;
				template.Icon = "ring04";
				template.IconDrag = "ring04";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "ring05";
				template.Type = "Ring";
				template.CanDrag = true;
				template.IsPaintbrush = false;
				template.Icon = "ring05";
				template.IconDrag = "ring05";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "polish01";
				template.Type = "Polish";
				template.CanDrag = true;
				// Polish is the only nail type with IsPaintbrush true, which gives it the same
				// pair of flags as the make-up brush rows.
				template.IsPaintbrush = true;
				template.Icon = "polish01";
				template.IconDrag = "polish01";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "polish02";
				template.Type = "Polish";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "polish02";
				template.IconDrag = "polish02";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "polish03";
				template.Type = "Polish";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "polish03";
				template.IconDrag = "polish03";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "polish04";
				template.Type = "Polish";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "polish04";
				template.IconDrag = "polish04";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "polish05";
				template.Type = "Polish";
				template.CanDrag = true;
				template.IsPaintbrush = true;
				template.Icon = "polish05";
				template.IconDrag = "polish05";
				template.Offset = "(0, 0, 0)";
				template.Collision = "(0, 0, 0)";
				template.CollisionIcon = string.Empty;
				template.LockType = "Spa";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				// This block closes the nail group. All 20 of its rows can drag, and only the five
				// polish rows have IsPaintbrush set.
				msData.Add(template.key, template);
			}

			// P004: LockType "M_Dress" (the Store.StoreType its Locked state opens).
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				// In the last group, keys are the Type followed directly by two digits, as in
				// "Shirt01" and "Hair_M01". The shade rows are the exception, since their keys
				// start in lower case.
				template.key = "Hair_M01";
				template.Type = "Hair_M";
				// None of the 39 rows in this group can drag, so their items raise touch begin,
				// touch end, click and drag out, but never moving, move end or return back.
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Hair_M01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				// "M_Dress" is repeated on all 39 rows of this group.
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Hair_M02";
				template.Type = "Hair_M";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Hair_M02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Hair_M03";
				template.Type = "Hair_M";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Hair_M03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Hair_M04";
				template.Type = "Hair_M";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Hair_M04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				// Hair_M04 keeps the lock pattern of the other groups; this group adds no new flag
				// combination.
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Hair_M05";
				template.Type = "Hair_M";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Hair_M05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Skin_M01";
				// Skin_M, like Skin in the make-up group, has only rows 01 to 04.
				template.Type = "Skin_M";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Skin_M01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Skin_M02";
				template.Type = "Skin_M";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Skin_M02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Skin_M03";
				template.Type = "Skin_M";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Skin_M03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Skin_M04";
				template.Type = "Skin_M";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Skin_M04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				// Skin_M04 is the only locked Skin_M row, and it also sets CanGetFree.
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				// After Skin_M04 the next block starts Shirt. Indexing the table with "Skin_M05"
				// would throw KeyNotFoundException.
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				// Shirt keys have no underscore before the number. "Shirt_01" is not in the table;
				// only "Shirt01" is.
				template.key = "Shirt01";
				template.Type = "Shirt";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Shirt01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Shirt02";
				template.Type = "Shirt";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Shirt02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Shirt03";
				template.Type = "Shirt";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Shirt03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Shirt04";
				template.Type = "Shirt";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Shirt04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Shirt05";
				template.Type = "Shirt";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Shirt05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Coat01";
				// Coat rows follow the Shirt pattern field for field, with only key, Type and Icon
				// changed.
				template.Type = "Coat";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Coat01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Coat02";
				template.Type = "Coat";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Coat02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Coat03";
				template.Type = "Coat";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Coat03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Coat04";
				template.Type = "Coat";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Coat04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Coat05";
				template.Type = "Coat";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Coat05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Chest01";
				// Chest rows, like every non-draggable row, leave IconDrag, Offset and Collision
				// as string.Empty. The drag code never reaches those values for them.
				template.Type = "Chest";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Chest01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Chest02";
				template.Type = "Chest";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Chest02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Chest03";
				template.Type = "Chest";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Chest03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Chest04";
				template.Type = "Chest";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Chest04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Chest05";
				template.Type = "Chest";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Chest05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Trousers01";
				// Trousers keys, like Shirt, Coat and Chest keys, have no underscore.
				template.Type = "Trousers";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Trousers01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Trousers02";
				template.Type = "Trousers";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Trousers02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Trousers03";
				template.Type = "Trousers";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Trousers03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Trousers04";
				template.Type = "Trousers";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Trousers04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Trousers05";
				template.Type = "Trousers";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Trousers05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Shoes_M01";
				// Shoes_M is the prince counterpart of Shoes. Its Type and keys both carry "_M",
				// so the two lists never share a row.
				template.Type = "Shoes_M";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Shoes_M01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Shoes_M02";
				template.Type = "Shoes_M";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Shoes_M02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Shoes_M03";
				template.Type = "Shoes_M";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Shoes_M03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Shoes_M04";
				template.Type = "Shoes_M";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Shoes_M04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "Shoes_M05";
				template.Type = "Shoes_M";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "Shoes_M05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				// shade01 starts in lower case while its Type is "Shade". Like every other row,
				// its key and Icon are the same string.
				template.key = "shade01";
				template.Type = "Shade";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "shade01";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "shade02";
				template.Type = "Shade";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "shade02";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "shade03";
				template.Type = "Shade";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "shade03";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = false;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "shade04";
				template.Type = "Shade";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "shade04";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				// shade04 is locked with the free option, like the row numbered 04 in every other
				// type.
				template.IsLocked = true;
				template.CanGetFree = true;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				msData.Add(template.key, template);
			}
			{
				ScrollItemTemplate template = new ScrollItemTemplate();
				template.key = "shade05";
				template.Type = "Shade";
				template.CanDrag = false;
				template.IsPaintbrush = false;
				template.Icon = "shade05";
				template.IconDrag = string.Empty;
				template.Offset = string.Empty;
				template.Collision = string.Empty;
				template.CollisionIcon = string.Empty;
				template.LockType = "M_Dress";
				template.IsLocked = true;
				template.CanGetFree = false;
				template.Costed = 0;
				template.LevelCondition = string.Empty;
				// After this last Add the table holds 148 rows, and every later call returns it
				// unchanged.
				msData.Add(template.key, template);
			}
		}
		// The same dictionary instance is returned on every call, not a copy. A caller that adds,
		// removes or edits entries changes what every later caller sees.
		return msData;
	}
}
