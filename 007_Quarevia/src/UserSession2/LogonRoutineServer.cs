/*
 * Holds a protobuf message with three parts: an optional nested LogonResult, a repeated list of
 * PasswordRequest messages and an optional trader agreement URL string, plus any fields the parser
 * did not recognise. Values come in through the setters, MergeFrom or the static Parser. They go
 * out through WriteTo, which hands off to InternalWriteTo, and CalculateSize must count exactly
 * the bytes InternalWriteTo emits. The message and string fields mark presence with null backing
 * fields, while the list always exists and may just be empty.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class LogonRoutineServer : pb::IMessage<LogonRoutineServer>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser; the factory lambda gives each parse a fresh empty instance, which
  /// InternalMergeFrom then fills.
  /// </summary>
  private static readonly pb::MessageParser<LogonRoutineServer> _parser = new pb::MessageParser<LogonRoutineServer>(() => new LogonRoutineServer());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<LogonRoutineServer> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Finds this message's descriptor by its position, 3, in the file descriptor's list of message
    // types.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[3]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public LogonRoutineServer() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Used by Clone: the nested message and the list are cloned so the copy can change without
  /// touching the source, while the string is shared because .NET strings are immutable.
  /// </summary>
  public LogonRoutineServer(LogonRoutineServer other) : this() {
    logonResult_ = other.logonResult_ != null ? other.logonResult_.Clone() : null;
    passwordRequests_ = other.passwordRequests_.Clone();
    traderAgreementUrl_ = other.traderAgreementUrl_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public LogonRoutineServer Clone() {
    return new LogonRoutineServer(this);
  }

  /// <summary>Field number for the "logon_result" field.</summary>
  public const int LogonResultFieldNumber = 1;
  /// <summary>
  /// Null means the field is absent, and then InternalWriteTo, CalculateSize and GetHashCode all
  /// skip it.
  /// </summary>
  private global::UserSession2.LogonResult logonResult_;
  public global::UserSession2.LogonResult LogonResult {
    get { return logonResult_; }
    set {
      logonResult_ = value;
    }
  }

  /// <summary>Field number for the "password_requests" field.</summary>
  public const int PasswordRequestsFieldNumber = 2;
  /// <summary>
  /// Codec for list elements; 18 is the wire tag (2 &lt;&lt; 3) | 2, meaning field 2 with the
  /// length-delimited wire type, and it must match the case 18 branch in InternalMergeFrom.
  /// </summary>
  private static readonly pb::FieldCodec<global::UserSession2.PasswordRequest> _repeated_passwordRequests_codec
      = pb::FieldCodec.ForMessage(18, global::UserSession2.PasswordRequest.Parser);
  /// <summary>
  /// Readonly and never null, so callers change entries through the returned collection rather than
  /// replacing it; an empty list writes no bytes.
  /// </summary>
  private readonly pbc::RepeatedField<global::UserSession2.PasswordRequest> passwordRequests_ = new pbc::RepeatedField<global::UserSession2.PasswordRequest>();
  public pbc::RepeatedField<global::UserSession2.PasswordRequest> PasswordRequests {
    get { return passwordRequests_; }
  }

  /// <summary>Field number for the "trader_agreement_url" field.</summary>
  public const int TraderAgreementUrlFieldNumber = 3;
  private readonly static string TraderAgreementUrlDefaultValue = "";

  private string traderAgreementUrl_;
  public string TraderAgreementUrl {
    // An unset URL reads as an empty string, so use HasTraderAgreementUrl to tell an absent value
    // from an explicitly empty one.
    get { return traderAgreementUrl_ ?? TraderAgreementUrlDefaultValue; }
    set {
      // Null is rejected; call ClearTraderAgreementUrl to mark the field absent instead.
      traderAgreementUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "trader_agreement_url" field is set</summary>
  public bool HasTraderAgreementUrl {
    get { return traderAgreementUrl_ != null; }
  }
  /// <summary>Clears the value of the "trader_agreement_url" field</summary>
  public void ClearTraderAgreementUrl() {
    traderAgreementUrl_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as LogonRoutineServer);
  }

  public bool Equals(LogonRoutineServer other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and exactly one null as unequal before it compares
    // the nested messages.
    if (!object.Equals(LogonResult, other.LogonResult)) return false;
    // List equality goes element by element, so it depends on order.
    if(!passwordRequests_.Equals(other.passwordRequests_)) return false;
    if (TraderAgreementUrl != other.TraderAgreementUrl) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (logonResult_ != null) hash ^= LogonResult.GetHashCode();
    hash ^= passwordRequests_.GetHashCode();
    if (HasTraderAgreementUrl) hash ^= TraderAgreementUrl.GetHashCode();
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
    if (logonResult_ != null) {
      // Tag 10 is (1 << 3) | 2, meaning field 1, length-delimited; WriteMessage then writes the
      // nested size prefix and body.
      output.WriteRawTag(10);
      output.WriteMessage(LogonResult);
    }
    // The codec gives each element its own tag 18 and length prefix.
    passwordRequests_.WriteTo(ref output, _repeated_passwordRequests_codec);
    if (HasTraderAgreementUrl) {
      output.WriteRawTag(26);
      output.WriteString(TraderAgreementUrl);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (logonResult_ != null) {
      // One byte for the tag, because field numbers below 16 fit in a single-byte tag, plus the
      // nested body and its length prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(LogonResult);
    }
    size += passwordRequests_.CalculateSize(_repeated_passwordRequests_codec);
    if (HasTraderAgreementUrl) {
      // Example: a 20-character ASCII URL counts 1 tag byte + 1 length byte + 20 = 22 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TraderAgreementUrl);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(LogonRoutineServer other) {
    if (other == null) {
      return;
    }
    if (other.logonResult_ != null) {
      // A nested message that is already present is merged into, not replaced, so fields set only
      // on this side survive.
      if (logonResult_ == null) {
        LogonResult = new global::UserSession2.LogonResult();
      }
      LogonResult.MergeFrom(other.LogonResult);
    }
    // Entries are appended, so merging the same source twice duplicates its requests.
    passwordRequests_.Add(other.passwordRequests_);
    if (other.HasTraderAgreementUrl) {
      TraderAgreementUrl = other.TraderAgreementUrl;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits of a tag hold the wire type and the rest hold the field number; wire type
    // 4 closes a group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags are kept and written back after the known fields, so fields this
          // class does not define survive a parse-and-write round trip.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If tag 10 appears more than once, later occurrences merge into the message already
          // built.
          if (logonResult_ == null) {
            LogonResult = new global::UserSession2.LogonResult();
          }
          input.ReadMessage(LogonResult);
          break;
        }
        case 18: {
          passwordRequests_.AddEntriesFrom(ref input, _repeated_passwordRequests_codec);
          break;
        }
        case 26: {
          // A repeated tag 26 overwrites the earlier value, so the last one read wins.
          TraderAgreementUrl = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
