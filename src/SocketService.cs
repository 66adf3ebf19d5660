using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// The TCP connection to the game server.
/// </summary>
public class SocketService {
	private TcpClient client;

	public bool IsConnect {
		get { return client != null && client.Connected; }
	}

	/// <summary>
	/// Connects to ip:port; a failed connect is logged and leaves the service unconnected.
	/// </summary>
	public void Connect(string ip, int port) {
		if (client != null) client.Close();
		client = new TcpClient();
		try {
			client.Connect(ip, port);
		} catch (SocketException e) {
			Debug.LogWarning("connect " + ip + ":" + port + " failed: " + e.Message);
		}
	}
}
