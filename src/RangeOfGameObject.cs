/// <summary>
/// Element type of ReorderableList's RRangeGameObjectList; no script reads its content.
/// </summary>
[System.Serializable]
public class RangeOfGameObject {
}
