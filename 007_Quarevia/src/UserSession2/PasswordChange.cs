/*
 * Holds an old and a new password as two optional string fields of one protobuf message, and moves
 * them between objects and the protobuf wire format. A field is unset while its backing string is
 * null. In that state the getter returns an empty string, and the Has and Clear members test and
 * reset the null. Writing goes through WriteTo to InternalWriteTo, and parsing goes through Parser
 * or MergeFrom to InternalMergeFrom, which assigns through the same setters. Fields the code does
 * not recognise are kept in an unknown-field set and written back out after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class PasswordChange : pb::IMessage<PasswordChange>, pb::IBufferMessage {
  /// <summary>
  /// Shared factory used by Parser; each parse starts from a fresh empty instance built by the
  /// lambda.
  /// </summary>
  private static readonly pb::MessageParser<PasswordChange> _parser = new pb::MessageParser<PasswordChange>(() => new PasswordChange());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<PasswordChange> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[17]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public PasswordChange() {
    OnConstruction();
  }

  partial void OnConstruction();

  public PasswordChange(PasswordChange other) : this() {
    oldPassword_ = other.oldPassword_;
    newPassword_ = other.newPassword_;
    // Strings are immutable, so sharing them is enough; only the unknown-field set is cloned, so
    // the copy can change independently.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public PasswordChange Clone() {
    return new PasswordChange(this);
  }

  /// <summary>Field number for the "old_password" field.</summary>
  public const int OldPasswordFieldNumber = 1;
  private readonly static string OldPasswordDefaultValue = "";

  private string oldPassword_;
  public string OldPassword {
    get { return oldPassword_ ?? OldPasswordDefaultValue; }
    set {
      // Assigning null throws instead of clearing; ClearOldPassword is the way to make the field
      // unset again.
      oldPassword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "old_password" field is set</summary>
  public bool HasOldPassword {
    get { return oldPassword_ != null; }
  }
  /// <summary>Clears the value of the "old_password" field</summary>
  public void ClearOldPassword() {
    oldPassword_ = null;
  }

  /// <summary>Field number for the "new_password" field.</summary>
  public const int NewPasswordFieldNumber = 2;
  private readonly static string NewPasswordDefaultValue = "";

  private string newPassword_;
  public string NewPassword {
    get { return newPassword_ ?? NewPasswordDefaultValue; }
    set {
      newPassword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "new_password" field is set</summary>
  public bool HasNewPassword {
    get { return newPassword_ != null; }
  }
  /// <summary>Clears the value of the "new_password" field</summary>
  public void ClearNewPassword() {
    newPassword_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as PasswordChange);
  }

  public bool Equals(PasswordChange other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Getter values are compared, so an unset field and one set to an empty string count as equal
    // here.
    if (OldPassword != other.OldPassword) return false;
    if (NewPassword != other.NewPassword) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasOldPassword) hash ^= OldPassword.GetHashCode();
    if (HasNewPassword) hash ^= NewPassword.GetHashCode();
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
    if (HasOldPassword) {
      // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2.
      output.WriteRawTag(10);
      output.WriteString(OldPassword);
    }
    if (HasNewPassword) {
      output.WriteRawTag(18);
      output.WriteString(NewPassword);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasOldPassword) {
      // Adds one tag byte plus the length prefix and the UTF-8 bytes; for "abc" that is 1 + (1 +
      // 3) = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OldPassword);
    }
    if (HasNewPassword) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(NewPassword);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(PasswordChange other) {
    if (other == null) {
      return;
    }
    // Only fields set in other overwrite this one; an unset field in other leaves the current
    // value in place.
    if (other.HasOldPassword) {
      OldPassword = other.OldPassword;
    }
    if (other.HasNewPassword) {
      NewPassword = other.NewPassword;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of this message's length-limited section, which
    // ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any other tag, including a known field number arriving with a different wire type, is
          // stored as unknown rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          OldPassword = input.ReadString();
          break;
        }
        case 18: {
          // Tag 18 is field 2, length-delimited; a repeated occurrence overwrites the earlier
          // value, so the last one wins.
          NewPassword = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
