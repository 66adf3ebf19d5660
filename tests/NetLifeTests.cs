/*
 * Checks that NetLife.Init connects a SocketService to NetConfig's address at its first check, and
 * that with nothing listening it logs the failed connect and keeps its CheckIsConnect invoke until
 * RemoveNetLife cancels it.
 */
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class NetLifeTests {
	readonly SocketService socket = new SocketService();
	readonly NetLife netLife = new GameObject("Net").AddComponent<NetLife>();
	/// <summary>
	/// Port 0 picks a free port, which the constructor copies into NetConfig.port before any test
	/// runs.
	/// </summary>
	readonly TcpListener server = new TcpListener(IPAddress.Loopback, 0);

	public NetLifeTests() {
		server.Start();
		NetConfig.ip = "127.0.0.1";
		NetConfig.port = ((IPEndPoint)server.LocalEndpoint).Port;
	}

	[Fact]
	public void InitConnectsToTheGameServerAtTheFirstCheck() {
		netLife.Init(socket);
		Assert.True(Wait.Until(() => socket.IsConnect));
		netLife.RemoveNetLife();
		server.Stop();
	}

	[Fact]
	public void WithNothingListeningItStaysUnconnectedAndChecksUntilRemoved() {
		// Stopping the listener first makes the connect fail.
		server.Stop();
		using (ConsoleLog log = new ConsoleLog()) {
			netLife.Init(socket);
			Assert.True(Wait.Until(() => log.Text.Contains("connect 127.0.0.1:" + NetConfig.port + " failed")));
		}
		Assert.False(socket.IsConnect);
		Assert.True(netLife.IsInvoking("CheckIsConnect"));
		netLife.RemoveNetLife();
		Assert.False(netLife.IsInvoking("CheckIsConnect"));
	}
}
