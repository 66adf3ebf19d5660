// Messages of the game's network protocol; SockSerializer reads and writes them. Lists exist from
// the start because the reader adds to them, and enum members start at their enum's first member.
using System.Collections.Generic;

namespace NetMessage {
	/// <summary>
	/// On the wire an empty user is still written, as field 1 with length 0, while a null msg is
	/// left off.
	/// </summary>
	public class BroadCast : ProtoBuf.Extensible {
		public string user;
		public string msg;
	}

	/// <summary>
	/// A fresh EndlessScore writes maxCombo, score and type as fields 1 to 3 even at their
	/// defaults, giving 08 00 10 00 18 01, but leaves a zero time off the wire.
	/// </summary>
	public class EndlessScore : ProtoBuf.Extensible {
		public int maxCombo;
		public int score;
		public RankType type = RankType.RankType_Daily;
		public int time;
	}

	/// <summary>
	/// Reading a range number that is no RankRange member, such as 9, throws ProtoException, and so
	/// does writing a type of 0.
	/// </summary>
	public class GetRankList : ProtoBuf.Extensible {
		public RankType type = RankType.RankType_Daily;
		public RankRange range = RankRange.RankRange_All;
		public int start;
		public int count;
		public int level;
	}

	/// <summary>
	/// With id and num both zero an ItemUnit writes no bytes at all.
	/// </summary>
	public class ItemUnit : ProtoBuf.Extensible {
		public int id;
		public int num;
	}

	public class LevelPass : ProtoBuf.Extensible {
		public int level;
		public int sect;
		public int star;
		public int maxCombo;
		public int score;
		public int moveStep;
		public int time;
	}

	public class Login : ProtoBuf.Extensible {
		public string account;
		public string password;
		public Platform platform = Platform.Windows;
		public string mac;
		public string deviceName;
		public string deviceModel;
		public string deviceCPU;
		public string deviceMem;
		public string deviceGPU;
	}

	/// <summary>
	/// result is field 1 and must read as one of LoginResult's members, so a 1 there throws; the
	/// lists keep their order and duplicates through a round trip.
	/// </summary>
	public class Login_Res : ProtoBuf.Extensible {
		public LoginResult result = LoginResult.OK;
		public RankUnit myrank;
		public List<RankUnit> ranks = new List<RankUnit>();
		public List<ItemUnit> items = new List<ItemUnit>();
		public List<string> msgs = new List<string>();
	}

	public class NewRanking : ProtoBuf.Extensible {
		public RankType type = RankType.RankType_Daily;
		public RankRange range = RankRange.RankRange_All;
		public RankUnit rank;
		public int level;
		public int sect;
	}

	public class NewRecord : ProtoBuf.Extensible {
		public RankType type = RankType.RankType_Daily;
		public RankRange range = RankRange.RankRange_All;
		public RankUnit rank;
		public int level;
		public int sect;
	}

	public class Rankings : ProtoBuf.Extensible {
		public RankType type = RankType.RankType_Daily;
		public RankRange range = RankRange.RankRange_All;
		public RankUnit myrank;
		public List<RankUnit> ranks = new List<RankUnit>();
	}

	/// <summary>
	/// An empty acc with all numbers at zero and no titles writes nothing.
	/// </summary>
	public class RankUnit : ProtoBuf.Extensible {
		public string acc;
		public int maxCombo;
		public int score;
		public int position;
		public int star;
		public List<string> titles = new List<string>();
	}

	/// <summary>
	/// A field this class has no member for is kept through a read and written back byte for byte.
	/// </summary>
	public class server_status : ProtoBuf.Extensible {
		public string status;
	}

	public enum LoginResult {
		OK = 0,
		UnknownError = 85,
		AccountExist = 86,
		InvalidPassword = 87,
		AccountNotExist = 88,
		ServerMaintenance = 89,
		WrongVersion = 90
	}

	public enum Platform {
		Windows = 0,
		Android = 1,
		iOS = 2,
		MacOS = 3,
		Linux = 4
	}

	public enum RankRange {
		RankRange_All = 1,
		RankRange_Friend = 2,
		RankRange_Xiaoyou = 3,
		RankRange_Other = 4
	}

	/// <summary>
	/// A bare RankType is written as field 1 holding its number, so RankType_Section becomes the
	/// bytes 08 05.
	/// </summary>
	public enum RankType {
		RankType_Daily = 1,
		RankType_Weekly = 2,
		RankType_Speical = 3,
		RankType_Level = 4,
		RankType_Section = 5,
		RankType_LevelSection = 6
	}
}
