/*
 * Keeps a SocketService connected by polling immediately and then every five seconds, calling
 * Connect with NetConfig's address whenever IsConnect is false; Init must supply the socket first.
 */
using UnityEngine;

public class NetLife : BaseBehaviour {

	public SocketService socket;
	private bool isConnect;
	public void Init(SocketService socket)
	{
		this.socket =socket;
		AddNetLife();
	}
	public void AddNetLife()
	{
		CallLaterRepeat("CheckIsConnect",0,5,true,false);
	}
	public void RemoveNetLife()
	{
		CancelInvoke("CheckIsConnect");
	}
	void CheckIsConnect()
	{

		if(socket.IsConnect == true){
		}else{
			socket.Connect(NetConfig.ip,NetConfig.port);
		}
	}
	void Reconnect()
	{

		AddNetLife();
		
		isConnect = true;

		socket.Connect(NetConfig.ip,NetConfig.port);
	}
}
