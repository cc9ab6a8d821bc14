/*
 * Holds a message with two optional parts, a nested CompoundOrder and a partial-fills flag, and
 * converts it to and from the protobuf wire format. WriteTo and MergeFrom(CodedInputStream) hand
 * off to the library, which calls back into InternalWriteTo and InternalMergeFrom. CalculateSize
 * must report exactly the byte count InternalWriteTo emits. Presence of the flag lives in bit 1 of
 * _hasBits0, while the nested order counts as present when its reference is non-null. Tags the
 * parser does not recognise are kept in _unknownFields and written out again, so a parse-and-write
 * round trip keeps them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class NewCompoundOrder : pb::IMessage<NewCompoundOrder>, pb::IBufferMessage {
  /// <summary>
  /// One parser is shared by all callers; its factory builds an empty instance, which the library
  /// then fills through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<NewCompoundOrder> _parser = new pb::MessageParser<NewCompoundOrder>(() => new NewCompoundOrder());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for scalar fields; only bit 1, for partial_fills_handling, is used here. The
  /// nested message needs no bit because null already means absent.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<NewCompoundOrder> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Looks this type up by position in the file descriptor's message list, so the index has to
    // stay in step with the order of messages there.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[18]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public NewCompoundOrder() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits along with the values, so HasPartialFillsHandling answers the same on
  /// the copy; the nested order is cloned, giving the copy its own instance.
  /// </summary>
  public NewCompoundOrder(NewCompoundOrder other) : this() {
    _hasBits0 = other._hasBits0;
    compoundOrder_ = other.compoundOrder_ != null ? other.compoundOrder_.Clone() : null;
    partialFillsHandling_ = other.partialFillsHandling_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public NewCompoundOrder Clone() {
    return new NewCompoundOrder(this);
  }

  /// <summary>Field number for the "compound_order" field.</summary>
  public const int CompoundOrderFieldNumber = 1;
  private global::Order2.CompoundOrder compoundOrder_;
  public global::Order2.CompoundOrder CompoundOrder {
    get { return compoundOrder_; }
    set {
      compoundOrder_ = value;
    }
  }

  /// <summary>Field number for the "partial_fills_handling" field.</summary>
  public const int PartialFillsHandlingFieldNumber = 2;
  private readonly static bool PartialFillsHandlingDefaultValue = true;

  private bool partialFillsHandling_;
  public bool PartialFillsHandling {
    // While bit 1 is clear the getter returns the default true, not the stored field, so a fresh
    // instance reads true even though HasPartialFillsHandling is false.
    get { if ((_hasBits0 & 1) != 0) { return partialFillsHandling_; } else { return PartialFillsHandlingDefaultValue; } }
    set {
      _hasBits0 |= 1;
      partialFillsHandling_ = value;
    }
  }
  /// <summary>Gets whether the "partial_fills_handling" field is set</summary>
  public bool HasPartialFillsHandling {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "partial_fills_handling" field</summary>
  public void ClearPartialFillsHandling() {
    // Clearing only drops the bit; the old value stays in the field, but the getter no longer
    // returns it.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as NewCompoundOrder);
  }

  public bool Equals(NewCompoundOrder other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(CompoundOrder, other.CompoundOrder)) return false;
    // Compares through the getter, so an unset flag and one explicitly set to true compare equal
    // here.
    if (PartialFillsHandling != other.PartialFillsHandling) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (compoundOrder_ != null) hash ^= CompoundOrder.GetHashCode();
    if (HasPartialFillsHandling) hash ^= PartialFillsHandling.GetHashCode();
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
    if (compoundOrder_ != null) {
      // Tag 10 is field 1 shifted left three bits with wire type 2 (length-delimited): 1<<3|2 =
      // 10. WriteMessage then writes the length prefix followed by the nested body.
      output.WriteRawTag(10);
      output.WriteMessage(CompoundOrder);
    }
    if (HasPartialFillsHandling) {
      output.WriteRawTag(16);
      output.WriteBool(PartialFillsHandling);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (compoundOrder_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CompoundOrder);
    }
    if (HasPartialFillsHandling) {
      // One byte for tag 16 (field 2, varint: 2<<3|0) and one byte for the bool, which always
      // encodes as a single varint byte.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(NewCompoundOrder other) {
    if (other == null) {
      return;
    }
    if (other.compoundOrder_ != null) {
      // Merges into the existing nested order instead of replacing it, creating one first if
      // absent, so fields set only on this side survive.
      if (compoundOrder_ == null) {
        CompoundOrder = new global::Order2.CompoundOrder();
      }
      CompoundOrder.MergeFrom(other.CompoundOrder);
    }
    // Only a present flag overwrites; if the flag is unset in other, this instance keeps its own
    // value.
    if (other.HasPartialFillsHandling) {
      PartialFillsHandling = other.PartialFillsHandling;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags are stored rather than skipped, so a later write emits them again.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If field 1 appears more than once in the input, each occurrence merges into the same
          // nested instance rather than replacing it.
          if (compoundOrder_ == null) {
            CompoundOrder = new global::Order2.CompoundOrder();
          }
          input.ReadMessage(CompoundOrder);
          break;
        }
        case 16: {
          PartialFillsHandling = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
