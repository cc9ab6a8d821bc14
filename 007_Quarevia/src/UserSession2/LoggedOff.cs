/*
 * Describes a logoff notice with two unsigned reason codes, a text message and a redirect URL, and
 * converts it to and from the protobuf wire format. The numeric fields share _hasBits0 for
 * presence, bit 1 for logoff_reason and bit 2 for forced_logoff_reason, while the strings use null
 * for absent. The reason codes are plain uint fields: the nested Types enums give named values,
 * but nothing here stops other numbers from being stored or parsed. InternalWriteTo emits fields
 * in field-number order, which differs from the declaration order, and CalculateSize must match
 * that output exactly.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class LoggedOff : pb::IMessage<LoggedOff>, pb::IBufferMessage {
  private static readonly pb::MessageParser<LoggedOff> _parser = new pb::MessageParser<LoggedOff>(() => new LoggedOff());
  private pb::UnknownFieldSet _unknownFields;
  private int _hasBits0;
  public static pb::MessageParser<LoggedOff> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[16]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public LoggedOff() {
    OnConstruction();
  }

  partial void OnConstruction();

  public LoggedOff(LoggedOff other) : this() {
    _hasBits0 = other._hasBits0;
    logoffReason_ = other.logoffReason_;
    forcedLogoffReason_ = other.forcedLogoffReason_;
    textMessage_ = other.textMessage_;
    redirectUrl_ = other.redirectUrl_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public LoggedOff Clone() {
    return new LoggedOff(this);
  }

  /// <summary>Field number for the "logoff_reason" field.</summary>
  public const int LogoffReasonFieldNumber = 1;
  private readonly static uint LogoffReasonDefaultValue = 0;

  private uint logoffReason_;
  public uint LogoffReason {
    // ClearLogoffReason only resets bit 1, so an old logoffReason_ value is hidden rather than
    // zeroed, and the getter returns 0.
    get { if ((_hasBits0 & 1) != 0) { return logoffReason_; } else { return LogoffReasonDefaultValue; } }
    set {
      _hasBits0 |= 1;
      logoffReason_ = value;
    }
  }
  /// <summary>Gets whether the "logoff_reason" field is set</summary>
  public bool HasLogoffReason {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "logoff_reason" field</summary>
  public void ClearLogoffReason() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "forced_logoff_reason" field.</summary>
  public const int ForcedLogoffReasonFieldNumber = 4;
  private readonly static uint ForcedLogoffReasonDefaultValue = 0;

  private uint forcedLogoffReason_;
  public uint ForcedLogoffReason {
    // Field number 4 uses has-bit 2 while field 1 uses bit 1. Any new scalar field needs a
    // distinct bit, or clearing one field would also clear another.
    get { if ((_hasBits0 & 2) != 0) { return forcedLogoffReason_; } else { return ForcedLogoffReasonDefaultValue; } }
    set {
      _hasBits0 |= 2;
      forcedLogoffReason_ = value;
    }
  }
  /// <summary>Gets whether the "forced_logoff_reason" field is set</summary>
  public bool HasForcedLogoffReason {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "forced_logoff_reason" field</summary>
  public void ClearForcedLogoffReason() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "text_message" field.</summary>
  public const int TextMessageFieldNumber = 2;
  private readonly static string TextMessageDefaultValue = "";

  private string textMessage_;
  public string TextMessage {
    get { return textMessage_ ?? TextMessageDefaultValue; }
    set {
      // CheckNotNull throws on null; call ClearTextMessage to make the field absent. RedirectUrl
      // follows the same rule.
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
  public const int RedirectUrlFieldNumber = 3;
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

  public override bool Equals(object other) {
    return Equals(other as LoggedOff);
  }

  public bool Equals(LoggedOff other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Equality uses the getters, so an absent reason and an explicit 0 compare equal, and so do an
    // absent string and an empty one.
    if (LogoffReason != other.LogoffReason) return false;
    if (ForcedLogoffReason != other.ForcedLogoffReason) return false;
    if (TextMessage != other.TextMessage) return false;
    if (RedirectUrl != other.RedirectUrl) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields contribute to the hash.
    if (HasLogoffReason) hash ^= LogoffReason.GetHashCode();
    if (HasForcedLogoffReason) hash ^= ForcedLogoffReason.GetHashCode();
    if (HasTextMessage) hash ^= TextMessage.GetHashCode();
    if (HasRedirectUrl) hash ^= RedirectUrl.GetHashCode();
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
    if (HasLogoffReason) {
      // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0 = 8.
      output.WriteRawTag(8);
      output.WriteUInt32(LogoffReason);
    }
    if (HasTextMessage) {
      // Tags 18 and 26 are fields 2 and 3 with wire type 2: (2 << 3) | 2 = 18 and (3 << 3) | 2 =
      // 26.
      output.WriteRawTag(18);
      output.WriteString(TextMessage);
    }
    if (HasRedirectUrl) {
      output.WriteRawTag(26);
      output.WriteString(RedirectUrl);
    }
    if (HasForcedLogoffReason) {
      // forced_logoff_reason is field 4, so its tag is (4 << 3) | 0 = 32. It is emitted after the
      // field-3 redirect URL even though it is declared second.
      output.WriteRawTag(32);
      output.WriteUInt32(ForcedLogoffReason);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasLogoffReason) {
      // A uint32 varint takes 1 byte for 0 to 127, 2 bytes up to 16383, and at most 5 bytes. For
      // example, a LogoffReason of 3 costs 1 tag byte plus 1 value byte, 2 in all.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LogoffReason);
    }
    if (HasForcedLogoffReason) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ForcedLogoffReason);
    }
    if (HasTextMessage) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TextMessage);
    }
    if (HasRedirectUrl) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RedirectUrl);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(LoggedOff other) {
    if (other == null) {
      return;
    }
    if (other.HasLogoffReason) {
      LogoffReason = other.LogoffReason;
    }
    if (other.HasForcedLogoffReason) {
      ForcedLogoffReason = other.ForcedLogoffReason;
    }
    if (other.HasTextMessage) {
      TextMessage = other.TextMessage;
    }
    if (other.HasRedirectUrl) {
      RedirectUrl = other.RedirectUrl;
    }
    // Unknown fields from both messages are combined, not replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits of a tag are the wire type, and type 4 ends a group, so reading stops and
    // returns at that point.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          LogoffReason = input.ReadUInt32();
          break;
        }
        case 18: {
          TextMessage = input.ReadString();
          break;
        }
        case 26: {
          RedirectUrl = input.ReadString();
          break;
        }
        case 32: {
          // Fields can arrive in any order, so field 4 is read wherever it appears in the stream.
          ForcedLogoffReason = input.ReadUInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the LoggedOff message type.</summary>
  public static partial class Types {
    /// <summary>
    /// No member has the value 0, so an absent logoff_reason, which reads as 0, matches none of
    /// these names when cast.
    /// </summary>
    public enum LogoffReason {
      [pbr::OriginalName("LOGOFF_REASON_BY_REQUEST")] ByRequest = 1,
      [pbr::OriginalName("LOGOFF_REASON_REDIRECTED")] Redirected = 2,
      [pbr::OriginalName("LOGOFF_REASON_FORCED")] Forced = 3,
      [pbr::OriginalName("LOGOFF_REASON_REASSIGNED")] Reassigned = 4,
    }

    public enum ForcedLogoffReason {
      /// <summary>
      /// Undefined = 0 matches the default of forced_logoff_reason, so an absent field casts to
      /// Undefined.
      /// </summary>
      [pbr::OriginalName("FORCED_LOGOFF_REASON_UNDEFINED")] Undefined = 0,
      [pbr::OriginalName("FORCED_LOGOFF_REASON_DEMO_LOGIN_EXPIRED")] DemoLoginExpired = 1,
      [pbr::OriginalName("FORCED_LOGOFF_REASON_CONCURRENT_SESSION_LOGGED")] ConcurrentSessionLogged = 2,
      [pbr::OriginalName("FORCED_LOGOFF_REASON_CAST")] Cast = 3,
    }

  }
  #endregion

}

}

#endregion Designer generated code
