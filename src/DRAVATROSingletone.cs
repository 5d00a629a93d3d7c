/// <summary>
/// The base of the game's singletons: Instance creates one T on first use and hands back that
/// same one after.
/// </summary>
public class DRAVATROSingletone<T> where T : new()
{
	private static T mInstance;

	public static T Instance
	{
		get
		{
			if (mInstance == null) mInstance = new T();
			return mInstance;
		}
	}
}
