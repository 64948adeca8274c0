// Stand-in for the game's score server: it answers the six pages that PhpCallingScript calls and
// keeps each player's credit in memory. It listens on 127.0.0.1 only, on the port it is given;
// the game reaches it through the standard http_proxy setting, so no address in the game changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class ScoreServer
{
	/// <summary>Guest credits by device id.</summary>
	public readonly Dictionary<string, int> Guests = new Dictionary<string, int>();
	/// <summary>Facebook players' credits and names by Facebook id.</summary>
	public readonly Dictionary<string, int> FacebookPlayers = new Dictionary<string, int>();
	public readonly Dictionary<string, string> FacebookNames = new Dictionary<string, string>();
	TcpListener listener;

	public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

	/// <summary>dotnet run --project stubs/ScoreServer -- PORT</summary>
	public static void Main(string[] args)
	{
		var server = Start(int.Parse(args[0]));
		Console.WriteLine("score server stand-in on 127.0.0.1:" + server.Port);
		Thread.Sleep(Timeout.Infinite);
	}

	/// <summary>Starts listening on 127.0.0.1 at the port (0 for a free one).</summary>
	public static ScoreServer Start(int port)
	{
		var server = new ScoreServer { listener = new TcpListener(IPAddress.Loopback, port) };
		server.listener.Start();
		new Thread(server.Serve) { IsBackground = true }.Start();
		return server;
	}

	public void Stop()
	{
		listener.Stop();
	}

	void Serve()
	{
		while (true)
		{
			TcpClient client;
			try { client = listener.AcceptTcpClient(); }
			catch (Exception) { return; }
			ThreadPool.QueueUserWorkItem(_ => Answer(client));
		}
	}

	/// <summary>Reads one GET (its target plain or, through a proxy setting, absolute) and answers it.</summary>
	void Answer(TcpClient client)
	{
		using (client)
		{
			try
			{
				var stream = client.GetStream();
				var reader = new StreamReader(stream, Encoding.ASCII);
				var request = (reader.ReadLine() ?? "").Split(' ');
				while (!string.IsNullOrEmpty(reader.ReadLine()))
				{
				}
				string body = request.Length < 2 ? null : Page(new Uri(new Uri("http://localhost/"), request[1]));
				var bytes = Encoding.UTF8.GetBytes(body ?? "not found");
				var head = (body == null ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK") + "\r\nContent-Type: text/plain\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n";
				stream.Write(Encoding.ASCII.GetBytes(head));
				stream.Write(bytes);
			}
			catch (IOException)
			{
			}
		}
	}

	/// <summary>The answer to one page, or null for a page the server does not have.</summary>
	public string Page(Uri uri)
	{
		var query = uri.Query.TrimStart('?').Split('&').Where(p => p.Contains('='))
			.ToDictionary(p => WebUtility.UrlDecode(p.Split('=')[0]), p => WebUtility.UrlDecode(p.Substring(p.IndexOf('=') + 1)));
		Func<string, string> get = key => query.TryGetValue(key, out var value) ? value : "";
		int score;
		bool hasScore = int.TryParse(get("score"), out score);
		lock (this)
		{
			switch (uri.Segments.Last())
			{
				case "deviceid.php":
					return Guests.TryGetValue(get("uid"), out var guest) ? guest.ToString() : "N";
				case "registerguest.php":
					if (get("uid") == "" || !hasScore)
						return "N";
					Guests[get("uid")] = score;
					return "Y";
				case "scorepostguest.php":
					if (!Guests.ContainsKey(get("uid")) || !hasScore)
						return "N";
					Guests[get("uid")] = score;
					return "Y";
				case "facebookid.php":
					return FacebookPlayers.TryGetValue(get("facebookid"), out var credit) ? credit.ToString() : "N";
				case "facebookregister.php":
					if (get("facebookid") == "")
						return "N";
					// A new Facebook player keeps the credit of the device he signed in on.
					FacebookPlayers[get("facebookid")] = Guests.TryGetValue(get("uid"), out var deviceCredit) ? deviceCredit : 800;
					FacebookNames[get("facebookid")] = get("facebookname");
					return "Y";
				case "facebookscorepost.php":
					if (!FacebookPlayers.ContainsKey(get("facebookid")) || !hasScore)
						return "N";
					FacebookPlayers[get("facebookid")] = score;
					return "Y";
			}
			return null;
		}
	}
}
