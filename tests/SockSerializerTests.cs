/*
 * Checks SockSerializer against the protocol classes by writing to a MemoryStream and reading
 * back. It covers round trips, the exact bytes of a few messages, enum range checks in both
 * directions and fields no class member knows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NetMessage;
using ProtoBuf;
using Xunit;

public class SockSerializerTests {
	readonly SockSerializer model = new SockSerializer();

	byte[] Bytes(object message) {
		MemoryStream stream = new MemoryStream();
		model.Serialize(stream, message);
		return stream.ToArray();
	}

	T Read<T>(byte[] bytes) {
		// The null means no existing object is filled, so a new T is made.
		return (T)model.Deserialize(new MemoryStream(bytes), null, typeof(T));
	}

	[Fact]
	public void LoginRoundTrips() {
		Login login = Read<Login>(Bytes(new Login { account = "ann", password = "pw", platform = Platform.iOS, deviceGPU = "gpu" }));
		Assert.Equal("ann", login.account);
		Assert.Equal("pw", login.password);
		Assert.Equal(Platform.iOS, login.platform);
		Assert.Equal("gpu", login.deviceGPU);
	}

	[Fact]
	public void LoginResultWithNestedAndRepeatedFieldsRoundTrips() {
		Login_Res sent = new Login_Res { result = LoginResult.WrongVersion, myrank = new RankUnit { acc = "ann", score = 300 } };
		sent.myrank.titles.AddRange(new[] { "first", "first" });
		sent.ranks.Add(new RankUnit { acc = "bob", position = 1 });
		sent.ranks.Add(new RankUnit { acc = "cid", position = 2 });
		sent.items.Add(new ItemUnit { id = 7, num = 2 });
		sent.msgs.AddRange(new[] { "hi", "" });

		Login_Res read = Read<Login_Res>(Bytes(sent));
		Assert.Equal(LoginResult.WrongVersion, read.result);
		Assert.Equal(300, read.myrank.score);
		Assert.Equal(new[] { "first", "first" }, read.myrank.titles);
		Assert.Equal(new[] { "bob", "cid" }, read.ranks.ConvertAll(rank => rank.acc));
		Assert.Equal(2, read.ranks[1].position);
		Assert.Equal(7, read.items[0].id);
		Assert.Equal(new[] { "hi", "" }, read.msgs);
	}

	[Fact]
	public void PositionIsFourFixedFloats() {
		byte[] bytes = Bytes(new NetCmd.Position { x = 1.5f, z = -2 });
		// Each float takes one tag byte and four fixed bytes, so 20 bytes means y and o are
		// written even at zero.
		Assert.Equal(20, bytes.Length);
		NetCmd.Position read = Read<NetCmd.Position>(bytes);
		Assert.Equal(1.5f, read.x);
		Assert.Equal(0, read.y);
		Assert.Equal(-2, read.z);
	}

	[Fact]
	public void ABareEnumIsWrittenAsField1WithItsWireNumber() {
		// Tag 0x08 is field 1 as a varint, (1 << 3) | 0, followed by the enum's number.
		Assert.Equal(new byte[] { 0x08, 5 }, Bytes(RankType.RankType_Section));
		Assert.Equal(LoginResult.AccountNotExist, Read<LoginResult>(Bytes(LoginResult.AccountNotExist)));
	}

	[Fact]
	public void AnEnumNumberOutsideItsMembersThrowsBothWays() {
		// 0x10 is field 2, the range, and 9 is no RankRange member; 0x08 is field 1, the result,
		// and 1 is no LoginResult member.
		Assert.Throws<ProtoException>(() => Read<GetRankList>(new byte[] { 0x10, 9 }));
		Assert.Throws<ProtoException>(() => Read<Login_Res>(new byte[] { 0x08, 1 }));
		Assert.Throws<ProtoException>(() => Bytes(new GetRankList { type = (RankType)0 }));
	}

	[Fact]
	public void AnUnknownFieldSurvivesAReadAndAWrite() {
		// Field 1 holds the 2-byte string "up"; tag 0x48 is field 9 as a varint, which
		// server_status has no member for, yet it comes back out byte for byte.
		byte[] bytes = { 0x0A, 2, (byte)'u', (byte)'p', 0x48, 42 };
		server_status status = Read<server_status>(bytes);
		Assert.Equal("up", status.status);
		Assert.Equal(bytes, Bytes(status));
	}

	[Fact]
	public void ZeroOrEmptyOptionalMembersAreLeftOffTheWire() {
		// Zero and empty members are dropped here, while EndlessScore writes maxCombo, score and
		// type at their defaults and BroadCast writes an empty user.
		Assert.Empty(Bytes(new ItemUnit()));
		Assert.Empty(Bytes(new RankUnit { acc = "" }));
		Assert.Equal(new byte[] { 0x08, 0, 0x10, 0, 0x18, 1 }, Bytes(new EndlessScore()));
		Assert.Equal(new byte[] { 0x0A, 0 }, Bytes(new BroadCast { user = "" }));
	}
}
