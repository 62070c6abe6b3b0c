/// <summary>
/// Global; in global-namespace scripts the bare name Resources means this class, not
/// UnityEngine.Resources, so Load hands the call on to it.
/// </summary>
internal class Resources
{
	public Resources()
	{
	}

	public static UnityEngine.Object Load(string path)
	{
		return UnityEngine.Resources.Load(path);
	}
}
