/*
 * Shared test tools. Wait polls a condition, ConsoleLog captures standard output, where Debug.Log
 * writes, and AssetHost runs a small HTTP server that the HTTP client reaches as its proxy, so
 * asset URLs on any host are served from a temp folder. AssetHost starts in its static constructor
 * the first time it is used, so a test must Put a file before loading it and can then count the
 * requests for each path.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

// The scripts share statics (singletons, NetConfig, the console), as in the game.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Wait {
	/// <summary>
	/// Checks every 10 ms and gives false after about 5 seconds, so a condition that never holds
	/// fails the Assert instead of hanging the run.
	/// </summary>
	public static bool Until(Func<bool> condition) {
		Stopwatch watch = Stopwatch.StartNew();
		while (!condition()) {
			if (watch.ElapsedMilliseconds > 5000) return false;
			Thread.Sleep(10);
		}
		return true;
	}
}

// What the scripts log (Debug.Log writes to standard output) while it is open.
sealed class ConsoleLog : IDisposable {
	/// <summary>
	/// The earlier writer is kept so that Dispose can put it back.
	/// </summary>
	readonly TextWriter before = Console.Out;
	readonly StringWriter text = new StringWriter();

	public ConsoleLog() {
		Console.SetOut(text);
	}

	public string Text {
		get { lock (Console.Out) return text.ToString(); }
	}

	public void Dispose() {
		Console.SetOut(before);
	}
}

// The game's asset host for the tests: an HTTP server on 127.0.0.1 that serves files from a
// folder whatever host a request names, reached as the HTTP client's proxy.
static class AssetHost {
	static readonly string folder = Directory.CreateTempSubdirectory().FullName;
	static readonly ConcurrentDictionary<string, int> requests = new ConcurrentDictionary<string, int>();

	static AssetHost() {
		// Port 0 lets the system pick a free port; DefaultProxy then sends the HTTP client's
		// requests to this listener, whatever host the URL names.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		Task.Run(() => {
			while (true) {
				TcpClient client = listener.AcceptTcpClient();
				Task.Run(() => Serve(client));
			}
		});
	}

	public static void Put(string path, byte[] body) {
		string file = Path.Combine(folder, path.TrimStart('/'));
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		File.WriteAllBytes(file, body);
	}

	public static int Requests(string path) {
		return requests.GetValueOrDefault(path);
	}

	/// <summary>
	/// Only width and height are set, big-endian at offsets 16 and 20, where Texture2D reads them;
	/// the rest of the 33 bytes after the header stay zero.
	/// </summary>
	public static byte[] Png(int width, int height) {
		byte[] png = new byte[33];
		new byte[] { 0x89, 0x50, 0x4E, 0x47, 13, 10, 26, 10, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52 }.CopyTo(png, 0);
		BinaryPrimitives.WriteInt32BigEndian(png.AsSpan(16), width);
		BinaryPrimitives.WriteInt32BigEndian(png.AsSpan(20), height);
		return png;
	}

	static void Serve(TcpClient client) {
		using (client) {
			NetworkStream stream = client.GetStream();
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string target = reader.ReadLine().Split(' ')[1];
			while (reader.ReadLine() != "") {
			}
			// Both a bare path and a full URL reduce to the path, which keys the request count and
			// the file.
			string path = target.StartsWith("/") ? target : new Uri(target).AbsolutePath;
			requests.AddOrUpdate(path, 1, (key, count) => count + 1);
			string file = Path.Combine(folder, path.TrimStart('/'));
			// A missing file answers 404 with an empty body, which WWW reports as its error.
			byte[] body = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
			string status = File.Exists(file) ? "200 OK" : "404 Not Found";
			// Connection: close and the using block end each connection after a single response.
			stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
			stream.Write(body);
		}
	}
}
