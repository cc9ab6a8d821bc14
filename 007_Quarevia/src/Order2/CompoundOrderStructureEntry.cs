/*
 * Pairs a chain order id string with a CompoundOrderStructure message as one protobuf message. The
 * id's presence is tracked by a null backing field and the structure's by a null reference. The
 * write, size, hash and merge paths all skip a field that is absent. Parsing reads field 1 as the
 * id and field 2 into the structure, and keeps anything else as unknown fields for the next write.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class CompoundOrderStructureEntry : pb::IMessage<CompoundOrderStructureEntry>, pb::IBufferMessage {
  /// <summary>
  /// Each parse fills a fresh instance created by this factory.
  /// </summary>
  private static readonly pb::MessageParser<CompoundOrderStructureEntry> _parser = new pb::MessageParser<CompoundOrderStructureEntry>(() => new CompoundOrderStructureEntry());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<CompoundOrderStructureEntry> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position 7 in Order2Reflection's message list; it must match this type's place there.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[7]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public CompoundOrderStructureEntry() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// The id string is shared because strings are immutable. The structure is cloned so edits to the
  /// copy don't reach this entry.
  /// </summary>
  public CompoundOrderStructureEntry(CompoundOrderStructureEntry other) : this() {
    chainOrderId_ = other.chainOrderId_;
    compoundOrderStructure_ = other.compoundOrderStructure_ != null ? other.compoundOrderStructure_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public CompoundOrderStructureEntry Clone() {
    return new CompoundOrderStructureEntry(this);
  }

  /// <summary>Field number for the "chain_order_id" field.</summary>
  public const int ChainOrderIdFieldNumber = 1;
  private readonly static string ChainOrderIdDefaultValue = "";

  private string chainOrderId_;
  public string ChainOrderId {
    // Reads as the empty string when unset; HasChainOrderId tells unset from empty.
    get { return chainOrderId_ ?? ChainOrderIdDefaultValue; }
    set {
      // A null value throws ArgumentNullException; ClearChainOrderId is the way to unset.
      chainOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "chain_order_id" field is set</summary>
  public bool HasChainOrderId {
    get { return chainOrderId_ != null; }
  }
  /// <summary>Clears the value of the "chain_order_id" field</summary>
  public void ClearChainOrderId() {
    chainOrderId_ = null;
  }

  /// <summary>Field number for the "compound_order_structure" field.</summary>
  public const int CompoundOrderStructureFieldNumber = 2;
  /// <summary>
  /// A null value means absent; no empty default is supplied on read.
  /// </summary>
  private global::Order2.CompoundOrderStructure compoundOrderStructure_;
  public global::Order2.CompoundOrderStructure CompoundOrderStructure {
    get { return compoundOrderStructure_; }
    set {
      compoundOrderStructure_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as CompoundOrderStructureEntry);
  }

  /// <summary>
  /// The id is compared through its getter, so unset equals empty. The structure uses
  /// object.Equals, where two nulls match but null and an empty structure don't.
  /// </summary>
  public bool Equals(CompoundOrderStructureEntry other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ChainOrderId != other.ChainOrderId) return false;
    if (!object.Equals(CompoundOrderStructure, other.CompoundOrderStructure)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Starts at 1 and XORs in the id and the structure only when present, then any unknown fields.
    if (HasChainOrderId) hash ^= ChainOrderId.GetHashCode();
    if (compoundOrderStructure_ != null) hash ^= CompoundOrderStructure.GetHashCode();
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

  /// <summary>
  /// Tag 10 is field 1 and tag 18 is field 2, both wire type 2. Each tag is followed by a length,
  /// then the UTF-8 bytes or the nested message.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasChainOrderId) {
      output.WriteRawTag(10);
      output.WriteString(ChainOrderId);
    }
    if (compoundOrderStructure_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(CompoundOrderStructure);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Mirrors InternalWriteTo. For ChainOrderId "C7" the field costs 1 tag byte + 1 length byte + 2
  /// bytes = 4.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasChainOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ChainOrderId);
    }
    if (compoundOrderStructure_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CompoundOrderStructure);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// A set id in other replaces ours. A structure in other is merged into ours, with an empty one
  /// created first if needed. Unknown fields are combined, and a null other does nothing.
  /// </summary>
  public void MergeFrom(CompoundOrderStructureEntry other) {
    if (other == null) {
      return;
    }
    if (other.HasChainOrderId) {
      ChainOrderId = other.ChainOrderId;
    }
    if (other.compoundOrderStructure_ != null) {
      if (compoundOrderStructure_ == null) {
        CompoundOrderStructure = new global::Order2.CompoundOrderStructure();
      }
      CompoundOrderStructure.MergeFrom(other.CompoundOrderStructure);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads until ReadTag returns 0. A second tag 10 replaces the id, while a second tag 18 merges
  /// into the existing structure because the instance is reused.
  /// </summary>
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
          ChainOrderId = input.ReadString();
          break;
        }
        case 18: {
          if (compoundOrderStructure_ == null) {
            CompoundOrderStructure = new global::Order2.CompoundOrderStructure();
          }
          input.ReadMessage(CompoundOrderStructure);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
