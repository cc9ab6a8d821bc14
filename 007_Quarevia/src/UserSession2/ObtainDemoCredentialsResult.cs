/*
 * Holds a protobuf message with six optional fields: an unsigned result code, user name, password,
 * text message, a signed user id and an expiration string, plus any unrecognised fields. The two
 * integer fields track presence in bits of _hasBits0 because an int cannot be null, while the four
 * strings use null backing fields. Writing runs from WriteTo through InternalWriteTo in field
 * order, with CalculateSize counting the same bytes. Reading goes through Parser or MergeFrom into
 * InternalMergeFrom, and a nested enum names two result values.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ObtainDemoCredentialsResult : pb::IMessage<ObtainDemoCredentialsResult>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory creates an empty instance for each parse.
  /// </summary>
  private static readonly pb::MessageParser<ObtainDemoCredentialsResult> _parser = new pb::MessageParser<ObtainDemoCredentialsResult>(() => new ObtainDemoCredentialsResult());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the fields that cannot be null: value 1 marks ResultCode as set and value 2
  /// marks UserId as set; no other bit is used here.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ObtainDemoCredentialsResult> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Finds this message's descriptor by its position, 20, in the file descriptor's list of
    // message types.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[20]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ObtainDemoCredentialsResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ObtainDemoCredentialsResult(ObtainDemoCredentialsResult other) : this() {
    // Copying _hasBits0 carries presence for the two integer fields; without it the clone would
    // report them unset and leave them out on write.
    _hasBits0 = other._hasBits0;
    resultCode_ = other.resultCode_;
    userName_ = other.userName_;
    password_ = other.password_;
    textMessage_ = other.textMessage_;
    userId_ = other.userId_;
    expirationUtc_ = other.expirationUtc_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ObtainDemoCredentialsResult Clone() {
    return new ObtainDemoCredentialsResult(this);
  }

  /// <summary>Field number for the "result_code" field.</summary>
  public const int ResultCodeFieldNumber = 1;
  private readonly static uint ResultCodeDefaultValue = 0;

  private uint resultCode_;
  public uint ResultCode {
    // Returns the stored value only when bit 1 is set, so a cleared field reads 0 even if
    // resultCode_ still holds an old number.
    get { if ((_hasBits0 & 1) != 0) { return resultCode_; } else { return ResultCodeDefaultValue; } }
    set {
      // Any assignment marks presence, even 0, so an explicit 0 is still written with tag 8.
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
    // Clears only the presence bit; resultCode_ keeps its old contents, but the getter hides them
    // and the write skips them.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "user_name" field.</summary>
  public const int UserNameFieldNumber = 2;
  private readonly static string UserNameDefaultValue = "";

  private string userName_;
  public string UserName {
    get { return userName_ ?? UserNameDefaultValue; }
    set {
      // Null throws; any non-null value, including "", makes HasUserName true.
      userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "user_name" field is set</summary>
  public bool HasUserName {
    get { return userName_ != null; }
  }
  /// <summary>Clears the value of the "user_name" field</summary>
  public void ClearUserName() {
    userName_ = null;
  }

  /// <summary>Field number for the "password" field.</summary>
  public const int PasswordFieldNumber = 3;
  private readonly static string PasswordDefaultValue = "";

  private string password_;
  public string Password {
    get { return password_ ?? PasswordDefaultValue; }
    set {
      password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "password" field is set</summary>
  public bool HasPassword {
    get { return password_ != null; }
  }
  /// <summary>Clears the value of the "password" field</summary>
  public void ClearPassword() {
    password_ = null;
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

  /// <summary>Field number for the "user_id" field.</summary>
  public const int UserIdFieldNumber = 5;
  private readonly static int UserIdDefaultValue = 0;

  private int userId_;
  public int UserId {
    // Same scheme as ResultCode but on bit 2: unset reads as 0 whatever userId_ holds.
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
    // ~2 keeps every bit except bit 2, so ResultCode's presence is unaffected.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "expiration_utc" field.</summary>
  public const int ExpirationUtcFieldNumber = 6;
  private readonly static string ExpirationUtcDefaultValue = "";

  private string expirationUtc_;
  public string ExpirationUtc {
    get { return expirationUtc_ ?? ExpirationUtcDefaultValue; }
    set {
      expirationUtc_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "expiration_utc" field is set</summary>
  public bool HasExpirationUtc {
    get { return expirationUtc_ != null; }
  }
  /// <summary>Clears the value of the "expiration_utc" field</summary>
  public void ClearExpirationUtc() {
    expirationUtc_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as ObtainDemoCredentialsResult);
  }

  public bool Equals(ObtainDemoCredentialsResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparison goes through the getters, so an unset integer compares as 0 and an unset string
    // as "".
    if (ResultCode != other.ResultCode) return false;
    if (UserName != other.UserName) return false;
    if (Password != other.Password) return false;
    if (TextMessage != other.TextMessage) return false;
    if (UserId != other.UserId) return false;
    if (ExpirationUtc != other.ExpirationUtc) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Starts from 1 and XORs in only the fields that are present.
    if (HasResultCode) hash ^= ResultCode.GetHashCode();
    if (HasUserName) hash ^= UserName.GetHashCode();
    if (HasPassword) hash ^= Password.GetHashCode();
    if (HasTextMessage) hash ^= TextMessage.GetHashCode();
    if (HasUserId) hash ^= UserId.GetHashCode();
    if (HasExpirationUtc) hash ^= ExpirationUtc.GetHashCode();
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
    if (HasResultCode) {
      // Tag 8 is (1 << 3) | 0, meaning field 1 as a varint; WriteUInt32 writes a base-128 varint,
      // so 101 fits in one byte and 300 needs two.
      output.WriteRawTag(8);
      output.WriteUInt32(ResultCode);
    }
    if (HasUserName) {
      output.WriteRawTag(18);
      output.WriteString(UserName);
    }
    if (HasPassword) {
      output.WriteRawTag(26);
      output.WriteString(Password);
    }
    if (HasTextMessage) {
      output.WriteRawTag(34);
      output.WriteString(TextMessage);
    }
    if (HasUserId) {
      output.WriteRawTag(40);
      // Tag 40 is (5 << 3) | 0; WriteSInt32 zigzag-encodes, mapping -1 to 1 and 1 to 2, so small
      // negative ids take one byte instead of the ten a plain negative int32 varint uses.
      output.WriteSInt32(UserId);
    }
    if (HasExpirationUtc) {
      output.WriteRawTag(50);
      // Tag 50 is (6 << 3) | 2, meaning field 6 as a length-delimited string.
      output.WriteString(ExpirationUtc);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasResultCode) {
      // ComputeUInt32Size gives the varint length, 1 byte for 0 to 127, so ResultCode 101 costs 1
      // + 1 = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ResultCode);
    }
    if (HasUserName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
    }
    if (HasPassword) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
    }
    if (HasTextMessage) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TextMessage);
    }
    if (HasUserId) {
      // Measures the zigzag form: UserId -64 becomes 127 and costs 1 + 1 = 2 bytes, while -65
      // becomes 129 and costs 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(UserId);
    }
    if (HasExpirationUtc) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ExpirationUtc);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ObtainDemoCredentialsResult other) {
    if (other == null) {
      return;
    }
    if (other.HasResultCode) {
      // Assigning through the property also sets this instance's presence bit.
      ResultCode = other.ResultCode;
    }
    if (other.HasUserName) {
      UserName = other.UserName;
    }
    if (other.HasPassword) {
      Password = other.Password;
    }
    if (other.HasTextMessage) {
      TextMessage = other.TextMessage;
    }
    if (other.HasUserId) {
      UserId = other.UserId;
    }
    if (other.HasExpirationUtc) {
      ExpirationUtc = other.ExpirationUtc;
    }
    // Unknown fields from both sides are combined into a single set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits are the wire type; 4 marks an end-group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // ReadUInt32 reads a varint, and the setter marks bit 1.
          ResultCode = input.ReadUInt32();
          break;
        }
        case 18: {
          UserName = input.ReadString();
          break;
        }
        case 26: {
          Password = input.ReadString();
          break;
        }
        case 34: {
          TextMessage = input.ReadString();
          break;
        }
        case 40: {
          // ReadSInt32 undoes the zigzag encoding from WriteSInt32; reading the field as a plain
          // varint would turn an encoded 1 into 1 instead of -1.
          UserId = input.ReadSInt32();
          break;
        }
        case 50: {
          ExpirationUtc = input.ReadString();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the ObtainDemoCredentialsResult message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Names two result values, Success as 0 and Failure as 101, and OriginalName keeps the schema
    /// names for reflection and JSON output; the ResultCode property above is a plain uint, not
    /// this enum type.
    /// </summary>
    public enum ResultCode {
      [pbr::OriginalName("RESULT_CODE_SUCCESS")] Success = 0,
      [pbr::OriginalName("RESULT_CODE_FAILURE")] Failure = 101,
    }

  }
  #endregion

}

}

#endregion Designer generated code
