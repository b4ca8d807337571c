/// <summary>
/// The game's shared callback shapes and the small enums that several scripts name.
/// </summary>
public delegate void ED_Void();

public delegate void ED_Void_F(float value);

public delegate void ED_Void_Go(UnityEngine.GameObject go);

public delegate void ED_Void_I(int value);

public delegate void ED_Void_S(string value);

/// <summary>
/// Where a ScrollBase / CustomSubScroll is in its show and hide cycle.
/// </summary>
public enum ScrollState {
	Init,
	Showed,
	Hided,
	Showing,
	Hiding
}

/// <summary>
/// Which material property a LightFlash animates.
/// </summary>
public enum TargetType {
	Color,
	Float,
	Vector,
	Texture
}
