using UnityEngine;

/// <summary>The bike menu scene as the example builds it.</summary>
public abstract class MenuWorld : World
{
	/// <summary>The menu once its intro is over: the user-levels page down and the main menu up.</summary>
	protected static Menu_Vallavex SettledMenu()
	{
		Menu_Vallavex menu = Scenes.BikeMenu();
		Host.Run(1.6f);
		return menu;
	}

	protected static float Y(string name) { return GameObject.Find(name).transform.position.y; }
}
