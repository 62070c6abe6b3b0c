// The scenes, and the helpers that build their objects, are the example's (example/Scenes.cs).
global using static Scenes;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a reset world with empty PlayerPrefs of its own and the game's statics as a
/// fresh start has them; the levels server stand-in, seeded with 150 levels, serves them all.
/// </summary>
public abstract class World
{
	protected static readonly LevelsServer Server = new LevelsServer(Enumerable.Range(1, 150).Select(i => new LevelsServer.Level { uname = "user" + i, levelname = "LVL" + i, played = "" + i * 2, stars = "" + i % 6, leveldata = "{\"skyboxnumber\":" + i % 5 + ",\"lvldistance\":1,\"objs\":[{\"name\":\"Ramp\",\"xx\":" + i * 100 + ",\"yy\":-200,\"zz\":0}]}" })).Start(0);

	protected World()
	{
		Host.Echo = false;
		Host.PrefsFile = Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt");
		Host.Reset();
		PlayerPrefs.DeleteAll();
		Proxy(Server.Port);
		MironoJsonListParser.AllUserLevelsList.Clear();
		MironoJsonListParser.dailyChallengelevelName = string.Empty;
		MainView.allobjs.Clear();
		MainView.nowinTestMode = false;
		snapper.allOthers.Clear();
		snapper.iammoving = null;
		Level_User.count = 0;
		Menu_Vallavex.InMenuActive = false;
		Menu.Isdialymode = false;
		Menu.islevelcomplete = false;
		Menu.skyboxnumber = -1;
		Menu.lvldistance = 0;
		Menu.Levelnumber = 1;
		TutorialCheck.inTutorialMoode = false;
		Editortarget.ispaused = false;
		Inventory.IsTestingModeEnabled = false;
		prevCreated.lvledit = false;
		createlevelsscroll.createlvledit = false;
		Motorcycle_Controller.score = 0;
		Loading.LevelName = string.Empty;
	}

	/// <summary>A port that answers each request with the body, counting them; port 0 gives a closed one.</summary>
	protected static int Responder(string body, int[] count)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		if (body == null) { listener.Stop(); return port; }
		Task.Run(() =>
		{
			while (true)
				using (TcpClient client = listener.AcceptTcpClient())
				{
					NetworkStream stream = client.GetStream();
					byte[] request = new byte[8192];
					stream.Read(request, 0, request.Length);
					count[0]++;
					byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
					stream.Write(answer, 0, answer.Length);
				}
		});
		return port;
	}

	protected static void Proxy(int port) { Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port); }

	/// <summary>GameConfigs as the boot scene leaves it: kept, and its own start over.</summary>
	protected static GameConfigs Configs()
	{
		GameConfigs configs = Obj("GameConfigs").AddComponent<GameConfigs>();
		configs.enabled = false;
		return configs;
	}

	protected static void Press(MonoBehaviour script, string method)
	{
		script.GetType().GetMethod(method).Invoke(script, null);
		Host.Frame();
	}
}
