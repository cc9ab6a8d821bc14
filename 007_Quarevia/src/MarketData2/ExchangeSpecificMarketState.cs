/*
 * Holds a tag and value pair of strings as a protobuf message and converts it to and from the
 * protobuf wire format. Each string's presence is its non-null backing field, so an empty string
 * that was set is still written, while an absent one is skipped. Reading keeps any tag other than
 * 10 and 18 in _unknownFields, and writing emits those after Tag and Value.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ExchangeSpecificMarketState : pb::IMessage<ExchangeSpecificMarketState>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ExchangeSpecificMarketState> _parser = new pb::MessageParser<ExchangeSpecificMarketState>(() => new ExchangeSpecificMarketState());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<ExchangeSpecificMarketState> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[17]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ExchangeSpecificMarketState() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ExchangeSpecificMarketState(ExchangeSpecificMarketState other) : this() {
    // Both strings are shared by reference, which is sound because strings are immutable; only the
    // unknown fields are cloned.
    tag_ = other.tag_;
    value_ = other.value_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ExchangeSpecificMarketState Clone() {
    return new ExchangeSpecificMarketState(this);
  }

  /// <summary>Field number for the "tag" field.</summary>
  public const int TagFieldNumber = 1;
  private readonly static string TagDefaultValue = "";

  private string tag_;
  public string Tag {
    get { return tag_ ?? TagDefaultValue; }
    set {
      // Rejects null; use ClearTag to mark the field absent.
      tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "tag" field is set</summary>
  public bool HasTag {
    get { return tag_ != null; }
  }
  /// <summary>Clears the value of the "tag" field</summary>
  public void ClearTag() {
    tag_ = null;
  }

  /// <summary>Field number for the "value" field.</summary>
  public const int ValueFieldNumber = 2;
  private readonly static string ValueDefaultValue = "";

  private string value_;
  public string Value {
    get { return value_ ?? ValueDefaultValue; }
    set {
      value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "value" field is set</summary>
  public bool HasValue {
    get { return value_ != null; }
  }
  /// <summary>Clears the value of the "value" field</summary>
  public void ClearValue() {
    value_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as ExchangeSpecificMarketState);
  }

  public bool Equals(ExchangeSpecificMarketState other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an absent Tag equals one set to the empty string.
    if (Tag != other.Tag) return false;
    if (Value != other.Value) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasTag) hash ^= Tag.GetHashCode();
    if (HasValue) hash ^= Value.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // Diagnostic JSON form shown by the DebuggerDisplay attribute on the class.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasTag) {
      // 10 is field 1 and 18 is field 2, both with wire type 2 (length-delimited): (1<<3)|2 and
      // (2<<3)|2.
      output.WriteRawTag(10);
      output.WriteString(Tag);
    }
    if (HasValue) {
      output.WriteRawTag(18);
      output.WriteString(Value);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasTag) {
      // One tag byte plus the length prefix and UTF-8 bytes: Tag = "ab" costs 1 + 1 + 2 = 4 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Tag);
    }
    if (HasValue) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ExchangeSpecificMarketState other) {
    if (other == null) {
      return;
    }
    if (other.HasTag) {
      Tag = other.Tag;
    }
    if (other.HasValue) {
      Value = other.Value;
    }
    // Present fields of other overwrite this message's fields, and unknown fields from both sides
    // are combined.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // An end-group wire type stops reading and returns to the caller.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags, and fields 1 or 2 sent with a wire type other than 2, end up here
          // and are kept for writing back.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          Tag = input.ReadString();
          break;
        }
        case 18: {
          Value = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
