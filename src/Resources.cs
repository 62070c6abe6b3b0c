/// <summary>
/// Global and empty; in global-namespace scripts the bare name Resources means this class, not
/// UnityEngine.Resources.
/// </summary>
internal class Resources
{
	public Resources()
	{
	}
}
