/*
 * Carries the client's side of a password-change exchange in one protobuf message. It holds an
 * optional flag to start the change, a list of PasswordResponse messages and an optional
 * AbortRoutine sub-message. The flag's presence lives in bit 1 of _hasBits0, the list always
 * exists but may be empty, and the sub-message is unset while its reference is null. Copying,
 * merging and parsing treat these kinds differently: the flag is overwritten, list entries are
 * appended and the sub-message is merged into an existing instance. Unknown fields are kept and
 * written after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class PasswordChangeRoutineClient : pb::IMessage<PasswordChangeRoutineClient>, pb::IBufferMessage {
  private static readonly pb::MessageParser<PasswordChangeRoutineClient> _parser = new pb::MessageParser<PasswordChangeRoutineClient>(() => new PasswordChangeRoutineClient());
  private pb::UnknownFieldSet _unknownFields;
  private int _hasBits0;
  public static pb::MessageParser<PasswordChangeRoutineClient> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[4]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public PasswordChangeRoutineClient() {
    OnConstruction();
  }

  partial void OnConstruction();

  public PasswordChangeRoutineClient(PasswordChangeRoutineClient other) : this() {
    _hasBits0 = other._hasBits0;
    initPasswordChange_ = other.initPasswordChange_;
    // The list is copied through its own Clone and the sub-message is cloned when present, so
    // adding to or removing from the copy's list does not touch the source's list.
    passwordResponses_ = other.passwordResponses_.Clone();
    abortPasswordChange_ = other.abortPasswordChange_ != null ? other.abortPasswordChange_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public PasswordChangeRoutineClient Clone() {
    return new PasswordChangeRoutineClient(this);
  }

  /// <summary>Field number for the "init_password_change" field.</summary>
  public const int InitPasswordChangeFieldNumber = 1;
  private readonly static bool InitPasswordChangeDefaultValue = false;

  private bool initPasswordChange_;
  public bool InitPasswordChange {
    get { if ((_hasBits0 & 1) != 0) { return initPasswordChange_; } else { return InitPasswordChangeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      initPasswordChange_ = value;
    }
  }
  /// <summary>Gets whether the "init_password_change" field is set</summary>
  public bool HasInitPasswordChange {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "init_password_change" field</summary>
  public void ClearInitPasswordChange() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "password_responses" field.</summary>
  public const int PasswordResponsesFieldNumber = 2;
  /// <summary>
  /// Codec for list entries: tag 18 is field 2, length-delimited, and each entry is parsed with
  /// PasswordResponse.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::UserSession2.PasswordResponse> _repeated_passwordResponses_codec
      = pb::FieldCodec.ForMessage(18, global::UserSession2.PasswordResponse.Parser);
  /// <summary>
  /// Readonly and created once, so callers add to or clear this list rather than replace it; the
  /// property has no setter.
  /// </summary>
  private readonly pbc::RepeatedField<global::UserSession2.PasswordResponse> passwordResponses_ = new pbc::RepeatedField<global::UserSession2.PasswordResponse>();
  public pbc::RepeatedField<global::UserSession2.PasswordResponse> PasswordResponses {
    get { return passwordResponses_; }
  }

  /// <summary>Field number for the "abort_password_change" field.</summary>
  public const int AbortPasswordChangeFieldNumber = 3;
  private global::UserSession2.AbortRoutine abortPasswordChange_;
  public global::UserSession2.AbortRoutine AbortPasswordChange {
    // There is no Has member: null means unset, and assigning null clears it.
    get { return abortPasswordChange_; }
    set {
      abortPasswordChange_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as PasswordChangeRoutineClient);
  }

  public bool Equals(PasswordChangeRoutineClient other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (InitPasswordChange != other.InitPasswordChange) return false;
    // Lists are equal only when they have the same count and equal entries in the same order.
    if(!passwordResponses_.Equals(other.passwordResponses_)) return false;
    if (!object.Equals(AbortPasswordChange, other.AbortPasswordChange)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasInitPasswordChange) hash ^= InitPasswordChange.GetHashCode();
    hash ^= passwordResponses_.GetHashCode();
    if (abortPasswordChange_ != null) hash ^= AbortPasswordChange.GetHashCode();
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
    if (HasInitPasswordChange) {
      output.WriteRawTag(8);
      output.WriteBool(InitPasswordChange);
    }
    // Each entry is written as its own tag 18 followed by its length and bytes; an empty list
    // writes nothing.
    passwordResponses_.WriteTo(ref output, _repeated_passwordResponses_codec);
    if (abortPasswordChange_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(AbortPasswordChange);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasInitPasswordChange) {
      // One tag byte plus one byte for the bool value.
      size += 1 + 1;
    }
    size += passwordResponses_.CalculateSize(_repeated_passwordResponses_codec);
    if (abortPasswordChange_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AbortPasswordChange);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(PasswordChangeRoutineClient other) {
    if (other == null) {
      return;
    }
    if (other.HasInitPasswordChange) {
      InitPasswordChange = other.InitPasswordChange;
    }
    // Entries from other are appended after the existing ones, not matched against them or
    // replaced.
    passwordResponses_.Add(other.passwordResponses_);
    if (other.abortPasswordChange_ != null) {
      if (abortPasswordChange_ == null) {
        // Creates an empty target first, so other's fields are merged into it field by field
        // instead of replacing the reference.
        AbortPasswordChange = new global::UserSession2.AbortRoutine();
      }
      AbortPasswordChange.MergeFrom(other.AbortPasswordChange);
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
        case 8: {
          InitPasswordChange = input.ReadBool();
          break;
        }
        case 18: {
          // Reads one entry per tag-18 occurrence and appends it, so entries keep the order they
          // had on the wire.
          passwordResponses_.AddEntriesFrom(ref input, _repeated_passwordResponses_codec);
          break;
        }
        case 26: {
          // A second occurrence of field 3 is merged into the instance already read, not
          // substituted for it.
          if (abortPasswordChange_ == null) {
            AbortPasswordChange = new global::UserSession2.AbortRoutine();
          }
          input.ReadMessage(AbortPasswordChange);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
