/*
 * Holds an optional session token, an unsigned result code, a signed 32-bit user id and a username
 * string. The two numeric fields use _hasBits0 for presence (bit 1 result_code, bit 2 user_id),
 * while each string is present when its backing field is non-null. Parser and
 * MergeFrom(CodedInputStream) feed InternalMergeFrom, and WriteTo feeds InternalWriteTo.
 * CalculateSize must count exactly the bytes the writer emits, including preserved unknown fields.
 * user_id travels as a zigzag sint32, and Types.ResultCode names four codes although the property
 * itself is a plain uint.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class UserSessionStateResult : pb::IMessage<UserSessionStateResult>, pb::IBufferMessage {
  private static readonly pb::MessageParser<UserSessionStateResult> _parser = new pb::MessageParser<UserSessionStateResult>(() => new UserSessionStateResult());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 is result_code and bit 2 is user_id. The string fields use null for absence instead.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<UserSessionStateResult> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 23 is this message's position in the UserSession2Reflection descriptor's message list.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[23]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public UserSessionStateResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  public UserSessionStateResult(UserSessionStateResult other) : this() {
    // Copying the whole bit field carries over the presence of both numeric fields in one step.
    _hasBits0 = other._hasBits0;
    sessionToken_ = other.sessionToken_;
    resultCode_ = other.resultCode_;
    userId_ = other.userId_;
    username_ = other.username_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public UserSessionStateResult Clone() {
    return new UserSessionStateResult(this);
  }

  /// <summary>Field number for the "session_token" field.</summary>
  public const int SessionTokenFieldNumber = 1;
  private readonly static string SessionTokenDefaultValue = "";

  private string sessionToken_;
  public string SessionToken {
    // Returns an empty string when unset. Check HasSessionToken to tell that case apart from an
    // explicit empty token.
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

  /// <summary>Field number for the "result_code" field.</summary>
  public const int ResultCodeFieldNumber = 2;
  private readonly static uint ResultCodeDefaultValue = 0;

  private uint resultCode_;
  public uint ResultCode {
    // Returns 0 unless bit 1 is set.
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
    // ~1 clears result_code's bit and leaves user_id's bit 2 alone.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "user_id" field.</summary>
  public const int UserIdFieldNumber = 3;
  private readonly static int UserIdDefaultValue = 0;

  private int userId_;
  public int UserId {
    // Returns 0 unless bit 2 is set, so a cleared user id reads as 0.
    get { if ((_hasBits0 & 2) != 0) { return userId_; } else { return UserIdDefaultValue; } }
    set {
      _hasBits0 |= 2;
      userId_ = value;
    }
  }
  /// <summary>Gets whether the "user_id" field is set</summary>
  public bool HasUserId {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "user_id" field</summary>
  public void ClearUserId() {
    // ~2 clears only the user_id bit.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "username" field.</summary>
  public const int UsernameFieldNumber = 4;
  private readonly static string UsernameDefaultValue = "";

  private string username_;
  public string Username {
    get { return username_ ?? UsernameDefaultValue; }
    set {
      // Rejects null with ArgumentNullException. Use ClearUsername to unset the field.
      username_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "username" field is set</summary>
  public bool HasUsername {
    get { return username_ != null; }
  }
  /// <summary>Clears the value of the "username" field</summary>
  public void ClearUsername() {
    username_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as UserSessionStateResult);
  }

  public bool Equals(UserSessionStateResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared in field-number order through their getters, returning false at the
    // first difference.
    if (SessionToken != other.SessionToken) return false;
    if (ResultCode != other.ResultCode) return false;
    if (UserId != other.UserId) return false;
    if (Username != other.Username) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields contribute, mirroring the presence tests that InternalWriteTo uses.
    if (HasSessionToken) hash ^= SessionToken.GetHashCode();
    if (HasResultCode) hash ^= ResultCode.GetHashCode();
    if (HasUserId) hash ^= UserId.GetHashCode();
    if (HasUsername) hash ^= Username.GetHashCode();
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
    if (HasSessionToken) {
      // Tag 10 is (1 << 3) | 2, length-delimited for field 1.
      output.WriteRawTag(10);
      output.WriteString(SessionToken);
    }
    if (HasResultCode) {
      // Tag 16 is (2 << 3) | 0, a varint for field 2.
      output.WriteRawTag(16);
      output.WriteUInt32(ResultCode);
    }
    if (HasUserId) {
      // Tag 24 is (3 << 3) | 0. WriteSInt32 zigzag-encodes the id, so -5 is written as 9 and 5 as
      // 10.
      output.WriteRawTag(24);
      output.WriteSInt32(UserId);
    }
    if (HasUsername) {
      // Tag 34 is (4 << 3) | 2, length-delimited for field 4.
      output.WriteRawTag(34);
      output.WriteString(Username);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasSessionToken) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SessionToken);
    }
    if (HasResultCode) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ResultCode);
    }
    if (HasUserId) {
      // With zigzag, a user id of -1 encodes to 1 and fits in one byte, so this adds 2 including
      // the tag.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(UserId);
    }
    if (HasUsername) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Username);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(UserSessionStateResult other) {
    if (other == null) {
      return;
    }
    if (other.HasSessionToken) {
      SessionToken = other.SessionToken;
    }
    // Each field is copied only when present in other, so absent fields in other leave this
    // message's values untouched.
    if (other.HasResultCode) {
      ResultCode = other.ResultCode;
    }
    if (other.HasUserId) {
      UserId = other.UserId;
    }
    if (other.HasUsername) {
      Username = other.Username;
    }
    // Unknown fields from both sides are combined, so neither side's unrecognised data is lost.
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
          // Unrecognised tags, or known fields with another wire type, are stored for
          // round-tripping.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          SessionToken = input.ReadString();
          break;
        }
        case 16: {
          ResultCode = input.ReadUInt32();
          break;
        }
        case 24: {
          // Must be ReadSInt32 to undo the writer's zigzag encoding. A plain int32 read would turn
          // -5 into 9.
          UserId = input.ReadSInt32();
          break;
        }
        case 34: {
          Username = input.ReadString();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the UserSessionStateResult message type.</summary>
  public static partial class Types {
    /// <summary>
    /// ResultCode is held as a uint, so a cast is needed to compare it with these members. Numbers
    /// other than 0 and 101 to 103 still parse and write unchanged.
    /// </summary>
    public enum ResultCode {
      [pbr::OriginalName("RESULT_CODE_SUCCESS")] Success = 0,
      [pbr::OriginalName("RESULT_CODE_FAILURE")] Failure = 101,
      [pbr::OriginalName("RESULT_CODE_UNKNOWN_SESSION")] UnknownSession = 102,
      [pbr::OriginalName("RESULT_CODE_ACCESS_DENIED")] AccessDenied = 103,
    }

  }
  #endregion

}

}

#endregion Designer generated code
