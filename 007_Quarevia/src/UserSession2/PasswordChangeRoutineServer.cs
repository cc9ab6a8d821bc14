/*
 * Carries the server's side of a password-change exchange in one protobuf message: a list of
 * PasswordRequest messages and an optional PasswordChangeResult sub-message. The list is created
 * once and may be empty, and the result is unset while its reference is null. No presence bits are
 * needed because the message has no scalar fields. Serialization writes all list entries, then the
 * result if present, then any preserved unknown fields, and parsing reads them back in whatever
 * order they arrive. Merging appends list entries and folds the result into an existing instance.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class PasswordChangeRoutineServer : pb::IMessage<PasswordChangeRoutineServer>, pb::IBufferMessage {
  private static readonly pb::MessageParser<PasswordChangeRoutineServer> _parser = new pb::MessageParser<PasswordChangeRoutineServer>(() => new PasswordChangeRoutineServer());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<PasswordChangeRoutineServer> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[5]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public PasswordChangeRoutineServer() {
    OnConstruction();
  }

  partial void OnConstruction();

  public PasswordChangeRoutineServer(PasswordChangeRoutineServer other) : this() {
    // The list is cloned through its own Clone and the result only when set, so the copy keeps
    // null where the source had no result.
    passwordRequests_ = other.passwordRequests_.Clone();
    passwordChangeResult_ = other.passwordChangeResult_ != null ? other.passwordChangeResult_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public PasswordChangeRoutineServer Clone() {
    return new PasswordChangeRoutineServer(this);
  }

  /// <summary>Field number for the "password_requests" field.</summary>
  public const int PasswordRequestsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1, length-delimited; each entry is parsed with PasswordRequest.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::UserSession2.PasswordRequest> _repeated_passwordRequests_codec
      = pb::FieldCodec.ForMessage(10, global::UserSession2.PasswordRequest.Parser);
  private readonly pbc::RepeatedField<global::UserSession2.PasswordRequest> passwordRequests_ = new pbc::RepeatedField<global::UserSession2.PasswordRequest>();
  public pbc::RepeatedField<global::UserSession2.PasswordRequest> PasswordRequests {
    get { return passwordRequests_; }
  }

  /// <summary>Field number for the "password_change_result" field.</summary>
  public const int PasswordChangeResultFieldNumber = 2;
  private global::UserSession2.PasswordChangeResult passwordChangeResult_;
  public global::UserSession2.PasswordChangeResult PasswordChangeResult {
    // Returns null when no result is set, so callers check for null before reading ResultCode or
    // TextMessage.
    get { return passwordChangeResult_; }
    set {
      passwordChangeResult_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as PasswordChangeRoutineServer);
  }

  public bool Equals(PasswordChangeRoutineServer other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!passwordRequests_.Equals(other.passwordRequests_)) return false;
    // object.Equals handles null on either side, so two messages that both lack a result compare
    // equal here.
    if (!object.Equals(PasswordChangeResult, other.PasswordChangeResult)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= passwordRequests_.GetHashCode();
    // A missing result contributes nothing, while the list's hash is mixed in even when the list
    // is empty.
    if (passwordChangeResult_ != null) hash ^= PasswordChangeResult.GetHashCode();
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
    // Entries go out in list order, each as tag 10 with its own length prefix.
    passwordRequests_.WriteTo(ref output, _repeated_passwordRequests_codec);
    if (passwordChangeResult_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(PasswordChangeResult);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += passwordRequests_.CalculateSize(_repeated_passwordRequests_codec);
    if (passwordChangeResult_ != null) {
      // One tag byte plus the nested length prefix and body: a result holding only code 101 has a
      // 2-byte body, so this adds 1 + 1 + 2 = 4.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PasswordChangeResult);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(PasswordChangeRoutineServer other) {
    if (other == null) {
      return;
    }
    // Appends other's requests after the current ones.
    passwordRequests_.Add(other.passwordRequests_);
    if (other.passwordChangeResult_ != null) {
      if (passwordChangeResult_ == null) {
        // Created empty only when needed, so fields already set in this result survive the merge
        // unless other sets them too.
        PasswordChangeResult = new global::UserSession2.PasswordChangeResult();
      }
      PasswordChangeResult.MergeFrom(other.PasswordChangeResult);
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
          passwordRequests_.AddEntriesFrom(ref input, _repeated_passwordRequests_codec);
          break;
        }
        case 18: {
          if (passwordChangeResult_ == null) {
            PasswordChangeResult = new global::UserSession2.PasswordChangeResult();
          }
          // ReadMessage reads a length prefix and merges that many bytes into the result, so
          // repeated field-2 entries accumulate.
          input.ReadMessage(PasswordChangeResult);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
