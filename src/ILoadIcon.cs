/// <summary>
/// A list or list entry whose icon shows a pressed or normal sprite from a name prefix.
/// </summary>
public interface ILoadIcon
{
	void Load(string prefix, bool press);
	void EnableReplace(bool enable);
}
