/*
 * Wraps a single optional string, Text, as a protobuf message in which a null text_ marks the
 * field as unset. Reads through Parser or MergeFrom(CodedInputStream) set the field from tag 10
 * and keep every other tag as unknown fields. Writing and sizing emit the text first and then
 * those unknown fields. Copying, equality and hashing work over the same pair of values.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TemplateText : pb::IMessage<TemplateText>, pb::IBufferMessage {
  private static readonly pb::MessageParser<TemplateText> _parser = new pb::MessageParser<TemplateText>(() => new TemplateText());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<TemplateText> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[8]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TemplateText() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Sharing the immutable string is enough for a copy, but the unknown-field set is cloned so the
  /// two instances can diverge independently.
  /// </summary>
  public TemplateText(TemplateText other) : this() {
    text_ = other.text_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TemplateText Clone() {
    return new TemplateText(this);
  }

  /// <summary>Field number for the "text" field.</summary>
  public const int TextFieldNumber = 1;
  private readonly static string TextDefaultValue = "";

  private string text_;
  public string Text {
    // When unset, this returns TextDefaultValue instead of null, so callers needing to know
    // whether the field was written must check HasText.
    get { return text_ ?? TextDefaultValue; }
    set {
      // Passing null throws here, so a null text_ only arises from a fresh instance or ClearText.
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "text" field is set</summary>
  public bool HasText {
    get { return text_ != null; }
  }
  /// <summary>Clears the value of the "text" field</summary>
  public void ClearText() {
    text_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as TemplateText);
  }

  public bool Equals(TemplateText other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Text != other.Text) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasText) hash ^= Text.GetHashCode();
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
    if (HasText) {
      // Tag 10 encodes field number 1 with the length-delimited wire type: (1 << 3) | 2.
      output.WriteRawTag(10);
      output.WriteString(Text);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasText) {
      // The size is the tag byte plus the length prefix and UTF-8 body. For example, "hi" takes 1
      // + 1 + 2 = 4 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(TemplateText other) {
    if (other == null) {
      return;
    }
    if (other.HasText) {
      // An unset source field leaves this value alone, while a set one replaces it outright.
      Text = other.Text;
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
          // Tags this message does not know are stored so that re-serialising keeps them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Repeated occurrences of field 1 replace one another, so the last one read is kept.
          Text = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
