// Stand-in for the game's web server, on 127.0.0.1: the endpoints that the game's scripts call,
// keeping what is posted in memory per DeviceID and answering in the formats that the scripts
// parse. The cross-promotion offer comes from reward.json beside it. Not the real server.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

public sealed class GameServer : IDisposable
{
	/// <summary>The progress string each device last uploaded, as "Key/Value/Key/Value/".</summary>
	public readonly ConcurrentDictionary<string, string> Progress = new ConcurrentDictionary<string, string>();
	/// <summary>The game version each device reported as installed and started.</summary>
	public readonly ConcurrentDictionary<string, string> InstalledVersion = new ConcurrentDictionary<string, string>();
	/// <summary>The reward version each device has received.</summary>
	public readonly ConcurrentDictionary<string, string> ReceivedReward = new ConcurrentDictionary<string, string>();
	/// <summary>The usage counters summed over all uploads.</summary>
	public readonly ConcurrentDictionary<string, int> Counters = new ConcurrentDictionary<string, int>();
	/// <summary>Every request, as "path field=value ...", in order.</summary>
	public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();

	readonly HttpListener listener = new HttpListener();
	readonly string offer;

	public string Url { get; }

	/// <summary>Listens on the port, or on a free one when the port is 0.</summary>
	public GameServer(int port = 0, string rewardFile = null)
	{
		if (port == 0)
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
		}
		Url = "http://127.0.0.1:" + port;
		offer = Offer(rewardFile ?? Path.Combine(AppContext.BaseDirectory, "reward.json"));
		listener.Prefixes.Add(Url + "/");
		listener.Start();
		Task.Run(Serve);
	}

	/// <summary>The seven '@'-ended fields that GetRewardInfos.php answers.</summary>
	static string Offer(string file)
	{
		using JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file));
		var sb = new StringBuilder();
		foreach (string key in new[] { "PictureLink", "Version", "GameLink", "Video", "RewardGold", "RewardRepeat", "StartRewardShowUp" })
			sb.Append(doc.RootElement.GetProperty(key).ToString()).Append('@');
		return sb.ToString();
	}

	async Task Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext ctx;
			try
			{
				ctx = await listener.GetContextAsync();
			}
			catch (Exception)
			{
				return;
			}
			try
			{
				Answer(ctx);
			}
			catch (Exception ex)
			{
				ctx.Response.StatusCode = 500;
				Write(ctx, ex.Message);
			}
		}
	}

	void Answer(HttpListenerContext ctx)
	{
		string path = ctx.Request.Url.AbsolutePath;
		Dictionary<string, string> form = Form(ctx.Request);
		var line = new StringBuilder(path);
		foreach (var f in form)
			line.Append(' ').Append(f.Key).Append('=').Append(f.Value);
		Requests.Enqueue(line.ToString());
		form.TryGetValue("DeviceID", out string device);
		device = device ?? "";
		switch (path)
		{
			case "/Online.php":
				Write(ctx, "YouAreOnline");
				return;
			case "/InsertThai.php":
				Progress.TryAdd(device, Field(form, "GameProgress"));
				Write(ctx, "Inserted");
				return;
			case "/UpdateThai.php":
				Progress[device] = Field(form, "GameProgress");
				Write(ctx, "Updated");
				return;
			case "/DownloadThai.php":
				Write(ctx, Progress.TryGetValue(device, out string progress) ? progress : "");
				return;
			case "/BigUploadMuayThai.php":
				foreach (var f in form)
					Counters.AddOrUpdate(f.Key, int.Parse(f.Value), (k, v) => v + int.Parse(f.Value));
				Write(ctx, "Tracked");
				return;
			case "/Rewards/GetRewardInfos.php":
				Write(ctx, offer);
				return;
			case "/Rewards/InsertRewards.php":
				InstalledVersion[device] = Field(form, "Version");
				Write(ctx, "Inserted");
				return;
			case "/Rewards/CheckRewardVersion.php":
				Write(ctx, InstalledVersion.TryGetValue(device, out string installed) ? installed : "0");
				return;
			case "/Rewards/CheckRewardRecieved.php":
				Write(ctx, ReceivedReward.TryGetValue(device, out string received) ? received : "0");
				return;
			case "/Rewards/InsertRecievedRewards.php":
				ReceivedReward[device] = Field(form, "RecievedReward");
				Write(ctx, "Inserted");
				return;
		}
		if (path.StartsWith("/Rewards/") && path.EndsWith(".png"))
		{
			WriteBytes(ctx, BlankPng);
			return;
		}
		ctx.Response.StatusCode = 404;
		Write(ctx, "Not Found");
	}

	static string Field(Dictionary<string, string> form, string name)
	{
		return form.TryGetValue(name, out string v) ? v : "";
	}

	static Dictionary<string, string> Form(HttpListenerRequest request)
	{
		var form = new Dictionary<string, string>();
		if (!request.HasEntityBody)
			return form;
		using var reader = new StreamReader(request.InputStream, Encoding.UTF8);
		foreach (string pair in reader.ReadToEnd().Split('&', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] kv = pair.Split('=', 2);
			form[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
		}
		return form;
	}

	static void Write(HttpListenerContext ctx, string text)
	{
		WriteBytes(ctx, Encoding.UTF8.GetBytes(text));
	}

	static void WriteBytes(HttpListenerContext ctx, byte[] body)
	{
		ctx.Response.ContentLength64 = body.Length;
		ctx.Response.OutputStream.Write(body, 0, body.Length);
		ctx.Response.Close();
	}

	/// <summary>A blank 1x1 PNG: the offer's picture (missing art is a blank placeholder).</summary>
	static readonly byte[] BlankPng = Convert.FromBase64String(
		"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==");

	public void Dispose()
	{
		listener.Close();
	}
}
