/// <summary>
/// Play modes numbered from one, so the default value zero names no mode.
/// </summary>
public enum AnimationPlayMode
{
    Once = 1,
    Loop = 2
}
