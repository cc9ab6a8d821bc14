/*
 * Holds a result message with an unsigned code, three strings, a signed 64-bit number and an
 * unsigned 32-bit number, all optional, and encodes it in protobuf binary form through
 * Google.Protobuf. The three numbers use bits 1, 2 and 4 of _hasBits0, and the strings use null to
 * mean unset. Every copy, compare, hash, size, write and merge step checks those flags. A nested
 * Types.ResultCode enum lists named codes, but the ResultCode property is a plain uint and stores
 * whatever number it is given.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RestoreOrJoinSessionResult : pb::IMessage<RestoreOrJoinSessionResult>, pb::IBufferMessage {
  private static readonly pb::MessageParser<RestoreOrJoinSessionResult> _parser = new pb::MessageParser<RestoreOrJoinSessionResult>(() => new RestoreOrJoinSessionResult());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 is ResultCode, bit 2 is ServerTime and bit 4 is InactivityTimeout; the strings need no
  /// bit.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RestoreOrJoinSessionResult> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 13 ties this class to its entry in the file descriptor, so it must track that list's
    // order.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[13]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RestoreOrJoinSessionResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  public RestoreOrJoinSessionResult(RestoreOrJoinSessionResult other) : this() {
    // Raw values are copied together with the presence bits, so a cleared field stays cleared in
    // the copy even though its old value travels along.
    _hasBits0 = other._hasBits0;
    resultCode_ = other.resultCode_;
    baseTime_ = other.baseTime_;
    textMessage_ = other.textMessage_;
    serverTime_ = other.serverTime_;
    dialectId_ = other.dialectId_;
    inactivityTimeout_ = other.inactivityTimeout_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RestoreOrJoinSessionResult Clone() {
    return new RestoreOrJoinSessionResult(this);
  }

  /// <summary>Field number for the "result_code" field.</summary>
  public const int ResultCodeFieldNumber = 1;
  private readonly static uint ResultCodeDefaultValue = 0;

  private uint resultCode_;
  public uint ResultCode {
    // Unset reads as 0, the same number the nested enum gives Success, so check HasResultCode to
    // tell an absent code from an explicit 0.
    get { if ((_hasBits0 & 1) != 0) { return resultCode_; } else { return ResultCodeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      resultCode_ = value;
    }
  }
  /// <summary>Gets whether the "result_code" field is set</summary>
  public bool HasResultCode {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "result_code" field</summary>
  public void ClearResultCode() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "base_time" field.</summary>
  public const int BaseTimeFieldNumber = 2;
  private readonly static string BaseTimeDefaultValue = "";

  private string baseTime_;
  public string BaseTime {
    // BaseTime is text, not a number, and an unset BaseTime reads as the empty string.
    get { return baseTime_ ?? BaseTimeDefaultValue; }
    set {
      baseTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "base_time" field is set</summary>
  public bool HasBaseTime {
    get { return baseTime_ != null; }
  }
  /// <summary>Clears the value of the "base_time" field</summary>
  public void ClearBaseTime() {
    baseTime_ = null;
  }

  /// <summary>Field number for the "text_message" field.</summary>
  public const int TextMessageFieldNumber = 3;
  private readonly static string TextMessageDefaultValue = "";

  private string textMessage_;
  public string TextMessage {
    get { return textMessage_ ?? TextMessageDefaultValue; }
    set {
      textMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "text_message" field is set</summary>
  public bool HasTextMessage {
    get { return textMessage_ != null; }
  }
  /// <summary>Clears the value of the "text_message" field</summary>
  public void ClearTextMessage() {
    textMessage_ = null;
  }

  /// <summary>Field number for the "server_time" field.</summary>
  public const int ServerTimeFieldNumber = 4;
  private readonly static long ServerTimeDefaultValue = 0L;

  private long serverTime_;
  public long ServerTime {
    // ServerTime is signed and written zigzag-encoded, so negative values stay short; an unset
    // ServerTime reads as 0.
    get { if ((_hasBits0 & 2) != 0) { return serverTime_; } else { return ServerTimeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      serverTime_ = value;
    }
  }
  /// <summary>Gets whether the "server_time" field is set</summary>
  public bool HasServerTime {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "server_time" field</summary>
  public void ClearServerTime() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "dialect_id" field.</summary>
  public const int DialectIdFieldNumber = 5;
  private readonly static string DialectIdDefaultValue = "";

  private string dialectId_;
  public string DialectId {
    get { return dialectId_ ?? DialectIdDefaultValue; }
    set {
      dialectId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "dialect_id" field is set</summary>
  public bool HasDialectId {
    get { return dialectId_ != null; }
  }
  /// <summary>Clears the value of the "dialect_id" field</summary>
  public void ClearDialectId() {
    dialectId_ = null;
  }

  /// <summary>Field number for the "inactivity_timeout" field.</summary>
  public const int InactivityTimeoutFieldNumber = 6;
  private readonly static uint InactivityTimeoutDefaultValue = 0;

  private uint inactivityTimeout_;
  public uint InactivityTimeout {
    // Unset reads as 0; HasInactivityTimeout separates that from a value explicitly set to 0,
    // which is still written.
    get { if ((_hasBits0 & 4) != 0) { return inactivityTimeout_; } else { return InactivityTimeoutDefaultValue; } }
    set {
      _hasBits0 |= 4;
      inactivityTimeout_ = value;
    }
  }
  /// <summary>Gets whether the "inactivity_timeout" field is set</summary>
  public bool HasInactivityTimeout {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "inactivity_timeout" field</summary>
  public void ClearInactivityTimeout() {
    _hasBits0 &= ~4;
  }

  public override bool Equals(object other) {
    return Equals(other as RestoreOrJoinSessionResult);
  }

  public bool Equals(RestoreOrJoinSessionResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compared through the getters, so a missing result code equals an explicit 0.
    if (ResultCode != other.ResultCode) return false;
    if (BaseTime != other.BaseTime) return false;
    if (TextMessage != other.TextMessage) return false;
    if (ServerTime != other.ServerTime) return false;
    if (DialectId != other.DialectId) return false;
    if (InactivityTimeout != other.InactivityTimeout) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // ResultCode here is the property, not the nested enum; only set fields change the hash.
    if (HasResultCode) hash ^= ResultCode.GetHashCode();
    if (HasBaseTime) hash ^= BaseTime.GetHashCode();
    if (HasTextMessage) hash ^= TextMessage.GetHashCode();
    if (HasServerTime) hash ^= ServerTime.GetHashCode();
    if (HasDialectId) hash ^= DialectId.GetHashCode();
    if (HasInactivityTimeout) hash ^= InactivityTimeout.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // Produces JSON-style text for debugging and for the DebuggerDisplay view.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasResultCode) {
      // Tag 8 is field 1 with wire type 0. Tags 18, 26 and 42 are length-delimited fields 2, 3 and
      // 5, and tags 32 and 48 are varint fields 4 and 6.
      output.WriteRawTag(8);
      output.WriteUInt32(ResultCode);
    }
    if (HasBaseTime) {
      output.WriteRawTag(18);
      output.WriteString(BaseTime);
    }
    if (HasTextMessage) {
      output.WriteRawTag(26);
      output.WriteString(TextMessage);
    }
    if (HasServerTime) {
      output.WriteRawTag(32);
      // Zigzag maps -2 to 3 and 2 to 4 before varint encoding.
      output.WriteSInt64(ServerTime);
    }
    if (HasDialectId) {
      output.WriteRawTag(42);
      output.WriteString(DialectId);
    }
    if (HasInactivityTimeout) {
      output.WriteRawTag(48);
      output.WriteUInt32(InactivityTimeout);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasResultCode) {
      // A result code of 101 fits in one varint byte, so this adds 2; a code of 300 needs two
      // bytes and adds 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ResultCode);
    }
    if (HasBaseTime) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(BaseTime);
    }
    if (HasTextMessage) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TextMessage);
    }
    if (HasServerTime) {
      // A server time of -1 zigzags to 1 and adds 2 bytes. A time of 1000000000000 zigzags to
      // 2000000000000, which needs 6 varint bytes, so it adds 7.
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ServerTime);
    }
    if (HasDialectId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DialectId);
    }
    if (HasInactivityTimeout) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(InactivityTimeout);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(RestoreOrJoinSessionResult other) {
    // A null other is ignored and leaves this message as it is.
    if (other == null) {
      return;
    }
    if (other.HasResultCode) {
      // Only fields set on other are copied, so merging a message that has just TextMessage set
      // keeps this message's result code.
      ResultCode = other.ResultCode;
    }
    if (other.HasBaseTime) {
      BaseTime = other.BaseTime;
    }
    if (other.HasTextMessage) {
      TextMessage = other.TextMessage;
    }
    if (other.HasServerTime) {
      ServerTime = other.ServerTime;
    }
    if (other.HasDialectId) {
      DialectId = other.DialectId;
    }
    if (other.HasInactivityTimeout) {
      InactivityTimeout = other.InactivityTimeout;
    }
    // Unknown fields from other are added to this message's own rather than replacing them.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 in the low three bits marks an end group, and parsing stops there.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags other than the six known ones, or a known field with a different wire type, are
          // stored as unknown fields and written back later.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          ResultCode = input.ReadUInt32();
          break;
        }
        case 18: {
          BaseTime = input.ReadString();
          break;
        }
        case 26: {
          TextMessage = input.ReadString();
          break;
        }
        case 32: {
          // ReadSInt64 undoes the zigzag step that WriteSInt64 applied.
          ServerTime = input.ReadSInt64();
          break;
        }
        case 42: {
          DialectId = input.ReadString();
          break;
        }
        case 48: {
          InactivityTimeout = input.ReadUInt32();
          // A repeated tag replaces the earlier value, so the last occurrence wins.
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the RestoreOrJoinSessionResult message type.</summary>
  public static partial class Types {
    /// <summary>
    /// The codes are not contiguous: Success is 0, then 101 to 104 with Failure as 104, and the
    /// declaration order does not follow the numbers.
    /// </summary>
    public enum ResultCode {
      [pbr::OriginalName("RESULT_CODE_SUCCESS")] Success = 0,
      [pbr::OriginalName("RESULT_CODE_FAILURE")] Failure = 104,
      [pbr::OriginalName("RESULT_CODE_UNKNOWN_SESSION")] UnknownSession = 101,
      [pbr::OriginalName("RESULT_CODE_ACCESS_DENIED")] AccessDenied = 102,
      [pbr::OriginalName("RESULT_CODE_INVALID_PARAMS")] InvalidParams = 103,
    }

  }
  #endregion

}

}

#endregion Designer generated code
