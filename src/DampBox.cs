using UnityEngine;

/// <summary>
/// The food box on the table: closed while a role eats, opened again when it is done.
/// </summary>
public class DampBox : MonoBehaviour {
	public bool isOpen = true;

	public void ForceOpen() {
		isOpen = true;
	}

	public void ForceClose() {
		isOpen = false;
	}
}
