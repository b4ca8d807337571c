/// <summary>
/// A menu that slides in and out (CustomScroll's Show and Hide); nothing is called through the
/// interface itself.
/// </summary>
public interface IMove
{
}
