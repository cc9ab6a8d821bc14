/*
 * Holds a message with an optional string token and an optional signed 64-bit value, and converts
 * it to and from protobuf binary form through the Google.Protobuf runtime. The token counts as set
 * when its backing string is non-null, and the number counts as set when bit 1 of _hasBits0 is on.
 * Serialization, sizing, merging and hashing all check these flags first. WriteTo and
 * MergeFrom(CodedInputStream) hand control to the library, which calls back into the explicit
 * IBufferMessage methods. Tags the reader does not know are kept in _unknownFields and written
 * after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Ping : pb::IMessage<Ping>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds a fresh Ping for each parse, so a parsed message starts
  /// with nothing set.
  /// </summary>
  private static readonly pb::MessageParser<Ping> _parser = new pb::MessageParser<Ping>(() => new Ping());
  private pb::UnknownFieldSet _unknownFields;
  private int _hasBits0;
  public static pb::MessageParser<Ping> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 24 picks this message from the file descriptor's message list and must match Ping's
    // position there.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[24]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public Ping() {
    OnConstruction();
  }

  partial void OnConstruction();

  public Ping(Ping other) : this() {
    _hasBits0 = other._hasBits0;
    token_ = other.token_;
    pingUtcTime_ = other.pingUtcTime_;
    // Presence bits are copied along with the raw values so the copy serializes the same fields;
    // the unknown-field set is cloned, not shared.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public Ping Clone() {
    return new Ping(this);
  }

  /// <summary>Field number for the "token" field.</summary>
  public const int TokenFieldNumber = 1;
  private readonly static string TokenDefaultValue = "";

  private string token_;
  public string Token {
    // An unset token reads as the empty string, never null, so HasToken is the only way to tell
    // unset from explicitly empty.
    get { return token_ ?? TokenDefaultValue; }
    set {
      token_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "token" field is set</summary>
  public bool HasToken {
    get { return token_ != null; }
  }
  /// <summary>Clears the value of the "token" field</summary>
  public void ClearToken() {
    token_ = null;
  }

  /// <summary>Field number for the "ping_utc_time" field.</summary>
  public const int PingUtcTimeFieldNumber = 2;
  private readonly static long PingUtcTimeDefaultValue = 0L;

  private long pingUtcTime_;
  public long PingUtcTime {
    // Bit 1 is checked first, so after ClearPingUtcTime the old backing value is hidden and 0 is
    // returned.
    get { if ((_hasBits0 & 1) != 0) { return pingUtcTime_; } else { return PingUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      pingUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "ping_utc_time" field is set</summary>
  public bool HasPingUtcTime {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "ping_utc_time" field</summary>
  public void ClearPingUtcTime() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as Ping);
  }

  public bool Equals(Ping other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Token != other.Token) return false;
    if (PingUtcTime != other.PingUtcTime) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasToken) hash ^= Token.GetHashCode();
    if (HasPingUtcTime) hash ^= PingUtcTime.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasToken) {
      // Tag 10 is field 1 with wire type 2, length-delimited; tag 16 is field 2 with wire type 0,
      // varint.
      output.WriteRawTag(10);
      output.WriteString(Token);
    }
    if (HasPingUtcTime) {
      output.WriteRawTag(16);
      output.WriteSInt64(PingUtcTime);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasToken) {
      // Every tag here fits in one byte, hence the 1. A token "abc" adds 1 + (1 length byte + 3) =
      // 5, and a set value of -1, zigzag-encoded to 1, adds 1 + 1 = 2.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Token);
    }
    if (HasPingUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(PingUtcTime);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(Ping other) {
    if (other == null) {
      return;
    }
    if (other.HasToken) {
      Token = other.Token;
    }
    if (other.HasPingUtcTime) {
      PingUtcTime = other.PingUtcTime;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // A tag that does not match exactly, including field 1 or 2 sent with another wire type,
          // is kept as an unknown field instead of being dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          Token = input.ReadString();
          break;
        }
        case 16: {
          PingUtcTime = input.ReadSInt64();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
