/*
 * Holds a protobuf message made of an optional LogonInit message, a repeated list of
 * PasswordResponse messages, an optional bool and an optional AbortRoutine message, and converts
 * it to and from the binary wire format. The nested messages count as present when non-null, the
 * bool uses bit 1 of _hasBits0, and the list is always allocated and simply empty when absent.
 * Writing and parsing go from WriteTo and MergeFrom(CodedInputStream) into InternalWriteTo and
 * InternalMergeFrom. Merging recurses into the nested messages and appends list entries instead of
 * replacing them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class LogonRoutineClient : pb::IMessage<LogonRoutineClient>, pb::IBufferMessage {
  private static readonly pb::MessageParser<LogonRoutineClient> _parser = new pb::MessageParser<LogonRoutineClient>(() => new LogonRoutineClient());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit 1 is used, for trader_agreement_accepted.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<LogonRoutineClient> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 2 selects the third message type in the file descriptor from UserSession2Reflection.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[2]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public LogonRoutineClient() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Deep copy: the nested messages and the list are cloned, so later edits to the copy do not
  /// reach the source; a null nested message stays null.
  /// </summary>
  public LogonRoutineClient(LogonRoutineClient other) : this() {
    _hasBits0 = other._hasBits0;
    logonInit_ = other.logonInit_ != null ? other.logonInit_.Clone() : null;
    passwordResponses_ = other.passwordResponses_.Clone();
    traderAgreementAccepted_ = other.traderAgreementAccepted_;
    abortLogon_ = other.abortLogon_ != null ? other.abortLogon_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public LogonRoutineClient Clone() {
    return new LogonRoutineClient(this);
  }

  /// <summary>Field number for the "logon_init" field.</summary>
  public const int LogonInitFieldNumber = 1;
  private global::UserSession2.LogonInit logonInit_;
  /// <summary>
  /// Assigning null removes the field; presence is just a non-null reference, and there is no Has
  /// member for it.
  /// </summary>
  public global::UserSession2.LogonInit LogonInit {
    get { return logonInit_; }
    set {
      logonInit_ = value;
    }
  }

  /// <summary>Field number for the "password_responses" field.</summary>
  public const int PasswordResponsesFieldNumber = 2;
  /// <summary>
  /// Codec for list entries with tag 18 (field 2, length-delimited); writing, sizing and reading
  /// the list all use it.
  /// </summary>
  private static readonly pb::FieldCodec<global::UserSession2.PasswordResponse> _repeated_passwordResponses_codec
      = pb::FieldCodec.ForMessage(18, global::UserSession2.PasswordResponse.Parser);
  /// <summary>
  /// Readonly and never null; since there is no setter, callers add or remove entries through the
  /// getter.
  /// </summary>
  private readonly pbc::RepeatedField<global::UserSession2.PasswordResponse> passwordResponses_ = new pbc::RepeatedField<global::UserSession2.PasswordResponse>();
  public pbc::RepeatedField<global::UserSession2.PasswordResponse> PasswordResponses {
    get { return passwordResponses_; }
  }

  /// <summary>Field number for the "trader_agreement_accepted" field.</summary>
  public const int TraderAgreementAcceptedFieldNumber = 3;
  private readonly static bool TraderAgreementAcceptedDefaultValue = false;

  private bool traderAgreementAccepted_;
  public bool TraderAgreementAccepted {
    // Reads false when unset; HasTraderAgreementAccepted tells unset from explicitly false.
    get { if ((_hasBits0 & 1) != 0) { return traderAgreementAccepted_; } else { return TraderAgreementAcceptedDefaultValue; } }
    set {
      _hasBits0 |= 1;
      traderAgreementAccepted_ = value;
    }
  }
  /// <summary>Gets whether the "trader_agreement_accepted" field is set</summary>
  public bool HasTraderAgreementAccepted {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "trader_agreement_accepted" field</summary>
  public void ClearTraderAgreementAccepted() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "abort_logon" field.</summary>
  public const int AbortLogonFieldNumber = 4;
  private global::UserSession2.AbortRoutine abortLogon_;
  public global::UserSession2.AbortRoutine AbortLogon {
    get { return abortLogon_; }
    set {
      abortLogon_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as LogonRoutineClient);
  }

  public bool Equals(LogonRoutineClient other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals handles null on either side and otherwise defers to the nested message's own
    // Equals.
    if (!object.Equals(LogonInit, other.LogonInit)) return false;
    // The lists are equal only if they have the same count and equal entries in the same order.
    if(!passwordResponses_.Equals(other.passwordResponses_)) return false;
    if (TraderAgreementAccepted != other.TraderAgreementAccepted) return false;
    if (!object.Equals(AbortLogon, other.AbortLogon)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (logonInit_ != null) hash ^= LogonInit.GetHashCode();
    hash ^= passwordResponses_.GetHashCode();
    if (HasTraderAgreementAccepted) hash ^= TraderAgreementAccepted.GetHashCode();
    if (abortLogon_ != null) hash ^= AbortLogon.GetHashCode();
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
    // Tag 10 is field 1, length-delimited; WriteMessage writes the nested message's size and then
    // its bytes.
    if (logonInit_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(LogonInit);
    }
    // Writes one tag-18 record per entry; an empty list writes nothing.
    passwordResponses_.WriteTo(ref output, _repeated_passwordResponses_codec);
    if (HasTraderAgreementAccepted) {
      output.WriteRawTag(24);
      output.WriteBool(TraderAgreementAccepted);
    }
    if (abortLogon_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(AbortLogon);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (logonInit_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(LogonInit);
    }
    size += passwordResponses_.CalculateSize(_repeated_passwordResponses_codec);
    if (HasTraderAgreementAccepted) {
      // One byte for tag 24 and one for the bool value.
      size += 1 + 1;
    }
    if (abortLogon_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AbortLogon);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Nested messages are merged field by field into this one rather than replaced, the list is
  /// appended to (two entries plus three gives five), the bool is copied only when set in other,
  /// and a null other is ignored.
  /// </summary>
  public void MergeFrom(LogonRoutineClient other) {
    if (other == null) {
      return;
    }
    if (other.logonInit_ != null) {
      if (logonInit_ == null) {
        // An empty target is created first so the merge has an instance to fill.
        LogonInit = new global::UserSession2.LogonInit();
      }
      LogonInit.MergeFrom(other.LogonInit);
    }
    passwordResponses_.Add(other.passwordResponses_);
    if (other.HasTraderAgreementAccepted) {
      TraderAgreementAccepted = other.TraderAgreementAccepted;
    }
    if (other.abortLogon_ != null) {
      if (abortLogon_ == null) {
        AbortLogon = new global::UserSession2.AbortRoutine();
      }
      AbortLogon.MergeFrom(other.AbortLogon);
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
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If field 1 appears several times, each occurrence merges into the same LogonInit
          // instance instead of replacing it.
          if (logonInit_ == null) {
            LogonInit = new global::UserSession2.LogonInit();
          }
          input.ReadMessage(LogonInit);
          break;
        }
        case 18: {
          // Decodes the entry with the shared codec and appends it to the list.
          passwordResponses_.AddEntriesFrom(ref input, _repeated_passwordResponses_codec);
          break;
        }
        case 24: {
          TraderAgreementAccepted = input.ReadBool();
          break;
        }
        case 34: {
          if (abortLogon_ == null) {
            AbortLogon = new global::UserSession2.AbortRoutine();
          }
          // As with LogonInit, repeated occurrences merge into a single AbortRoutine.
          input.ReadMessage(AbortLogon);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
