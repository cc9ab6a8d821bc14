/*
 * Holds a protobuf message with ten optional fields (six numeric, four strings) and converts it to
 * and from the protobuf binary wire format. Presence of a numeric field is tracked by a bit in
 * _hasBits0, while a string counts as present when its backing field is non-null. Writing goes
 * from WriteTo through the library into InternalWriteTo, which emits only present fields in
 * field-number order and then any preserved unknown fields; CalculateSize must mirror it byte for
 * byte. Parsing goes from Parser or MergeFrom(CodedInputStream) into InternalMergeFrom, which
 * routes each tag to a setter so presence bits are set as values arrive.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class LogonResult : pb::IMessage<LogonResult>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory makes an empty LogonResult for each parse; InternalMergeFrom then
  /// fills in its fields.
  /// </summary>
  private static readonly pb::MessageParser<LogonResult> _parser = new pb::MessageParser<LogonResult>(() => new LogonResult());
  /// <summary>
  /// Stays null until InternalMergeFrom reads a tag it does not handle; such fields are kept here
  /// so they are written back out, copied, merged and compared along with the message.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the numeric fields: 1 result_code, 2 protocol_version_minor, 4
  /// protocol_version_major, 8 user_id, 16 server_time, 32 inactivity_timeout. The string fields do
  /// not use this mask.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<LogonResult> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 1 selects the second message type in the file descriptor from UserSession2Reflection;
    // reflection-based code such as the JSON formatter in ToString reads the fields through it.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[1]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public LogonResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits together with every backing field, so a cleared field stays cleared
  /// in the copy; strings are immutable and are shared, while the unknown field set is cloned.
  /// </summary>
  public LogonResult(LogonResult other) : this() {
    _hasBits0 = other._hasBits0;
    resultCode_ = other.resultCode_;
    baseTime_ = other.baseTime_;
    sessionToken_ = other.sessionToken_;
    textMessage_ = other.textMessage_;
    redirectUrl_ = other.redirectUrl_;
    protocolVersionMinor_ = other.protocolVersionMinor_;
    protocolVersionMajor_ = other.protocolVersionMajor_;
    userId_ = other.userId_;
    serverTime_ = other.serverTime_;
    inactivityTimeout_ = other.inactivityTimeout_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public LogonResult Clone() {
    return new LogonResult(this);
  }

  /// <summary>Field number for the "result_code" field.</summary>
  public const int ResultCodeFieldNumber = 1;
  private readonly static uint ResultCodeDefaultValue = 0;

  private uint resultCode_;
  public uint ResultCode {
    // With bit 1 clear the getter returns 0 even if resultCode_ still holds an older value: after
    // ResultCode = 5 and ClearResultCode(), ResultCode reads 0 and HasResultCode is false.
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
    // Only the presence bit is reset; the backing field keeps its old value, but the getter hides
    // it and serialization skips it.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "base_time" field.</summary>
  public const int BaseTimeFieldNumber = 2;
  private readonly static string BaseTimeDefaultValue = "";

  private string baseTime_;
  public string BaseTime {
    // An unset string reads as the empty string, so HasBaseTime is the only way to tell absent
    // from explicitly empty.
    get { return baseTime_ ?? BaseTimeDefaultValue; }
    set {
      // Null is rejected with ArgumentNullException; ClearBaseTime is the way to unset the field.
      // Assigning "" marks the field present, and it will then be serialized.
      baseTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "base_time" field is set</summary>
  public bool HasBaseTime {
    get { return baseTime_ != null; }
  }
  /// <summary>Clears the value of the "base_time" field</summary>
  public void ClearBaseTime() {
    // Null is the absent state that HasBaseTime, InternalWriteTo and CalculateSize all check.
    baseTime_ = null;
  }

  /// <summary>Field number for the "session_token" field.</summary>
  public const int SessionTokenFieldNumber = 3;
  private readonly static string SessionTokenDefaultValue = "";

  private string sessionToken_;
  public string SessionToken {
    get { return sessionToken_ ?? SessionTokenDefaultValue; }
    set {
      sessionToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "session_token" field is set</summary>
  public bool HasSessionToken {
    get { return sessionToken_ != null; }
  }
  /// <summary>Clears the value of the "session_token" field</summary>
  public void ClearSessionToken() {
    sessionToken_ = null;
  }

  /// <summary>Field number for the "text_message" field.</summary>
  public const int TextMessageFieldNumber = 4;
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

  /// <summary>Field number for the "redirect_url" field.</summary>
  public const int RedirectUrlFieldNumber = 5;
  private readonly static string RedirectUrlDefaultValue = "";

  private string redirectUrl_;
  public string RedirectUrl {
    get { return redirectUrl_ ?? RedirectUrlDefaultValue; }
    set {
      redirectUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "redirect_url" field is set</summary>
  public bool HasRedirectUrl {
    get { return redirectUrl_ != null; }
  }
  /// <summary>Clears the value of the "redirect_url" field</summary>
  public void ClearRedirectUrl() {
    redirectUrl_ = null;
  }

  /// <summary>Field number for the "protocol_version_minor" field.</summary>
  public const int ProtocolVersionMinorFieldNumber = 6;
  private readonly static uint ProtocolVersionMinorDefaultValue = 0;

  private uint protocolVersionMinor_;
  public uint ProtocolVersionMinor {
    // Bit 2 guards this field; the same pattern as ResultCode repeats below with bits 4, 8, 16 and
    // 32.
    get { if ((_hasBits0 & 2) != 0) { return protocolVersionMinor_; } else { return ProtocolVersionMinorDefaultValue; } }
    set {
      _hasBits0 |= 2;
      protocolVersionMinor_ = value;
    }
  }
  /// <summary>Gets whether the "protocol_version_minor" field is set</summary>
  public bool HasProtocolVersionMinor {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "protocol_version_minor" field</summary>
  public void ClearProtocolVersionMinor() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "protocol_version_major" field.</summary>
  public const int ProtocolVersionMajorFieldNumber = 7;
  private readonly static uint ProtocolVersionMajorDefaultValue = 0;

  private uint protocolVersionMajor_;
  public uint ProtocolVersionMajor {
    get { if ((_hasBits0 & 4) != 0) { return protocolVersionMajor_; } else { return ProtocolVersionMajorDefaultValue; } }
    set {
      _hasBits0 |= 4;
      protocolVersionMajor_ = value;
    }
  }
  /// <summary>Gets whether the "protocol_version_major" field is set</summary>
  public bool HasProtocolVersionMajor {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "protocol_version_major" field</summary>
  public void ClearProtocolVersionMajor() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "user_id" field.</summary>
  public const int UserIdFieldNumber = 8;
  private readonly static int UserIdDefaultValue = 0;

  private int userId_;
  public int UserId {
    get { if ((_hasBits0 & 8) != 0) { return userId_; } else { return UserIdDefaultValue; } }
    set {
      _hasBits0 |= 8;
      userId_ = value;
    }
  }
  /// <summary>Gets whether the "user_id" field is set</summary>
  public bool HasUserId {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "user_id" field</summary>
  public void ClearUserId() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "server_time" field.</summary>
  public const int ServerTimeFieldNumber = 9;
  private readonly static long ServerTimeDefaultValue = 0L;

  private long serverTime_;
  public long ServerTime {
    get { if ((_hasBits0 & 16) != 0) { return serverTime_; } else { return ServerTimeDefaultValue; } }
    set {
      _hasBits0 |= 16;
      serverTime_ = value;
    }
  }
  /// <summary>Gets whether the "server_time" field is set</summary>
  public bool HasServerTime {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "server_time" field</summary>
  public void ClearServerTime() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "inactivity_timeout" field.</summary>
  public const int InactivityTimeoutFieldNumber = 10;
  private readonly static uint InactivityTimeoutDefaultValue = 0;

  private uint inactivityTimeout_;
  public uint InactivityTimeout {
    get { if ((_hasBits0 & 32) != 0) { return inactivityTimeout_; } else { return InactivityTimeoutDefaultValue; } }
    set {
      _hasBits0 |= 32;
      inactivityTimeout_ = value;
    }
  }
  /// <summary>Gets whether the "inactivity_timeout" field is set</summary>
  public bool HasInactivityTimeout {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "inactivity_timeout" field</summary>
  public void ClearInactivityTimeout() {
    _hasBits0 &= ~32;
  }

  public override bool Equals(object other) {
    return Equals(other as LogonResult);
  }

  /// <summary>
  /// Compares through the getters, so presence itself is not compared: a message with ResultCode
  /// unset equals one where ResultCode was set to 0, and an unset string equals one set to "".
  /// </summary>
  public bool Equals(LogonResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ResultCode != other.ResultCode) return false;
    if (BaseTime != other.BaseTime) return false;
    if (SessionToken != other.SessionToken) return false;
    if (TextMessage != other.TextMessage) return false;
    if (RedirectUrl != other.RedirectUrl) return false;
    if (ProtocolVersionMinor != other.ProtocolVersionMinor) return false;
    if (ProtocolVersionMajor != other.ProtocolVersionMajor) return false;
    if (UserId != other.UserId) return false;
    if (ServerTime != other.ServerTime) return false;
    if (InactivityTimeout != other.InactivityTimeout) return false;
    // The static object.Equals treats two null unknown sets as equal and a null set against a
    // non-null one as unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each present field and of the unknown fields; absent
    // fields add nothing.
    int hash = 1;
    if (HasResultCode) hash ^= ResultCode.GetHashCode();
    if (HasBaseTime) hash ^= BaseTime.GetHashCode();
    if (HasSessionToken) hash ^= SessionToken.GetHashCode();
    if (HasTextMessage) hash ^= TextMessage.GetHashCode();
    if (HasRedirectUrl) hash ^= RedirectUrl.GetHashCode();
    if (HasProtocolVersionMinor) hash ^= ProtocolVersionMinor.GetHashCode();
    if (HasProtocolVersionMajor) hash ^= ProtocolVersionMajor.GetHashCode();
    if (HasUserId) hash ^= UserId.GetHashCode();
    if (HasServerTime) hash ^= ServerTime.GetHashCode();
    if (HasInactivityTimeout) hash ^= InactivityTimeout.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // Renders the message as JSON text for debugging; the DebuggerDisplay attribute on the class
    // shows this same string.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // The library calls back into InternalWriteTo to produce the actual bytes.
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Each raw tag is (field number &lt;&lt; 3) | wire type: 8 is field 1 as a varint
  /// (1&lt;&lt;3|0), 18 is field 2 length-delimited (2&lt;&lt;3|2), and 80 is field 10 as a varint.
  /// Fields go out in ascending field number and only when present.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasResultCode) {
      output.WriteRawTag(8);
      output.WriteUInt32(ResultCode);
    }
    if (HasBaseTime) {
      output.WriteRawTag(18);
      output.WriteString(BaseTime);
    }
    if (HasSessionToken) {
      output.WriteRawTag(26);
      output.WriteString(SessionToken);
    }
    if (HasTextMessage) {
      output.WriteRawTag(34);
      output.WriteString(TextMessage);
    }
    if (HasRedirectUrl) {
      output.WriteRawTag(42);
      output.WriteString(RedirectUrl);
    }
    if (HasProtocolVersionMinor) {
      output.WriteRawTag(48);
      output.WriteUInt32(ProtocolVersionMinor);
    }
    if (HasProtocolVersionMajor) {
      output.WriteRawTag(56);
      output.WriteUInt32(ProtocolVersionMajor);
    }
    if (HasUserId) {
      output.WriteRawTag(64);
      // sint32 uses ZigZag encoding, so -1 is written as the single byte 1 instead of the ten
      // bytes a negative int32 varint would take.
      output.WriteSInt32(UserId);
    }
    if (HasServerTime) {
      output.WriteRawTag(72);
      // sint64 is ZigZag-encoded in the same way, keeping small negative values short.
      output.WriteSInt64(ServerTime);
    }
    if (HasInactivityTimeout) {
      output.WriteRawTag(80);
      output.WriteUInt32(InactivityTimeout);
    }
    if (_unknownFields != null) {
      // Unknown fields captured during parsing are written after the known ones, so a message
      // passes through this class without losing them.
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must count exactly the bytes InternalWriteTo writes. Every tag here is below 128 and fits in
  /// one byte, hence each 1 +; for example ResultCode = 300 adds 1 + 2 = 3 bytes, and BaseTime =
  /// "abc" adds 1 + 1 length byte + 3 = 5.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasResultCode) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ResultCode);
    }
    if (HasBaseTime) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(BaseTime);
    }
    if (HasSessionToken) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SessionToken);
    }
    if (HasTextMessage) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TextMessage);
    }
    if (HasRedirectUrl) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RedirectUrl);
    }
    if (HasProtocolVersionMinor) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ProtocolVersionMinor);
    }
    if (HasProtocolVersionMajor) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ProtocolVersionMajor);
    }
    if (HasUserId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(UserId);
    }
    if (HasServerTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ServerTime);
    }
    if (HasInactivityTimeout) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(InactivityTimeout);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies only the fields present in other, overwriting this message's values; fields absent in
  /// other keep their current values, a null other is ignored, and the unknown fields of both are
  /// combined.
  /// </summary>
  public void MergeFrom(LogonResult other) {
    if (other == null) {
      return;
    }
    if (other.HasResultCode) {
      ResultCode = other.ResultCode;
    }
    if (other.HasBaseTime) {
      BaseTime = other.BaseTime;
    }
    if (other.HasSessionToken) {
      SessionToken = other.SessionToken;
    }
    if (other.HasTextMessage) {
      TextMessage = other.TextMessage;
    }
    if (other.HasRedirectUrl) {
      RedirectUrl = other.RedirectUrl;
    }
    if (other.HasProtocolVersionMinor) {
      ProtocolVersionMinor = other.ProtocolVersionMinor;
    }
    if (other.HasProtocolVersionMajor) {
      ProtocolVersionMajor = other.ProtocolVersionMajor;
    }
    if (other.HasUserId) {
      UserId = other.UserId;
    }
    if (other.HasServerTime) {
      ServerTime = other.ServerTime;
    }
    if (other.HasInactivityTimeout) {
      InactivityTimeout = other.InactivityTimeout;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    // The library reads from the stream and calls InternalMergeFrom; existing values are
    // overwritten only for fields that appear in the input.
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag yields 0 at the end of the input or of the current length limit, which ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits of a tag are the wire type, and wire type 4 marks the end of a group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not matched below lands here, including a known field number sent with an
          // unexpected wire type; it is stored rather than rejected.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Going through the property sets the presence bit; if the field appears more than once
          // in the input, the last value wins.
          ResultCode = input.ReadUInt32();
          break;
        }
        case 18: {
          BaseTime = input.ReadString();
          break;
        }
        case 26: {
          SessionToken = input.ReadString();
          break;
        }
        case 34: {
          TextMessage = input.ReadString();
          break;
        }
        case 42: {
          RedirectUrl = input.ReadString();
          break;
        }
        case 48: {
          ProtocolVersionMinor = input.ReadUInt32();
          break;
        }
        case 56: {
          ProtocolVersionMajor = input.ReadUInt32();
          break;
        }
        case 64: {
          UserId = input.ReadSInt32();
          break;
        }
        case 72: {
          ServerTime = input.ReadSInt64();
          break;
        }
        case 80: {
          InactivityTimeout = input.ReadUInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the LogonResult message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Named result codes: 0 for success and values from 101 to 108 for the other outcomes, with no
    /// entry for 102. The ResultCode property above is a plain uint, not this enum, so converting
    /// between the two takes a cast.
    /// </summary>
    public enum ResultCode {
      [pbr::OriginalName("RESULT_CODE_SUCCESS")] Success = 0,
      [pbr::OriginalName("RESULT_CODE_FAILURE")] Failure = 101,
      [pbr::OriginalName("RESULT_CODE_NO_ONETIME_PASSWORD")] NoOnetimePassword = 103,
      [pbr::OriginalName("RESULT_CODE_PASSWORD_EXPIRED")] PasswordExpired = 104,
      [pbr::OriginalName("RESULT_CODE_CONCURRENT_SESSION")] ConcurrentSession = 105,
      [pbr::OriginalName("RESULT_CODE_REDIRECTED")] Redirected = 106,
      [pbr::OriginalName("RESULT_CODE_ROUTINE_ERROR")] RoutineError = 107,
      [pbr::OriginalName("RESULT_CODE_ACCESS_TOKEN_EXPIRED")] AccessTokenExpired = 108,
    }

  }
  #endregion

}

}

#endregion Designer generated code
