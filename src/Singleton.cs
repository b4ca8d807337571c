/// <summary>
/// One shared instance of a plain class, made on first use.
/// </summary>
public class Singleton<T> where T : new() {
	private static T sInstance;

	public static T Instance {
		get {
			if (sInstance == null) {
				sInstance = new T();
			}
			return sInstance;
		}
	}
}
