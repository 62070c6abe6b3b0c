// Stand-in for the game's levels server (levels-server.example), which can't be had: a small HTTP
// server on loopback that holds the levels in memory, seeded from a JSON file named at its start.
// The game reaches it through the setting http_proxy=http://127.0.0.1:PORT.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public class LevelsServer
{
	/// <summary>A stored level: its list fields, and the level as the game saved it.</summary>
	public class Level
	{
		public string uname { get; set; } = string.Empty;
		public string levelname { get; set; } = string.Empty;
		public string played { get; set; } = "0";
		public string stars { get; set; } = "0";
		public string leveldata { get; set; } = "{}";
	}

	readonly List<Level> levels;
	WebApplication app;

	public int Port { get; private set; }

	public LevelsServer(IEnumerable<Level> seed) { levels = seed.ToList(); }

	public static List<Level> ReadSeed(string file) { return JsonSerializer.Deserialize<List<Level>>(File.ReadAllText(file)); }

	/// <summary>Starts on 127.0.0.1 at the port (0: any free one).</summary>
	public LevelsServer Start(int port)
	{
		WebApplicationBuilder builder = WebApplication.CreateBuilder();
		builder.Logging.ClearProviders();
		builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port));
		app = builder.Build();
		app.MapGet("/game/list_new.php", (int need) => Results.Text(Page(need), "application/json"));
		app.MapGet("/game/dailychanllenge.php", () => Results.Text(Daily(DateTime.Today)));
		app.MapGet("/game/getlevel.php", (string levelname) =>
		{
			Level level = Find(levelname);
			return level == null ? Results.NotFound() : Results.Text(level.leveldata, "application/json");
		});
		app.MapPost("/game/savelevel.php", async (HttpRequest request) =>
		{
			IFormCollection form = await request.ReadFormAsync();
			lock (levels)
			{
				Level level = Find(form["levelname"]) ?? new Level { levelname = form["levelname"] };
				if (!levels.Contains(level)) levels.Add(level);
				level.uname = form["uname"];
				level.leveldata = form["leveldata"];
			}
			return Results.Text("ok");
		});
		app.StartAsync().Wait();
		Port = new Uri(app.Urls.First()).Port;
		return this;
	}

	public void Stop() { app.StopAsync().Wait(); }

	Level Find(string name) { lock (levels) return levels.FirstOrDefault(l => l.levelname == name); }

	/// <summary>Page need of 100 levels, values as strings; a page with no level: {}.</summary>
	public string Page(int need)
	{
		lock (levels)
		{
			List<Level> page = levels.Skip(need * 100).Take(100).ToList();
			if (page.Count == 0) return "{}";
			return JsonSerializer.Serialize(new { alldata = page.Select(l => new { l.uname, l.levelname, l.played, l.stars }) });
		}
	}

	/// <summary>The name of one stored level, chosen by the date.</summary>
	public string Daily(DateTime date)
	{
		lock (levels) return levels.Count == 0 ? string.Empty : levels[date.DayOfYear % levels.Count].levelname;
	}

	public static void Main(string[] args)
	{
		string seed = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "levels.json");
		LevelsServer server = new LevelsServer(ReadSeed(seed)).Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		Console.WriteLine("Levels server on http://127.0.0.1:" + server.Port + " (set http_proxy=http://127.0.0.1:" + server.Port + ")");
		server.app.WaitForShutdown();
	}
}
