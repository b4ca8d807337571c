/// <summary>
/// An inspector pair of whole numbers bounding a random pick (ParabolaMove's speed and angle).
/// </summary>
[System.Serializable]
public class RangeOfIntegers {
	public int Minimum;
	public int Maximum;
}
