using UnityEngine;

/// <summary>
/// A cup of tea in front of a role. Dragged onto a role it goes to the role's hand (eatTime 1: one drink); its tea
/// drains over time and the empty cup is back in its place when the role is done. TeaFood fills it again.
/// </summary>
public class DrinkTea : NormalFood {
	public override void Eat(RoleBase b) {
		FluidCtrl tea = GetComponentInChildren<FluidCtrl>();
		base.Eat(b);
		if(tea)
			tea.Drink(time,delegate() {
				Destroy(tea.gameObject);
			});
		b.eatEvent = delegate() {
			transform.position = originPos;
			transform.rotation = originRot;
			gameObject.SetActive(true);
		};
	}
}
