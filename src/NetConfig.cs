/// <summary>
/// Where the game server is; this machine unless set otherwise.
/// </summary>
public class NetConfig {
	public static string ip = "127.0.0.1";
	public static int port = 9000;
}
