/*
 * Converts the network message and command types listed in knownTypes to and from the protobuf
 * wire format through protobuf-net's TypeModel hooks. protobuf-net asks GetKeyImpl for a type's
 * position in knownTypes and hands that key to Serialize or Deserialize, which switch on it to a
 * type-specific Write or Read overload. Each Write emits a field header followed by the value, in
 * ascending field-number order, and nests RankUnit and ItemUnit values as length-prefixed
 * sub-items. Each Read loops over field headers, creates its target on the first field and keeps
 * unrecognised fields as extension data. Enums go through explicit member-to-integer switches, so
 * their wire numbers do not depend on the enums' underlying values. The only shared state is the
 * static knownTypes array, whose order must match the case numbers in both dispatch switches.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed class SockSerializer : TypeModel {
    /// <summary>
    /// Writes the four float members as fields 1 to 4, each with a Fixed32 header, so every field
    /// takes a one-byte tag plus four little-endian bytes, 20 bytes for the message body. Zero is
    /// not skipped here, unlike the int fields of most NetMessage types, so a reader sees all four
    /// fields even for a position at the origin.
    /// </summary>
    private static void Write(NetCmd.Position @object, global::ProtoBuf.ProtoWriter dest) {
        // The check compares exact runtime types, so an instance of any class derived from
        // NetCmd.Position is rejected through ThrowUnexpectedSubtype instead of being written with
        // only the base fields; the same guard opens every message Write below.
        global::System.Type type = @object.GetType();
        if (((object)type) != typeof(NetCmd.Position)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(NetCmd.Position), @object.GetType());
        }
        {
            // Worked example: with x = 1.0f the bytes are the tag 0x0D, which is field 1 shifted
            // left three bits (8) plus wire type 5 for Fixed32, then 00 00 80 3F, the IEEE
            // single-precision value of 1.0 in little-endian order.
            float val = @object.x;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
        }
        {
            float val = @object.y;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
        }
        {
            float val = @object.z;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
        }
        {
            // Field 4 follows z, so the tag byte here is (4 << 3) | 5 = 0x25; a reader that knows
            // only fields 1 to 3 would pass this field to its extension data rather than fail.
            float val = @object.o;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
        }
        // Re-emits any fields that an earlier Read stored as extension data on this object, after
        // the known fields, so unrecognised fields received from a peer travel on when the object
        // is written again.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Fills instance, or a new NetCmd.Position when instance is null, from the current message or
    /// sub-message of source and returns it. Fields may arrive in any order and a repeated field
    /// number simply overwrites the earlier value, so for input carrying field 1 twice with 2.0 and
    /// then 3.0, x ends as 3.0.
    /// </summary>
    private static NetCmd.Position Read(NetCmd.Position instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader yields 0 once the current message or sub-item has no more bytes, which
        // ends the loop; inside a nested call the reader limits this to the length given by the
        // sub-item prefix, so a child Read cannot consume its parent's fields.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    {
                        // The instance is created on the first field rather than before the loop,
                        // so a caller-supplied object is kept and fields are merged into it.
                        // NoteObject registers the new object with the reader as soon as it
                        // exists, before any of its fields are read.
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetCmd.Position(), source);
                        }
                        // ReadSingle consumes exactly four bytes for the Fixed32 value written by
                        // the matching Write; the value is stored without range checks, so NaN or
                        // infinity arrive unchanged.
                        float val = source.ReadSingle();
                        instance.x = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetCmd.Position(), source);
                        }
                        float val = source.ReadSingle();
                        instance.y = val;
                        break;
                    }
                case 3:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetCmd.Position(), source);
                        }
                        float val = source.ReadSingle();
                        instance.z = val;
                        break;
                    }
                case 4:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetCmd.Position(), source);
                        }
                        float val = source.ReadSingle();
                        instance.o = val;
                        break;
                    }
                // Any field number without its own case lands here, including numbers a newer peer
                // may add. AppendExtensionData copies the field into the object's extension store
                // instead of discarding it, which is what lets the Write above send it back out.
                default:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetCmd.Position(), source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        // Reached when the message had no fields at all, for example a zero-length sub-item;
        // creating the object here means the method returns an empty Position instead of null, and
        // callers such as Deserialize do not need a null check.
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetCmd.Position(), source);
        }
        return instance;
    }
    /// <summary>
    /// Same layout as Position without the fourth float: x, y and z as Fixed32 fields 1 to 3, each
    /// written even when zero, followed by any stored extension data.
    /// </summary>
    private static void Write(NetCmd.Vector3D @object, global::ProtoBuf.ProtoWriter dest) {
        global::System.Type type = @object.GetType();
        if (((object)type) != typeof(NetCmd.Vector3D)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(NetCmd.Vector3D), @object.GetType());
        }
        {
            float val = @object.x;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
        }
        {
            float val = @object.y;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
        }
        {
            float val = @object.z;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Reads x, y and z from Fixed32 fields 1 to 3 into instance or a new Vector3D; a field 4
    /// written by the Position writer would not fail here but would be kept as extension data by
    /// the default case.
    /// </summary>
    private static NetCmd.Vector3D Read(NetCmd.Vector3D instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetCmd.Vector3D(), source);
                        }
                        float val = source.ReadSingle();
                        instance.x = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetCmd.Vector3D(), source);
                        }
                        float val = source.ReadSingle();
                        instance.y = val;
                        break;
                    }
                case 3:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetCmd.Vector3D(), source);
                        }
                        float val = source.ReadSingle();
                        instance.z = val;
                        break;
                    }
                default:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetCmd.Vector3D(), source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetCmd.Vector3D(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes user as field 1 and msg as field 2, both length-delimited strings. A null string is
    /// left out, but an empty string is still written as a tag plus a zero length byte, so a reader
    /// can tell "" from a missing value here, unlike the Login and RankUnit strings below.
    /// </summary>
    private static void Write(NetMessage.BroadCast @object, global::ProtoBuf.ProtoWriter dest) {
        global::System.Type type = @object.GetType();
        if (((object)type) != typeof(NetMessage.BroadCast)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.BroadCast), @object.GetType());
        }
        {
            string val = @object.user;
            if (val != null) {
                // Wire type String is protobuf's length-delimited type, giving tag (1 << 3) | 2 =
                // 0x0A; WriteString then writes the UTF-8 byte length as a varint followed by the
                // bytes, so "hi" becomes 0A 02 68 69.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            string val = @object.msg;
            if (val != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        // Extension data goes last, after both known strings, so a reader that understands only
        // user and msg still finds them with the usual field numbers.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Reads user and msg into instance or a new BroadCast; a field absent from the input leaves
    /// the member as the instance already held it, which for a new object is whatever its
    /// constructor set.
    /// </summary>
    private static NetMessage.BroadCast Read(NetMessage.BroadCast instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.BroadCast(), source);
                        }
                        string val = source.ReadString();
                        // The null check keeps the existing user value if ReadString returns null;
                        // an empty string read from the wire does replace it, matching the writer,
                        // which sends "" but not null.
                        if (val != null) instance.user = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.BroadCast(), source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.msg = val;
                        break;
                    }
                default:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.BroadCast(), source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.BroadCast(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes maxCombo, score and type unconditionally and time only when non-zero. The integers
    /// use WriteInt32, so a negative value such as -1 takes ten varint bytes, while a small
    /// positive one such as 120 fits in the single byte 0x78.
    /// </summary>
    private static void Write(NetMessage.EndlessScore @object, global::ProtoBuf.ProtoWriter dest) {
        global::System.Type type = @object.GetType();
        if (((object)type) != typeof(NetMessage.EndlessScore)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.EndlessScore), @object.GetType());
        }
        {
            // maxCombo goes out as field 1 even when it is 0, so the message for a run with no
            // combo still carries the tag 0x08 followed by 0x00.
            int val = @object.maxCombo;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = @object.score;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // The enum is translated member by member into its wire number: Daily 1, Weekly 2,
            // Speical 3, Level 4, Section 5, LevelSection 6. A wire value of 0 is not part of this
            // mapping, so there is no zero number for type.
            NetMessage.RankType val = @object.type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            switch (val)
            {
                case NetMessage.RankType.RankType_Daily:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case NetMessage.RankType.RankType_Weekly:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case NetMessage.RankType.RankType_Speical:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case NetMessage.RankType.RankType_Level:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case NetMessage.RankType.RankType_Section:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case NetMessage.RankType.RankType_LevelSection:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                // Any RankType value without a case, such as an integer cast to the enum, makes
                // ThrowEnumException abort the write; bytes already emitted for fields 1 to 3 stay
                // in dest.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
        }
        {
            // Time is optional on the wire: 0 is not written, so a reader of a message with time 0
            // never reaches case 4 and keeps the member as the new instance holds it.
            int val = @object.time;
            if (val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Reads an EndlessScore field by field into instance or a new object. Integer fields are read
    /// with ReadInt32, matching the varint encoding the writer used, and the enum field is mapped
    /// back through the inverse of the writer's switch.
    /// </summary>
    private static NetMessage.EndlessScore Read(NetMessage.EndlessScore instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.EndlessScore(), source);
                        }
                        int val = source.ReadInt32();
                        instance.maxCombo = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.EndlessScore(), source);
                        }
                        int val = source.ReadInt32();
                        instance.score = val;
                        break;
                    }
                case 3:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.EndlessScore(), source);
                        }
                        // The wire number is read as a plain integer and then mapped to a member;
                        // for example 4 becomes RankType_Level, the exact inverse of the Write
                        // switch above.
                        int val = source.ReadInt32();
                        switch (val)
                        {
                            case 1: instance.type = NetMessage.RankType.RankType_Daily; break;
                            case 2: instance.type = NetMessage.RankType.RankType_Weekly; break;
                            case 3: instance.type = NetMessage.RankType.RankType_Speical; break;
                            case 4: instance.type = NetMessage.RankType.RankType_Level; break;
                            case 5: instance.type = NetMessage.RankType.RankType_Section; break;
                            case 6: instance.type = NetMessage.RankType.RankType_LevelSection; break;
                            // A number outside 1 to 6, including 0, is passed to
                            // ThrowEnumException, which raises an error for the whole read rather
                            // than storing an undefined enum value.
                            default:
                                source.ThrowEnumException(typeof(NetMessage.RankType), val);
                                break;
                        }
                        break;
                    }
                case 4:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.EndlessScore(), source);
                        }
                        // Only present when the sender's time was non-zero, so this case is the
                        // only place time changes during a read.
                        int val = source.ReadInt32();
                        instance.time = val;
                        break;
                    }
                default:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.EndlessScore(), source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.EndlessScore(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes type, range and start unconditionally as fields 1 to 3, and count and level only when
    /// non-zero. Both enums pass through explicit switches, so an undefined enum value stops the
    /// write with an exception.
    /// </summary>
    private static void Write(NetMessage.GetRankList @object, global::ProtoBuf.ProtoWriter dest) {
        global::System.Type type = @object.GetType();
        if (((object)type) != typeof(NetMessage.GetRankList)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.GetRankList), @object.GetType());
        }
        {
            NetMessage.RankType val = @object.type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (val)
            {
                case NetMessage.RankType.RankType_Daily:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case NetMessage.RankType.RankType_Weekly:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case NetMessage.RankType.RankType_Speical:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case NetMessage.RankType.RankType_Level:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case NetMessage.RankType.RankType_Section:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case NetMessage.RankType.RankType_LevelSection:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
        }
        {
            // RankRange uses wire numbers 1 to 4: All 1, Friend 2, Xiaoyou 3, Other 4; as with
            // RankType, no member maps to 0.
            NetMessage.RankRange val = @object.range;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            switch (val)
            {
                case NetMessage.RankRange.RankRange_All:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case NetMessage.RankRange.RankRange_Friend:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case NetMessage.RankRange.RankRange_Xiaoyou:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case NetMessage.RankRange.RankRange_Other:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
        }
        {
            // start is written even when it is 0, so a request for the first page still carries
            // field 3; count below follows the skip-zero rule instead.
            int val = @object.start;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // A count of 0 produces no bytes; the receiver then keeps its own value for count, so
            // 0 and "not sent" cannot be told apart on the wire.
            int val = @object.count;
            if (val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // level is also skipped at 0, giving field 5 the same omitted-when-zero behaviour as
            // count.
            int val = @object.level;
            if (val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Reads a GetRankList from fields 1 to 5; type and range are mapped through their enum
    /// switches, while start, count and level are copied as read.
    /// </summary>
    private static NetMessage.GetRankList Read(NetMessage.GetRankList instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.GetRankList(), source);
                        }
                        int val = source.ReadInt32();
                        switch (val)
                        {
                            case 1: instance.type = NetMessage.RankType.RankType_Daily; break;
                            case 2: instance.type = NetMessage.RankType.RankType_Weekly; break;
                            case 3: instance.type = NetMessage.RankType.RankType_Speical; break;
                            case 4: instance.type = NetMessage.RankType.RankType_Level; break;
                            case 5: instance.type = NetMessage.RankType.RankType_Section; break;
                            case 6: instance.type = NetMessage.RankType.RankType_LevelSection; break;
                            default:
                                source.ThrowEnumException(typeof(NetMessage.RankType), val);
                                break;
                        }
                        break;
                    }
                case 2:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.GetRankList(), source);
                        }
                        // Same number-to-member mapping as the RankRange Read overload further
                        // down; a wire value of 5 or 0 ends in ThrowEnumException.
                        int val = source.ReadInt32();
                        switch (val)
                        {
                            case 1: instance.range = NetMessage.RankRange.RankRange_All; break;
                            case 2: instance.range = NetMessage.RankRange.RankRange_Friend; break;
                            case 3: instance.range = NetMessage.RankRange.RankRange_Xiaoyou; break;
                            case 4: instance.range = NetMessage.RankRange.RankRange_Other; break;
                            default:
                                source.ThrowEnumException(typeof(NetMessage.RankRange), val);
                                break;
                        }
                        break;
                    }
                case 3:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.GetRankList(), source);
                        }
                        // start is copied as read with no range check, so a negative offset sent
                        // by the peer reaches the instance unchanged.
                        int val = source.ReadInt32();
                        instance.start = val;
                        break;
                    }
                case 4:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.GetRankList(), source);
                        }
                        int val = source.ReadInt32();
                        instance.count = val;
                        break;
                    }
                case 5:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.GetRankList(), source);
                        }
                        int val = source.ReadInt32();
                        instance.level = val;
                        break;
                    }
                default:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.GetRankList(), source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.GetRankList(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes id and num as varint fields 1 and 2, each left out when 0; an ItemUnit with both
    /// members zero therefore produces an empty body, which the reader turns back into a fresh
    /// ItemUnit.
    /// </summary>
    private static void Write(NetMessage.ItemUnit @object, global::ProtoBuf.ProtoWriter dest) {
        global::System.Type type = @object.GetType();
        if (((object)type) != typeof(NetMessage.ItemUnit)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.ItemUnit), @object.GetType());
        }
        {
            // Example: id 300 needs two varint bytes, AC 02, after the tag 0x08; id 0 writes
            // nothing at all.
            int val = @object.id;
            if (val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = @object.num;
            if (val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Reads id and num into instance or a new ItemUnit. This is also the overload used for each
    /// element of Login_Res.items, where it is called with null and so builds a new object per
    /// element.
    /// </summary>
    private static NetMessage.ItemUnit Read(NetMessage.ItemUnit instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.ItemUnit(), source);
                        }
                        int val = source.ReadInt32();
                        instance.id = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.ItemUnit(), source);
                        }
                        int val = source.ReadInt32();
                        instance.num = val;
                        break;
                    }
                default:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.ItemUnit(), source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.ItemUnit(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes the level result fields 1 to 6 unconditionally and time as field 7 only when
    /// non-zero, each as a varint through WriteInt32.
    /// </summary>
    private static void Write(NetMessage.LevelPass @object, global::ProtoBuf.ProtoWriter dest) {
        global::System.Type type = @object.GetType();
        if (((object)type) != typeof(NetMessage.LevelPass)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.LevelPass), @object.GetType());
        }
        {
            int val = @object.level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = @object.sect;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = @object.star;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = @object.maxCombo;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = @object.score;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // moveStep goes out as field 6 even when 0, unlike time right after it.
            int val = @object.moveStep;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // time is the only optional field in this message; a zero time adds no bytes.
            int val = @object.time;
            if (val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Reads level, sect, star, maxCombo, score, moveStep and time from fields 1 to 7 into instance
    /// or a new LevelPass; every value is stored as read, with no range checks.
    /// </summary>
    private static NetMessage.LevelPass Read(NetMessage.LevelPass instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.LevelPass(), source);
                        }
                        int val = source.ReadInt32();
                        instance.level = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.LevelPass(), source);
                        }
                        int val = source.ReadInt32();
                        instance.sect = val;
                        break;
                    }
                case 3:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.LevelPass(), source);
                        }
                        int val = source.ReadInt32();
                        instance.star = val;
                        break;
                    }
                case 4:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.LevelPass(), source);
                        }
                        int val = source.ReadInt32();
                        instance.maxCombo = val;
                        break;
                    }
                case 5:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.LevelPass(), source);
                        }
                        int val = source.ReadInt32();
                        instance.score = val;
                        break;
                    }
                case 6:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.LevelPass(), source);
                        }
                        int val = source.ReadInt32();
                        instance.moveStep = val;
                        break;
                    }
                case 7:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.LevelPass(), source);
                        }
                        int val = source.ReadInt32();
                        instance.time = val;
                        break;
                    }
                default:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.LevelPass(), source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.LevelPass(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes the account, password, platform and device description fields. account is sent when
    /// non-null even if empty, while password, mac and the device strings are skipped when null or
    /// empty, and platform is skipped when it equals the enum's default value.
    /// </summary>
    private static void Write(NetMessage.Login @object, global::ProtoBuf.ProtoWriter dest) {
        global::System.Type type = @object.GetType();
        if (((object)type) != typeof(NetMessage.Login)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.Login), @object.GetType());
        }
        {
            // Only the null check applies to account, so an empty account is still written as 0A
            // 00.
            string val = @object.account;
            if (val != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            // The string test skips the field for both null and ""; a reader then keeps its
            // instance's existing password.
            string val = @object.password;
            if (val != null && val != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            // default(NetMessage.Platform) is the enum's zero value; when platform holds it no
            // field 3 is written and the switch below is not reached at all.
            NetMessage.Platform val = @object.platform;
            if (val != default(NetMessage.Platform)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                // Members map to 0 to 4 in the order Windows, Android, iOS, MacOS, Linux; since
                // the zero default was filtered out above, the 0 case here is written only if
                // Windows is not the enum's zero value.
                switch (val)
                {
                    case NetMessage.Platform.Windows:
                        global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                        break;
                    case NetMessage.Platform.Android:
                        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                        break;
                    case NetMessage.Platform.iOS:
                        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                        break;
                    case NetMessage.Platform.MacOS:
                        global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                        break;
                    case NetMessage.Platform.Linux:
                        global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                        break;
                    default:
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                        break;
                }
            }
        }
        {
            // mac and the five device strings share the null-or-empty rule and use fields 4 to 9
            // in the order listed.
            string val = @object.mac;
            if (val != null && val != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            string val = @object.deviceName;
            if (val != null && val != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            string val = @object.deviceModel;
            if (val != null && val != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            string val = @object.deviceCPU;
            if (val != null && val != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            string val = @object.deviceMem;
            if (val != null && val != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            string val = @object.deviceGPU;
            if (val != null && val != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Reads up to nine fields of a Login into instance or a new one. Strings are stored when
    /// ReadString returns non-null, and the platform number is mapped back to a member or rejected.
    /// </summary>
    private static NetMessage.Login Read(NetMessage.Login instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login(), source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.account = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login(), source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.password = val;
                        break;
                    }
                case 3:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login(), source);
                        }
                        // 0 to 4 map back to Windows, Android, iOS, MacOS and Linux; for example 2
                        // becomes iOS, and any other number goes to ThrowEnumException.
                        int val = source.ReadInt32();
                        switch (val)
                        {
                            case 0: instance.platform = NetMessage.Platform.Windows; break;
                            case 1: instance.platform = NetMessage.Platform.Android; break;
                            case 2: instance.platform = NetMessage.Platform.iOS; break;
                            case 3: instance.platform = NetMessage.Platform.MacOS; break;
                            case 4: instance.platform = NetMessage.Platform.Linux; break;
                            default:
                                source.ThrowEnumException(typeof(NetMessage.Platform), val);
                                break;
                        }
                        break;
                    }
                case 4:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login(), source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.mac = val;
                        break;
                    }
                case 5:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login(), source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.deviceName = val;
                        break;
                    }
                case 6:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login(), source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.deviceModel = val;
                        break;
                    }
                case 7:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login(), source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.deviceCPU = val;
                        break;
                    }
                case 8:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login(), source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.deviceMem = val;
                        break;
                    }
                case 9:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login(), source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.deviceGPU = val;
                        break;
                    }
                default:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login(), source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes result as field 1, myrank as a nested RankUnit in field 2, then each element of
    /// ranks, items and msgs as separate repeated entries in fields 3, 4 and 5. Lists are written
    /// element by element without packing, so a list of three ranks produces three field-3 entries.
    /// </summary>
    private static void Write(NetMessage.Login_Res @object, global::ProtoBuf.ProtoWriter dest) {
        global::System.Type type = @object.GetType();
        if (((object)type) != typeof(NetMessage.Login_Res)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.Login_Res), @object.GetType());
        }
        {
            // LoginResult uses 0 for OK and 85 to 90 for the other members, so every value fits in
            // one varint byte; for example AccountNotExist is written as 88.
            NetMessage.LoginResult val = @object.result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (val)
            {
                case NetMessage.LoginResult.OK:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case NetMessage.LoginResult.UnknownError:
                    global::ProtoBuf.ProtoWriter.WriteInt32(85, dest);
                    break;
                case NetMessage.LoginResult.AccountExist:
                    global::ProtoBuf.ProtoWriter.WriteInt32(86, dest);
                    break;
                case NetMessage.LoginResult.InvalidPassword:
                    global::ProtoBuf.ProtoWriter.WriteInt32(87, dest);
                    break;
                case NetMessage.LoginResult.AccountNotExist:
                    global::ProtoBuf.ProtoWriter.WriteInt32(88, dest);
                    break;
                case NetMessage.LoginResult.ServerMaintenance:
                    global::ProtoBuf.ProtoWriter.WriteInt32(89, dest);
                    break;
                case NetMessage.LoginResult.WrongVersion:
                    global::ProtoBuf.ProtoWriter.WriteInt32(90, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
        }
        // Nested messages use wire type String, meaning length-delimited; StartSubItem reserves
        // the length prefix, the recursive Write fills the body, and EndSubItem goes back and sets
        // the length, so the token pairs each start with its end.
        if (@object.myrank != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(@object.myrank, dest);
            Write(@object.myrank, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
        }
        // Each RankUnit gets its own field-3 header and its own length prefix; an empty list
        // writes nothing, just like a null list.
        if (@object.ranks != null)
        {
            // write ranks
            List<NetMessage.RankUnit>.Enumerator enumerator_ = @object.ranks.GetEnumerator();
            while(enumerator_.MoveNext()) {
                NetMessage.RankUnit value_ = enumerator_.Current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(value_, dest);
                Write(value_, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
            }
        }
        // Items follow the same one-header-per-element pattern in field 4, each element encoded by
        // the ItemUnit Write overload.
        if (@object.items != null)
        {
            // write items
            List<NetMessage.ItemUnit>.Enumerator enumerator_ = @object.items.GetEnumerator();
            while(enumerator_.MoveNext()) {
                NetMessage.ItemUnit value_ = enumerator_.Current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(value_, dest);
                Write(value_, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
            }
        }
        // Strings in msgs are written directly as field-5 entries without sub-item framing,
        // because a string is already length-delimited.
        if (@object.msgs != null)
        {
            // write msgs
            List<string>.Enumerator enumerator_ = @object.msgs.GetEnumerator();
            while(enumerator_.MoveNext()) {
                string value_ = enumerator_.Current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(value_, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Reads a Login_Res into instance or a new one. Nested messages are framed with StartSubItem
    /// and EndSubItem so the child Read stops at the sub-item's length, and runs of a repeated
    /// field are gathered in one inner loop.
    /// </summary>
    private static NetMessage.Login_Res Read(NetMessage.Login_Res instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login_Res(), source);
                        }
                        int val = source.ReadInt32();
                        switch (val)
                        {
                            case 0: instance.result = NetMessage.LoginResult.OK; break;
                            case 85: instance.result = NetMessage.LoginResult.UnknownError; break;
                            case 86: instance.result = NetMessage.LoginResult.AccountExist; break;
                            case 87: instance.result = NetMessage.LoginResult.InvalidPassword; break;
                            case 88: instance.result = NetMessage.LoginResult.AccountNotExist; break;
                            case 89: instance.result = NetMessage.LoginResult.ServerMaintenance; break;
                            case 90: instance.result = NetMessage.LoginResult.WrongVersion; break;
                            default:
                                source.ThrowEnumException(typeof(NetMessage.LoginResult), val);
                                break;
                        }
                        break;
                    }
                case 2:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login_Res(), source);
                        }
                        // The existing myrank is passed to Read, so fields in the new sub-message
                        // are merged into it instead of replacing it; a null myrank leads Read to
                        // create a new RankUnit.
                        NetMessage.RankUnit val = instance.myrank;
                        global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        val = Read(val, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
                        if (val != null) instance.myrank = val;
                        break;
                    }
                case 3:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login_Res(), source);
                        }
                        // Elements are added to the list taken from instance.ranks, or to a new
                        // list when that member is null.
                        List<NetMessage.RankUnit> value_ = instance.ranks;
                        if (value_ == null)
                        {
                            value_ = new List<NetMessage.RankUnit>();
                        }
                        // source.FieldNumber holds the number of the header just read, here 3; it
                        // is kept so the do-while loop can keep reading entries as long as the
                        // next header carries the same number.
                        int field_ = source.FieldNumber;
                        do
                        {
                            List<NetMessage.RankUnit> _ = value_;
                            global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each element starts from null, so every entry becomes a new RankUnit
                            // and earlier elements are not merged into.
                            NetMessage.RankUnit value2_ = Read((NetMessage.RankUnit)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
                            // TryReadFieldHeader in the loop condition consumes the next header
                            // only when it matches field_, so a run such as 3, 3, 4 adds two ranks
                            // and leaves field 4 for the outer switch.
                            _.Add(value2_);
                        } while (source.TryReadFieldHeader(field_));
                        break;
                    }
                case 4:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login_Res(), source);
                        }
                        List<NetMessage.ItemUnit> value_ = instance.items;
                        if (value_ == null)
                        {
                            value_ = new List<NetMessage.ItemUnit>();
                        }
                        int field_ = source.FieldNumber;
                        do
                        {
                            List<NetMessage.ItemUnit> _ = value_;
                            global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            NetMessage.ItemUnit value2_ = Read((NetMessage.ItemUnit)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
                            _.Add(value2_);
                        } while (source.TryReadFieldHeader(field_));
                        break;
                    }
                case 5:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login_Res(), source);
                        }
                        // Strings in field 5 are read directly with ReadString, since no sub-item
                        // framing was written for them.
                        List<string> value_ = instance.msgs;
                        if (value_ == null)
                        {
                            value_ = new List<string>();
                        }
                        int field_ = source.FieldNumber;
                        do
                        {
                            value_.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(field_));
                        break;
                    }
                default:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login_Res(), source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Login_Res(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a LoginResult on its own as field 1 with the same 0 and 85 to 90 mapping used inside
    /// Login_Res; Serialize reaches this overload for key 9.
    /// </summary>
    private static void Write(NetMessage.LoginResult @object, global::ProtoBuf.ProtoWriter dest) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (@object)
        {
            case NetMessage.LoginResult.OK:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case NetMessage.LoginResult.UnknownError:
                global::ProtoBuf.ProtoWriter.WriteInt32(85, dest);
                break;
            case NetMessage.LoginResult.AccountExist:
                global::ProtoBuf.ProtoWriter.WriteInt32(86, dest);
                break;
            case NetMessage.LoginResult.InvalidPassword:
                global::ProtoBuf.ProtoWriter.WriteInt32(87, dest);
                break;
            case NetMessage.LoginResult.AccountNotExist:
                global::ProtoBuf.ProtoWriter.WriteInt32(88, dest);
                break;
            case NetMessage.LoginResult.ServerMaintenance:
                global::ProtoBuf.ProtoWriter.WriteInt32(89, dest);
                break;
            case NetMessage.LoginResult.WrongVersion:
                global::ProtoBuf.ProtoWriter.WriteInt32(90, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, @object);
                break;
        }
    }
    /// <summary>
    /// Reads a bare varint and maps it to a LoginResult; unlike the message overloads, it does not
    /// read a field header, and the instance argument is replaced on every path that returns.
    /// </summary>
    private static NetMessage.LoginResult Read(NetMessage.LoginResult instance, global::ProtoBuf.ProtoReader source) {
        int val = source.ReadInt32();
        switch (val)
        {
            case 0: instance = NetMessage.LoginResult.OK; break;
            case 85: instance = NetMessage.LoginResult.UnknownError; break;
            case 86: instance = NetMessage.LoginResult.AccountExist; break;
            case 87: instance = NetMessage.LoginResult.InvalidPassword; break;
            case 88: instance = NetMessage.LoginResult.AccountNotExist; break;
            case 89: instance = NetMessage.LoginResult.ServerMaintenance; break;
            case 90: instance = NetMessage.LoginResult.WrongVersion; break;
            // An unknown number such as 84 reaches ThrowEnumException, so no unmapped value is
            // returned.
            default:
                source.ThrowEnumException(typeof(NetMessage.LoginResult), val);
                break;
        }
        return instance;
    }
    /// <summary>
    /// Writes type and range unconditionally, rank as an optional nested RankUnit in field 3, and
    /// level and sect only when non-zero. NewRecord below writes the same layout with the same
    /// field numbers.
    /// </summary>
    private static void Write(NetMessage.NewRanking @object, global::ProtoBuf.ProtoWriter dest) {
        global::System.Type type = @object.GetType();
        if (((object)type) != typeof(NetMessage.NewRanking)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.NewRanking), @object.GetType());
        }
        {
            NetMessage.RankType val = @object.type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (val)
            {
                case NetMessage.RankType.RankType_Daily:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case NetMessage.RankType.RankType_Weekly:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case NetMessage.RankType.RankType_Speical:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case NetMessage.RankType.RankType_Level:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case NetMessage.RankType.RankType_Section:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case NetMessage.RankType.RankType_LevelSection:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
        }
        {
            NetMessage.RankRange val = @object.range;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            switch (val)
            {
                case NetMessage.RankRange.RankRange_All:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case NetMessage.RankRange.RankRange_Friend:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case NetMessage.RankRange.RankRange_Xiaoyou:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case NetMessage.RankRange.RankRange_Other:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
        }
        // A null rank writes nothing for field 3; a non-null one is wrapped in a length-prefixed
        // sub-item like the nested ranks of Login_Res.
        if (@object.rank != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(@object.rank, dest);
            Write(@object.rank, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
        }
        {
            // level and sect both follow the skip-zero rule, so a ranking with level 0 and sect 0
            // ends after field 3.
            int val = @object.level;
            if (val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = @object.sect;
            if (val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Reads a NewRanking from fields 1 to 5 into instance or a new one, mapping both enums and
    /// merging any rank sub-message into the existing rank.
    /// </summary>
    private static NetMessage.NewRanking Read(NetMessage.NewRanking instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.NewRanking(), source);
                        }
                        int val = source.ReadInt32();
                        switch (val)
                        {
                            case 1: instance.type = NetMessage.RankType.RankType_Daily; break;
                            case 2: instance.type = NetMessage.RankType.RankType_Weekly; break;
                            case 3: instance.type = NetMessage.RankType.RankType_Speical; break;
                            case 4: instance.type = NetMessage.RankType.RankType_Level; break;
                            case 5: instance.type = NetMessage.RankType.RankType_Section; break;
                            case 6: instance.type = NetMessage.RankType.RankType_LevelSection; break;
                            default:
                                source.ThrowEnumException(typeof(NetMessage.RankType), val);
                                break;
                        }
                        break;
                    }
                case 2:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.NewRanking(), source);
                        }
                        int val = source.ReadInt32();
                        switch (val)
                        {
                            case 1: instance.range = NetMessage.RankRange.RankRange_All; break;
                            case 2: instance.range = NetMessage.RankRange.RankRange_Friend; break;
                            case 3: instance.range = NetMessage.RankRange.RankRange_Xiaoyou; break;
                            case 4: instance.range = NetMessage.RankRange.RankRange_Other; break;
                            default:
                                source.ThrowEnumException(typeof(NetMessage.RankRange), val);
                                break;
                        }
                        break;
                    }
                case 3:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.NewRanking(), source);
                        }
                        // Passing the current rank makes a second field-3 entry merge into the
                        // first instead of replacing it, following protobuf merge rules for nested
                        // messages.
                        NetMessage.RankUnit val = instance.rank;
                        global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        val = Read(val, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
                        if (val != null) instance.rank = val;
                        break;
                    }
                case 4:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.NewRanking(), source);
                        }
                        int val = source.ReadInt32();
                        instance.level = val;
                        break;
                    }
                case 5:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.NewRanking(), source);
                        }
                        int val = source.ReadInt32();
                        instance.sect = val;
                        break;
                    }
                default:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.NewRanking(), source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.NewRanking(), source);
        }
        return instance;
    }
    /// <summary>
    /// Same field layout as NewRanking: type 1, range 2, optional nested rank 3, and level 4 and
    /// sect 5 when non-zero, so bytes written here decode with either type's Read.
    /// </summary>
    private static void Write(NetMessage.NewRecord @object, global::ProtoBuf.ProtoWriter dest) {
        global::System.Type type = @object.GetType();
        if (((object)type) != typeof(NetMessage.NewRecord)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.NewRecord), @object.GetType());
        }
        {
            NetMessage.RankType val = @object.type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (val)
            {
                case NetMessage.RankType.RankType_Daily:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case NetMessage.RankType.RankType_Weekly:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case NetMessage.RankType.RankType_Speical:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case NetMessage.RankType.RankType_Level:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case NetMessage.RankType.RankType_Section:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case NetMessage.RankType.RankType_LevelSection:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
        }
        {
            NetMessage.RankRange val = @object.range;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            switch (val)
            {
                case NetMessage.RankRange.RankRange_All:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case NetMessage.RankRange.RankRange_Friend:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case NetMessage.RankRange.RankRange_Xiaoyou:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case NetMessage.RankRange.RankRange_Other:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
        }
        // rank is nested only when non-null, using the RankUnit Write overload inside a
        // StartSubItem/EndSubItem pair.
        if (@object.rank != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(@object.rank, dest);
            Write(@object.rank, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
        }
        {
            int val = @object.level;
            if (val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = @object.sect;
            if (val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Reads a NewRecord exactly as NewRanking is read, field for field; only the type of the
    /// object created and returned differs.
    /// </summary>
    private static NetMessage.NewRecord Read(NetMessage.NewRecord instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.NewRecord(), source);
                        }
                        int val = source.ReadInt32();
                        switch (val)
                        {
                            case 1: instance.type = NetMessage.RankType.RankType_Daily; break;
                            case 2: instance.type = NetMessage.RankType.RankType_Weekly; break;
                            case 3: instance.type = NetMessage.RankType.RankType_Speical; break;
                            case 4: instance.type = NetMessage.RankType.RankType_Level; break;
                            case 5: instance.type = NetMessage.RankType.RankType_Section; break;
                            case 6: instance.type = NetMessage.RankType.RankType_LevelSection; break;
                            default:
                                source.ThrowEnumException(typeof(NetMessage.RankType), val);
                                break;
                        }
                        break;
                    }
                case 2:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.NewRecord(), source);
                        }
                        int val = source.ReadInt32();
                        switch (val)
                        {
                            case 1: instance.range = NetMessage.RankRange.RankRange_All; break;
                            case 2: instance.range = NetMessage.RankRange.RankRange_Friend; break;
                            case 3: instance.range = NetMessage.RankRange.RankRange_Xiaoyou; break;
                            case 4: instance.range = NetMessage.RankRange.RankRange_Other; break;
                            default:
                                source.ThrowEnumException(typeof(NetMessage.RankRange), val);
                                break;
                        }
                        break;
                    }
                case 3:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.NewRecord(), source);
                        }
                        NetMessage.RankUnit val = instance.rank;
                        global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        val = Read(val, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
                        if (val != null) instance.rank = val;
                        break;
                    }
                case 4:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.NewRecord(), source);
                        }
                        int val = source.ReadInt32();
                        instance.level = val;
                        break;
                    }
                case 5:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.NewRecord(), source);
                        }
                        int val = source.ReadInt32();
                        instance.sect = val;
                        break;
                    }
                default:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.NewRecord(), source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.NewRecord(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a Platform on its own as field 1. Unlike the platform field inside Login, no
    /// default-value skip happens here, so a zero-valued member is still written.
    /// </summary>
    private static void Write(NetMessage.Platform @object, global::ProtoBuf.ProtoWriter dest) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (@object)
        {
            case NetMessage.Platform.Windows:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case NetMessage.Platform.Android:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case NetMessage.Platform.iOS:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case NetMessage.Platform.MacOS:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case NetMessage.Platform.Linux:
                global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, @object);
                break;
        }
    }
    /// <summary>
    /// Reads a bare varint and maps 0 to 4 back to the Platform members; other numbers go to
    /// ThrowEnumException.
    /// </summary>
    private static NetMessage.Platform Read(NetMessage.Platform instance, global::ProtoBuf.ProtoReader source) {
        int val = source.ReadInt32();
        switch (val)
        {
            case 0: instance = NetMessage.Platform.Windows; break;
            case 1: instance = NetMessage.Platform.Android; break;
            case 2: instance = NetMessage.Platform.iOS; break;
            case 3: instance = NetMessage.Platform.MacOS; break;
            case 4: instance = NetMessage.Platform.Linux; break;
            default:
                source.ThrowEnumException(typeof(NetMessage.Platform), val);
                break;
        }
        return instance;
    }
    /// <summary>
    /// Writes type and range, then myrank as field 3 and each element of ranks as its own field-4
    /// entry, with both kinds of RankUnit framed as length-prefixed sub-items.
    /// </summary>
    private static void Write(NetMessage.Rankings @object, global::ProtoBuf.ProtoWriter dest) {
        global::System.Type type = @object.GetType();
        if (((object)type) != typeof(NetMessage.Rankings)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.Rankings), @object.GetType());
        }
        {
            NetMessage.RankType val = @object.type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (val)
            {
                case NetMessage.RankType.RankType_Daily:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case NetMessage.RankType.RankType_Weekly:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case NetMessage.RankType.RankType_Speical:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case NetMessage.RankType.RankType_Level:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case NetMessage.RankType.RankType_Section:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case NetMessage.RankType.RankType_LevelSection:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
        }
        {
            NetMessage.RankRange val = @object.range;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            switch (val)
            {
                case NetMessage.RankRange.RankRange_All:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case NetMessage.RankRange.RankRange_Friend:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case NetMessage.RankRange.RankRange_Xiaoyou:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case NetMessage.RankRange.RankRange_Other:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
        }
        if (@object.myrank != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(@object.myrank, dest);
            Write(@object.myrank, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
        }
        // Unlike Login_Res, where ranks is field 3, here ranks uses field 4, because field 3 is
        // taken by myrank; the two messages' rank lists are not read with the same field numbers.
        if (@object.ranks != null)
        {
            // write ranks
            List<NetMessage.RankUnit>.Enumerator enumerator_ = @object.ranks.GetEnumerator();
            while(enumerator_.MoveNext()) {
                NetMessage.RankUnit value_ = enumerator_.Current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(value_, dest);
                Write(value_, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Reads a Rankings from fields 1 to 4 into instance or a new one. myrank is merged into the
    /// existing value, and consecutive field-4 entries are gathered as a list run.
    /// </summary>
    private static NetMessage.Rankings Read(NetMessage.Rankings instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Rankings(), source);
                        }
                        int val = source.ReadInt32();
                        switch (val)
                        {
                            case 1: instance.type = NetMessage.RankType.RankType_Daily; break;
                            case 2: instance.type = NetMessage.RankType.RankType_Weekly; break;
                            case 3: instance.type = NetMessage.RankType.RankType_Speical; break;
                            case 4: instance.type = NetMessage.RankType.RankType_Level; break;
                            case 5: instance.type = NetMessage.RankType.RankType_Section; break;
                            case 6: instance.type = NetMessage.RankType.RankType_LevelSection; break;
                            default:
                                source.ThrowEnumException(typeof(NetMessage.RankType), val);
                                break;
                        }
                        break;
                    }
                case 2:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Rankings(), source);
                        }
                        int val = source.ReadInt32();
                        switch (val)
                        {
                            case 1: instance.range = NetMessage.RankRange.RankRange_All; break;
                            case 2: instance.range = NetMessage.RankRange.RankRange_Friend; break;
                            case 3: instance.range = NetMessage.RankRange.RankRange_Xiaoyou; break;
                            case 4: instance.range = NetMessage.RankRange.RankRange_Other; break;
                            default:
                                source.ThrowEnumException(typeof(NetMessage.RankRange), val);
                                break;
                        }
                        break;
                    }
                case 3:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Rankings(), source);
                        }
                        NetMessage.RankUnit val = instance.myrank;
                        global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        val = Read(val, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
                        if (val != null) instance.myrank = val;
                        break;
                    }
                case 4:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Rankings(), source);
                        }
                        // Elements are added to instance.ranks when it exists, otherwise to a new
                        // list; each entry is read into a new RankUnit.
                        List<NetMessage.RankUnit> value_ = instance.ranks;
                        if (value_ == null)
                        {
                            value_ = new List<NetMessage.RankUnit>();
                        }
                        int field_ = source.FieldNumber;
                        do
                        {
                            List<NetMessage.RankUnit> _ = value_;
                            global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            NetMessage.RankUnit value2_ = Read((NetMessage.RankUnit)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
                            _.Add(value2_);
                        } while (source.TryReadFieldHeader(field_));
                        break;
                    }
                default:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Rankings(), source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.Rankings(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a RankRange on its own as field 1 with the 1 to 4 mapping; Serialize reaches this
    /// overload for key 14.
    /// </summary>
    private static void Write(NetMessage.RankRange @object, global::ProtoBuf.ProtoWriter dest) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (@object)
        {
            case NetMessage.RankRange.RankRange_All:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case NetMessage.RankRange.RankRange_Friend:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case NetMessage.RankRange.RankRange_Xiaoyou:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case NetMessage.RankRange.RankRange_Other:
                global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, @object);
                break;
        }
    }
    /// <summary>
    /// Maps 1 to 4 back to All, Friend, Xiaoyou and Other; because no member maps to 0, a zero on
    /// the wire raises the enum exception.
    /// </summary>
    private static NetMessage.RankRange Read(NetMessage.RankRange instance, global::ProtoBuf.ProtoReader source) {
        int val = source.ReadInt32();
        switch (val)
        {
            case 1: instance = NetMessage.RankRange.RankRange_All; break;
            case 2: instance = NetMessage.RankRange.RankRange_Friend; break;
            case 3: instance = NetMessage.RankRange.RankRange_Xiaoyou; break;
            case 4: instance = NetMessage.RankRange.RankRange_Other; break;
            default:
                source.ThrowEnumException(typeof(NetMessage.RankRange), val);
                break;
        }
        return instance;
    }
    /// <summary>
    /// Writes a RankType on its own as field 1 with the 1 to 6 mapping shared by every message that
    /// holds a type field.
    /// </summary>
    private static void Write(NetMessage.RankType @object, global::ProtoBuf.ProtoWriter dest) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (@object)
        {
            case NetMessage.RankType.RankType_Daily:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case NetMessage.RankType.RankType_Weekly:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case NetMessage.RankType.RankType_Speical:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case NetMessage.RankType.RankType_Level:
                global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case NetMessage.RankType.RankType_Section:
                global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            case NetMessage.RankType.RankType_LevelSection:
                global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, @object);
                break;
        }
    }
    /// <summary>
    /// Maps 1 to 6 back to the RankType members; for example 5 becomes RankType_Section, and 7
    /// raises ThrowEnumException.
    /// </summary>
    private static NetMessage.RankType Read(NetMessage.RankType instance, global::ProtoBuf.ProtoReader source) {
        int val = source.ReadInt32();
        switch (val)
        {
            case 1: instance = NetMessage.RankType.RankType_Daily; break;
            case 2: instance = NetMessage.RankType.RankType_Weekly; break;
            case 3: instance = NetMessage.RankType.RankType_Speical; break;
            case 4: instance = NetMessage.RankType.RankType_Level; break;
            case 5: instance = NetMessage.RankType.RankType_Section; break;
            case 6: instance = NetMessage.RankType.RankType_LevelSection; break;
            default:
                source.ThrowEnumException(typeof(NetMessage.RankType), val);
                break;
        }
        return instance;
    }
    /// <summary>
    /// Writes one ranking entry. acc is skipped when null or empty; maxCombo, score, position and
    /// star are skipped when 0; and each title becomes its own field-6 string entry.
    /// </summary>
    private static void Write(NetMessage.RankUnit @object, global::ProtoBuf.ProtoWriter dest) {
        global::System.Type type = @object.GetType();
        if (((object)type) != typeof(NetMessage.RankUnit)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.RankUnit), @object.GetType());
        }
        {
            // acc uses the null-or-empty rule, so an entry with acc "" has no field 1 and is read
            // back with acc as the new instance holds it.
            string val = @object.acc;
            if (val != null && val != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            int val = @object.maxCombo;
            if (val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = @object.score;
            if (val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // position is skipped at 0 like the other integers, so a reader cannot tell position 0
            // from a missing position.
            int val = @object.position;
            if (val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = @object.star;
            if (val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        // Every title string is written as a separate field-6 entry; a null list and an empty list
        // both produce no field 6.
        if (@object.titles != null)
        {
            // write titles
            List<string>.Enumerator enumerator_ = @object.titles.GetEnumerator();
            while(enumerator_.MoveNext()) {
                string value_ = enumerator_.Current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(value_, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Reads a RankUnit into instance or a new one; this is the overload behind every nested rank,
    /// myrank and ranks element in the other messages, so fields here must keep the numbers those
    /// writers use.
    /// </summary>
    private static NetMessage.RankUnit Read(NetMessage.RankUnit instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.RankUnit(), source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.acc = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.RankUnit(), source);
                        }
                        int val = source.ReadInt32();
                        instance.maxCombo = val;
                        break;
                    }
                case 3:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.RankUnit(), source);
                        }
                        int val = source.ReadInt32();
                        instance.score = val;
                        break;
                    }
                case 4:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.RankUnit(), source);
                        }
                        int val = source.ReadInt32();
                        instance.position = val;
                        break;
                    }
                case 5:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.RankUnit(), source);
                        }
                        int val = source.ReadInt32();
                        instance.star = val;
                        break;
                    }
                case 6:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.RankUnit(), source);
                        }
                        // Titles are added to instance.titles or to a new list when it is null,
                        // with consecutive field-6 headers read in one loop.
                        List<string> value_ = instance.titles;
                        if (value_ == null)
                        {
                            value_ = new List<string>();
                        }
                        int field_ = source.FieldNumber;
                        do
                        {
                            value_.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(field_));
                        break;
                    }
                default:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.RankUnit(), source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.RankUnit(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes the single status string as field 1 when it is neither null nor empty, followed by
    /// any extension data; an empty status gives an empty body.
    /// </summary>
    private static void Write(NetMessage.server_status @object, global::ProtoBuf.ProtoWriter dest) {
        global::System.Type type = @object.GetType();
        if (((object)type) != typeof(NetMessage.server_status)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.server_status), @object.GetType());
        }
        {
            string val = @object.status;
            if (val != null && val != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@object, dest);
    }
    /// <summary>
    /// Reads status from field 1 into instance or a new server_status; every other field number
    /// goes to extension data.
    /// </summary>
    private static NetMessage.server_status Read(NetMessage.server_status instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.server_status(), source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.status = val;
                        break;
                    }
                default:
                    {
                        if (instance == null) {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.server_status(), source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new NetMessage.server_status(), source);
        }
        return instance;
    }
    /// <summary>
    /// Maps a type to its index in knownTypes, which is the key passed to Serialize and
    /// Deserialize; a type not in the array gives -1, which is not handled by either switch.
    /// </summary>
    protected override int GetKeyImpl(global::System.Type type) {
        return global::System.Array.IndexOf(knownTypes, type);
    }
    /// <summary>
    /// Casts value to the type registered at index key and calls its Write overload. The case
    /// numbers must equal the positions in knownTypes; a key without a case writes nothing.
    /// </summary>
    protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter dest) {
        switch (key) {
            case 0: Write((NetCmd.Position)value, dest); break;
            case 1: Write((NetCmd.Vector3D)value, dest); break;
            case 2: Write((NetMessage.BroadCast)value, dest); break;
            case 3: Write((NetMessage.EndlessScore)value, dest); break;
            case 4: Write((NetMessage.GetRankList)value, dest); break;
            case 5: Write((NetMessage.ItemUnit)value, dest); break;
            case 6: Write((NetMessage.LevelPass)value, dest); break;
            case 7: Write((NetMessage.Login)value, dest); break;
            case 8: Write((NetMessage.Login_Res)value, dest); break;
            // For the enum keys 9, 12, 14 and 15 the cast unboxes value, so a boxed enum of
            // exactly that type is expected here.
            case 9: Write((NetMessage.LoginResult)value, dest); break;
            case 10: Write((NetMessage.NewRanking)value, dest); break;
            case 11: Write((NetMessage.NewRecord)value, dest); break;
            case 12: Write((NetMessage.Platform)value, dest); break;
            case 13: Write((NetMessage.Rankings)value, dest); break;
            case 14: Write((NetMessage.RankRange)value, dest); break;
            case 15: Write((NetMessage.RankType)value, dest); break;
            case 16: Write((NetMessage.RankUnit)value, dest); break;
            case 17: Write((NetMessage.server_status)value, dest); break;
        }
    }
    /// <summary>
    /// Casts value to the type at index key and returns what its Read overload produced; the
    /// message overloads accept null and create a new object, and the enum keys go through helpers
    /// that handle null. Any other key returns null.
    /// </summary>
    protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source) {
        switch (key) {
            case 0: return Read((NetCmd.Position)value, source);
            case 1: return Read((NetCmd.Vector3D)value, source);
            case 2: return Read((NetMessage.BroadCast)value, source);
            case 3: return Read((NetMessage.EndlessScore)value, source);
            case 4: return Read((NetMessage.GetRankList)value, source);
            case 5: return Read((NetMessage.ItemUnit)value, source);
            case 6: return Read((NetMessage.LevelPass)value, source);
            case 7: return Read((NetMessage.Login)value, source);
            case 8: return Read((NetMessage.Login_Res)value, source);
            // The enum cases go through helpers because unboxing a null object to a value type
            // throws NullReferenceException, while message types can be cast from null directly.
            case 9: return _9(value, source);
            case 10: return Read((NetMessage.NewRanking)value, source);
            case 11: return Read((NetMessage.NewRecord)value, source);
            case 12: return _12(value, source);
            case 13: return Read((NetMessage.Rankings)value, source);
            case 14: return _14(value, source);
            case 15: return _15(value, source);
            case 16: return Read((NetMessage.RankUnit)value, source);
            case 17: return Read((NetMessage.server_status)value, source);
            default: return null;
        }
    }
    /// <summary>
    /// Reads a LoginResult: a null value starts from default(NetMessage.LoginResult), otherwise
    /// value is unboxed; the result is boxed again as object.
    /// </summary>
    internal static object _9(object value, global::ProtoBuf.ProtoReader source) {
        return value == null ? (object)Read(default(NetMessage.LoginResult), source) : Read((NetMessage.LoginResult)value, source);
    }
    /// <summary>
    /// Same null handling for Platform: null starts from default(NetMessage.Platform) before Read
    /// maps the wire number.
    /// </summary>
    internal static object _12(object value, global::ProtoBuf.ProtoReader source) {
        return value == null ? (object)Read(default(NetMessage.Platform), source) : Read((NetMessage.Platform)value, source);
    }
    /// <summary>
    /// Same null handling for RankRange, used by Deserialize for key 14.
    /// </summary>
    internal static object _14(object value, global::ProtoBuf.ProtoReader source) {
        return value == null ? (object)Read(default(NetMessage.RankRange), source) : Read((NetMessage.RankRange)value, source);
    }
    /// <summary>
    /// Same null handling for RankType, used by Deserialize for key 15.
    /// </summary>
    internal static object _15(object value, global::ProtoBuf.ProtoReader source) {
        return value == null ? (object)Read(default(NetMessage.RankType), source) : Read((NetMessage.RankType)value, source);
    }
    /// <summary>
    /// The index of each type here is its key: Position is 0 and server_status is 17. Reordering or
    /// inserting entries changes the keys, so both dispatch switches must change with it.
    /// </summary>
    private static readonly global::System.Type[] knownTypes = {typeof(NetCmd.Position), typeof(NetCmd.Vector3D), typeof(NetMessage.BroadCast), typeof(NetMessage.EndlessScore), typeof(NetMessage.GetRankList), typeof(NetMessage.ItemUnit), typeof(NetMessage.LevelPass), typeof(NetMessage.Login), typeof(NetMessage.Login_Res), typeof(NetMessage.LoginResult), typeof(NetMessage.NewRanking), typeof(NetMessage.NewRecord), typeof(NetMessage.Platform), typeof(NetMessage.Rankings), typeof(NetMessage.RankRange), typeof(NetMessage.RankType), typeof(NetMessage.RankUnit), typeof(NetMessage.server_status)};
}
