/// <summary>
/// The game's pages; each value's name is the name of its scene. P001..P005 must stay
/// consecutive: the next mini-game is the current value plus one.
/// </summary>
public enum PageNumber {
	Main,
	TitleCg,
	P001,
	P002,
	P003,
	P004,
	P005,
	EatScene,
	PhotoScene,
	DanceScene
}
