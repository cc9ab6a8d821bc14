/*
 * Carries an allocation id and a list of order references, and reads and writes them in the
 * protobuf wire format. Parser and MergeFrom(CodedInputStream) lead into InternalMergeFrom, and
 * WriteTo leads into InternalWriteTo. CalculateSize must agree byte for byte with what
 * InternalWriteTo writes. The id's presence is its non-null value, the list has only a length, and
 * unrecognised fields ride along in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AllocationRequest : pb::IMessage<AllocationRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AllocationRequest> _parser = new pb::MessageParser<AllocationRequest>(() => new AllocationRequest());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<AllocationRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[40]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AllocationRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Shares the immutable id string and clones the list and unknown fields, so adding to or
  /// removing from the copy's list leaves the original's list unchanged.
  /// </summary>
  public AllocationRequest(AllocationRequest other) : this() {
    allocationId_ = other.allocationId_;
    allocationOrderRefs_ = other.allocationOrderRefs_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AllocationRequest Clone() {
    return new AllocationRequest(this);
  }

  /// <summary>Field number for the "allocation_id" field.</summary>
  public const int AllocationIdFieldNumber = 1;
  private readonly static string AllocationIdDefaultValue = "";

  private string allocationId_;
  public string AllocationId {
    // Returns "" when unset; HasAllocationId distinguishes that case from an explicit empty
    // string.
    get { return allocationId_ ?? AllocationIdDefaultValue; }
    set {
      allocationId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "allocation_id" field is set</summary>
  public bool HasAllocationId {
    get { return allocationId_ != null; }
  }
  /// <summary>Clears the value of the "allocation_id" field</summary>
  public void ClearAllocationId() {
    allocationId_ = null;
  }

  /// <summary>Field number for the "allocation_order_refs" field.</summary>
  public const int AllocationOrderRefsFieldNumber = 2;
  /// <summary>
  /// Codec for the repeated field, built with tag 18 = (2 &lt;&lt; 3) | 2, so each element is
  /// written as its own length-delimited entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.AllocationOrderRef> _repeated_allocationOrderRefs_codec
      = pb::FieldCodec.ForMessage(18, global::Order2.AllocationOrderRef.Parser);
  /// <summary>
  /// Readonly and created up front, so AllocationOrderRefs is never null and an empty list
  /// serialises to nothing.
  /// </summary>
  private readonly pbc::RepeatedField<global::Order2.AllocationOrderRef> allocationOrderRefs_ = new pbc::RepeatedField<global::Order2.AllocationOrderRef>();
  public pbc::RepeatedField<global::Order2.AllocationOrderRef> AllocationOrderRefs {
    get { return allocationOrderRefs_; }
  }

  public override bool Equals(object other) {
    return Equals(other as AllocationRequest);
  }

  public bool Equals(AllocationRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (AllocationId != other.AllocationId) return false;
    // List equality compares elements in order, so the same references in a different order make
    // the messages unequal.
    if(!allocationOrderRefs_.Equals(other.allocationOrderRefs_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasAllocationId) hash ^= AllocationId.GetHashCode();
    hash ^= allocationOrderRefs_.GetHashCode();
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
    if (HasAllocationId) {
      output.WriteRawTag(10);
      output.WriteString(AllocationId);
    }
    // Writes every element with the codec's tag, in list order; an empty list writes no bytes.
    allocationOrderRefs_.WriteTo(ref output, _repeated_allocationOrderRefs_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasAllocationId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AllocationId);
    }
    // The codec sums, for each element, one tag byte plus its length prefix and encoded size.
    size += allocationOrderRefs_.CalculateSize(_repeated_allocationOrderRefs_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AllocationRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasAllocationId) {
      AllocationId = other.AllocationId;
    }
    // Appends other's references after this one's instead of replacing them, so merging the same
    // message twice duplicates entries.
    allocationOrderRefs_.Add(other.allocationOrderRefs_);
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
          AllocationId = input.ReadString();
          break;
        }
        case 18: {
          // Each occurrence of tag 18 parses one more element and appends it, so entries spread
          // through the stream are collected in order.
          allocationOrderRefs_.AddEntriesFrom(ref input, _repeated_allocationOrderRefs_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
