// Command payloads of the game's network protocol; SockSerializer reads and writes them.
namespace NetCmd {
	public class Position : ProtoBuf.Extensible {
		public float x;
		public float y;
		public float z;
		public float o;
	}

	public class Vector3D : ProtoBuf.Extensible {
		public float x;
		public float y;
		public float z;
	}
}
