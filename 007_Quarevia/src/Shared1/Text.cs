/*
 * Represents a protocol buffer message with one optional string field, text (field 1), plus any
 * unknown fields. A null backing field means unset: the getter then returns an empty string, and
 * serialisation, sizing and hashing skip the field. Parsing reads tag 10 into the field and keeps
 * all other tags as unknown fields. The message sits at index 0 of the Shared1 file descriptor.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Shared1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Text : pb::IMessage<Text>, pb::IBufferMessage {
  private static readonly pb::MessageParser<Text> _parser = new pb::MessageParser<Text>(() => new Text());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<Text> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 0 matches Text's position as the first entry in Shared1Reflection.
    get { return global::Shared1.Shared1Reflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public Text() {
    OnConstruction();
  }

  partial void OnConstruction();

  public Text(Text other) : this() {
    // Strings are immutable, so sharing the reference gives the copy its own value; presence
    // carries over since null stays null.
    text_ = other.text_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public Text Clone() {
    return new Text(this);
  }

  /// <summary>Field number for the "text" field.</summary>
  public const int Text_FieldNumber = 1;
  /// <summary>
  /// The value returned when the field is unset.
  /// </summary>
  private readonly static string Text_DefaultValue = "";

  private string text_;
  public string Text_ {
    // Returns "" for an unset field, so HasText_ is the only way to tell unset from an explicit
    // empty string.
    get { return text_ ?? Text_DefaultValue; }
    set {
      // Null is rejected here, so clearing must go through ClearText_.
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "text" field is set</summary>
  public bool HasText_ {
    // Presence is the null state of the backing field, not whether the string is empty.
    get { return text_ != null; }
  }
  /// <summary>Clears the value of the "text" field</summary>
  public void ClearText_() {
    text_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as Text);
  }

  public bool Equals(Text other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getter, so an unset field and one set to "" match here.
    if (Text_ != other.Text_) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasText_) hash ^= Text_.GetHashCode();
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
    if (HasText_) {
      // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2.
      output.WriteRawTag(10);
      output.WriteString(Text_);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasText_) {
      // One byte of tag plus the length prefix and UTF-8 bytes; e.g. "abc" costs 1 + 1 + 3 = 5
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text_);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(Text other) {
    if (other == null) {
      return;
    }
    if (other.HasText_) {
      // Only a set value in other overwrites this one; an unset field leaves this instance's text
      // in place.
      Text_ = other.Text_;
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
          // If tag 10 appears more than once, the last string read wins.
          Text_ = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
