/// <summary>
/// The PlayerPrefs keys of the save data; each key is its own name.
/// </summary>
public class gameEnum
{
	public static string Score = "Score";
	public static string LevelsUnlocked = "LevelsUnlocked";
	public static string Bikesunlocked = "Bikesunlocked";
	public static string Helmetsunlocked = "Helmetsunlocked";
	public static string Packsunlocked = "Packsunlocked";
	public static string Jerseyunlocked = "Jerseyunlocked";
	public static string Trouserunlocked = "Trouserunlocked";
	public static string Earnedcash = "Earnedcash";
	public static string Likeus = "Likeus";
	public static string Share = "Share";
	public static string Download = "Download";
	public static string Booster = "Booster";
	public static string Pro = "Pro";
	public static string Super = "Super";
	public static string Mega = "Mega";
}
