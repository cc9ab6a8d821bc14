/*
 * Carries one order-event filter as an optional unsigned filter type and an optional string value,
 * with protobuf encoding, equality, hashing, cloning and merging. Presence is tracked apart from
 * the value: bit 1 of _hasBits0 marks the type, and a non-null value_ marks the string. Because of
 * this, a field explicitly set to its default is still written and still reported by its Has
 * property. Unset fields read back as their defaults.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OrderEventFilter : pb::IMessage<OrderEventFilter>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OrderEventFilter> _parser = new pb::MessageParser<OrderEventFilter>(() => new OrderEventFilter());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits, of which only bit 1 (filter_type) is used here. The copy constructor copies the
  /// whole word, so presence carries over to clones.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<OrderEventFilter> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[16]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OrderEventFilter() {
    OnConstruction();
  }

  partial void OnConstruction();

  public OrderEventFilter(OrderEventFilter other) : this() {
    _hasBits0 = other._hasBits0;
    filterType_ = other.filterType_;
    value_ = other.value_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OrderEventFilter Clone() {
    return new OrderEventFilter(this);
  }

  /// <summary>Field number for the "filter_type" field.</summary>
  public const int FilterTypeFieldNumber = 1;
  private readonly static uint FilterTypeDefaultValue = 0;

  private uint filterType_;
  public uint FilterType {
    // Returns filterType_ only while bit 1 is set. After ClearFilterType the old number stays in
    // the field, but the getter returns FilterTypeDefaultValue.
    get { if ((_hasBits0 & 1) != 0) { return filterType_; } else { return FilterTypeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      filterType_ = value;
    }
  }
  /// <summary>Gets whether the "filter_type" field is set</summary>
  public bool HasFilterType {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "filter_type" field</summary>
  public void ClearFilterType() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "value" field.</summary>
  public const int ValueFieldNumber = 2;
  private readonly static string ValueDefaultValue = "";

  private string value_;
  public string Value {
    get { return value_ ?? ValueDefaultValue; }
    set {
      // A null value throws from CheckNotNull, so ClearValue is the only way to unset the field.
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
    return Equals(other as OrderEventFilter);
  }

  public bool Equals(OrderEventFilter other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares values through the getters, so an unset field and one set to its default value
    // compare equal.
    if (FilterType != other.FilterType) return false;
    if (Value != other.Value) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasFilterType) hash ^= FilterType.GetHashCode();
    if (HasValue) hash ^= Value.GetHashCode();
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
    // Only present fields are written. Tag 8 is field 1 with the varint wire type, and tag 18 is
    // field 2, length-delimited.
    if (HasFilterType) {
      output.WriteRawTag(8);
      output.WriteUInt32(FilterType);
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
    if (HasFilterType) {
      // One tag byte plus the varint length of the value. For example, FilterType 300 needs 2
      // varint bytes, so 3 bytes in all.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FilterType);
    }
    if (HasValue) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies only the fields other has set, overwriting ours. Fields unset in other leave ours
  /// alone.
  /// </summary>
  public void MergeFrom(OrderEventFilter other) {
    if (other == null) {
      return;
    }
    if (other.HasFilterType) {
      FilterType = other.FilterType;
    }
    if (other.HasValue) {
      Value = other.Value;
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
          // A later occurrence of the same tag overwrites the earlier one, so the last value in
          // the input wins.
          FilterType = input.ReadUInt32();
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
