/*
 * Holds a cross order's parameters as a protobuf message with two repeated lists (SideAllocation
 * and LegAllocation messages), an optional double price and an optional transaction id string, and
 * tracks presence so an unset field differs from one set to its default. Parsing goes from
 * MergeFrom(CodedInputStream) into InternalMergeFrom, which sends each wire tag to a field and
 * keeps unrecognised tags in _unknownFields. Writing goes from WriteTo through InternalWriteTo,
 * and CalculateSize must predict exactly the bytes it emits. Clone copies an instance, and
 * MergeFrom(other) combines two, appending list entries instead of replacing them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class CrossOrderParameters : pb::IMessage<CrossOrderParameters>, pb::IBufferMessage {
  private static readonly pb::MessageParser<CrossOrderParameters> _parser = new pb::MessageParser<CrossOrderParameters>(() => new CrossOrderParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence flags for non-string scalars; bit 1 marks Price as set, while the string field uses
  /// null for unset instead.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<CrossOrderParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[30]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public CrossOrderParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  public CrossOrderParameters(CrossOrderParameters other) : this() {
    _hasBits0 = other._hasBits0;
    // Each list is cloned so that later edits to one message's lists do not show in the other;
    // _hasBits0 is copied above so Price keeps its presence.
    sideAllocations_ = other.sideAllocations_.Clone();
    price_ = other.price_;
    transactionId_ = other.transactionId_;
    legAllocations_ = other.legAllocations_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public CrossOrderParameters Clone() {
    return new CrossOrderParameters(this);
  }

  /// <summary>Field number for the "side_allocations" field.</summary>
  public const int SideAllocationsFieldNumber = 1;
  /// <summary>
  /// Wire tag 10 is field 1 (1 &lt;&lt; 3) with wire type 2, length-delimited, so each
  /// SideAllocation is written as its own tagged entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.SideAllocation> _repeated_sideAllocations_codec
      = pb::FieldCodec.ForMessage(10, global::Order2.SideAllocation.Parser);
  private readonly pbc::RepeatedField<global::Order2.SideAllocation> sideAllocations_ = new pbc::RepeatedField<global::Order2.SideAllocation>();
  public pbc::RepeatedField<global::Order2.SideAllocation> SideAllocations {
    get { return sideAllocations_; }
  }

  /// <summary>Field number for the "price" field.</summary>
  public const int PriceFieldNumber = 2;
  private readonly static double PriceDefaultValue = 0D;

  private double price_;
  public double Price {
    // Returns 0 while bit 1 is clear even if price_ still holds an old value, which is why
    // ClearPrice only has to drop the bit.
    get { if ((_hasBits0 & 1) != 0) { return price_; } else { return PriceDefaultValue; } }
    set {
      _hasBits0 |= 1;
      price_ = value;
    }
  }
  /// <summary>Gets whether the "price" field is set</summary>
  public bool HasPrice {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "price" field</summary>
  public void ClearPrice() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "transaction_id" field.</summary>
  public const int TransactionIdFieldNumber = 3;
  private readonly static string TransactionIdDefaultValue = "";

  private string transactionId_;
  public string TransactionId {
    get { return transactionId_ ?? TransactionIdDefaultValue; }
    set {
      // Null is rejected, so ClearTransactionId is the only way back to unset; an empty string
      // counts as set and is written to the wire.
      transactionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "transaction_id" field is set</summary>
  public bool HasTransactionId {
    get { return transactionId_ != null; }
  }
  /// <summary>Clears the value of the "transaction_id" field</summary>
  public void ClearTransactionId() {
    transactionId_ = null;
  }

  /// <summary>Field number for the "leg_allocations" field.</summary>
  public const int LegAllocationsFieldNumber = 4;
  private static readonly pb::FieldCodec<global::Order2.LegAllocation> _repeated_legAllocations_codec
      = pb::FieldCodec.ForMessage(34, global::Order2.LegAllocation.Parser);
  private readonly pbc::RepeatedField<global::Order2.LegAllocation> legAllocations_ = new pbc::RepeatedField<global::Order2.LegAllocation>();
  public pbc::RepeatedField<global::Order2.LegAllocation> LegAllocations {
    get { return legAllocations_; }
  }

  public override bool Equals(object other) {
    return Equals(other as CrossOrderParameters);
  }

  public bool Equals(CrossOrderParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!sideAllocations_.Equals(other.sideAllocations_)) return false;
    // Bitwise comparison makes a NaN equal to an identical NaN and tells 0.0 apart from -0.0,
    // which == would not.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Price, other.Price)) return false;
    if (TransactionId != other.TransactionId) return false;
    if(!legAllocations_.Equals(other.legAllocations_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= sideAllocations_.GetHashCode();
    if (HasPrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Price);
    if (HasTransactionId) hash ^= TransactionId.GetHashCode();
    hash ^= legAllocations_.GetHashCode();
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
    sideAllocations_.WriteTo(ref output, _repeated_sideAllocations_codec);
    if (HasPrice) {
      // Tag 17 is field 2 with wire type 1, fixed 64-bit, so the double always takes 8 bytes
      // whatever its value.
      output.WriteRawTag(17);
      output.WriteDouble(Price);
    }
    if (HasTransactionId) {
      output.WriteRawTag(26);
      output.WriteString(TransactionId);
    }
    legAllocations_.WriteTo(ref output, _repeated_legAllocations_codec);
    // Unknown fields captured during parsing are written back last, so data from fields this type
    // does not know survives a parse-and-write round trip.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += sideAllocations_.CalculateSize(_repeated_sideAllocations_codec);
    if (HasPrice) {
      // One tag byte plus eight fixed bytes; a message with only a price set and both lists empty
      // has size 9.
      size += 1 + 8;
    }
    if (HasTransactionId) {
      // ComputeStringSize counts the length prefix and the UTF-8 bytes, so "AB" adds 1 + 1 + 2 =
      // 4.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TransactionId);
    }
    size += legAllocations_.CalculateSize(_repeated_legAllocations_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(CrossOrderParameters other) {
    if (other == null) {
      return;
    }
    // Entries from other are appended after the existing ones, while Price and TransactionId are
    // overwritten only when other has them set.
    sideAllocations_.Add(other.sideAllocations_);
    if (other.HasPrice) {
      Price = other.Price;
    }
    if (other.HasTransactionId) {
      TransactionId = other.TransactionId;
    }
    legAllocations_.Add(other.legAllocations_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of this message's input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not matched below goes here, including a known field number with an unexpected
          // wire type, such as price arriving as varint tag 16, so it is kept instead of filling
          // Price.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          sideAllocations_.AddEntriesFrom(ref input, _repeated_sideAllocations_codec);
          break;
        }
        case 17: {
          // A repeated price tag overwrites the earlier value, so the last one in the input wins.
          Price = input.ReadDouble();
          break;
        }
        case 26: {
          TransactionId = input.ReadString();
          break;
        }
        case 34: {
          legAllocations_.AddEntriesFrom(ref input, _repeated_legAllocations_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
