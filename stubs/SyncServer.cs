// Stand-in for the game's save-sync server (a game server, not rebuilt): a small HTTP server on
// 127.0.0.1 that keeps the MYDATA of each DEVICEID sent to savedata.php and returns it from
// getdata.php. It also answers requests sent to it as a proxy, so the scripts' URLs stay as
// written and the program reaches it through its proxy setting.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class SyncServer : IDisposable
{
	readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
	readonly ConcurrentDictionary<string, string> saved = new ConcurrentDictionary<string, string>();

	public SyncServer()
	{
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }
	public string Url { get { return "http://127.0.0.1:" + Port; } }

	/// <summary>Points every HTTP request of this program at the server.</summary>
	public void UseAsProxy() { System.Net.Http.HttpClient.DefaultProxy = new WebProxy(Url); }

	void Serve()
	{
		while (true)
		{
			TcpClient client;
			try { client = listener.AcceptTcpClient(); }
			catch (SocketException) { return; }
			catch (ObjectDisposedException) { return; }
			ThreadPool.QueueUserWorkItem(_ => Answer(client));
		}
	}

	void Answer(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string[] request = (reader.ReadLine() ?? "").Split(' ');
			while (!string.IsNullOrEmpty(reader.ReadLine())) { }
			int status = 200;
			string body;
			Uri uri = request.Length > 1 ? new Uri(new Uri("http://sync/"), request[1]) : null;
			string device = uri == null ? null : Query(uri.Query, "DEVICEID");
			if (uri != null && uri.AbsolutePath.EndsWith("/savedata.php") && device != null)
			{
				saved[device] = Query(uri.Query, "MYDATA") ?? "";
				body = "saved";
			}
			else if (uri != null && uri.AbsolutePath.EndsWith("/getdata.php") && device != null && saved.TryGetValue(device, out string data))
				body = data;
			else
			{
				status = 404;
				body = "no data";
			}
			byte[] content = Encoding.UTF8.GetBytes(body);
			string head = "HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: "
				+ content.Length + "\r\nConnection: close\r\n\r\n";
			byte[] headBytes = Encoding.ASCII.GetBytes(head);
			stream.Write(headBytes, 0, headBytes.Length);
			stream.Write(content, 0, content.Length);
		}
	}

	static string Query(string query, string name)
	{
		foreach (string part in query.TrimStart('?').Split('&'))
		{
			int eq = part.IndexOf('=');
			if (eq > 0 && part.Substring(0, eq) == name) return Uri.UnescapeDataString(part.Substring(eq + 1).Replace('+', ' '));
		}
		return null;
	}

	public void Dispose() { listener.Stop(); }
}
