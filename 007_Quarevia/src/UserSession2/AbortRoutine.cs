/*
 * Implements a message with one optional string, Comment (field 1), and keeps any unrecognized
 * fields for round trips. The backing field stays null until assigned, so HasComment separates
 * "never set" from "set to an empty string". The Comment getter hides that difference by returning
 * "" when the field is null. Writes go WriteTo → WriteRawMessage → InternalWriteTo. Reads go
 * MergeFrom(CodedInputStream) → ReadRawMessage → InternalMergeFrom, which assigns through the same
 * setter callers use.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AbortRoutine : pb::IMessage<AbortRoutine>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AbortRoutine> _parser = new pb::MessageParser<AbortRoutine>(() => new AbortRoutine());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<AbortRoutine> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Reads entry 6 of the message list held by UserSession2Reflection, so this index must match
    // AbortRoutine's position there.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[6]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AbortRoutine() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AbortRoutine(AbortRoutine other) : this() {
    // The reference is copied directly, null included, so a clone of an unset message stays unset.
    // Sharing the string is harmless because strings are immutable.
    comment_ = other.comment_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AbortRoutine Clone() {
    return new AbortRoutine(this);
  }

  /// <summary>Field number for the "comment" field.</summary>
  public const int CommentFieldNumber = 1;
  private readonly static string CommentDefaultValue = "";

  private string comment_;
  public string Comment {
    // When unset, this returns "". Read HasComment when absence matters.
    get { return comment_ ?? CommentDefaultValue; }
    set {
      // A null value throws ArgumentNullException. ClearComment is the way back to the unset
      // state.
      comment_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "comment" field is set</summary>
  public bool HasComment {
    get { return comment_ != null; }
  }
  /// <summary>Clears the value of the "comment" field</summary>
  public void ClearComment() {
    // After clearing, field 1 is left out of both InternalWriteTo and CalculateSize.
    comment_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as AbortRoutine);
  }

  public bool Equals(AbortRoutine other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getter, so both sides are read as strings, with "" standing for unset.
    if (Comment != other.Comment) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasComment) hash ^= Comment.GetHashCode();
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
    if (HasComment) {
      // Raw tag 10 is (1 << 3) | 2: field 1 with the length-delimited wire type, which must match
      // case 10 below.
      output.WriteRawTag(10);
      output.WriteString(Comment);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasComment) {
      // One tag byte plus ComputeStringSize, which counts the length prefix and the UTF-8 bytes.
      // "abc" gives 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Comment);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AbortRoutine other) {
    if (other == null) {
      return;
    }
    // An unset comment in other leaves this instance's comment untouched. A set one, even "",
    // replaces it.
    if (other.HasComment) {
      Comment = other.Comment;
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
          // If tag 10 appears more than once, the last value read wins, since each one replaces
          // Comment through the setter.
          Comment = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
