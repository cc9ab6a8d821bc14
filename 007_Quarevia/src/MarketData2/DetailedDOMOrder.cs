/*
 * Holds one depth-of-market order record as a protobuf message with seven optional fields and
 * converts it to and from the protobuf wire format. Presence of the scalar fields is tracked by
 * bits in _hasBits0, the string by a null check and the Decimal Volume by a null reference. Every
 * getter except Volume's falls back to a default when its field is absent. InternalWriteTo and
 * CalculateSize walk the same presence checks in the same order, so the size they report matches
 * the bytes written. InternalMergeFrom reads tags until the input ends, assigning known fields
 * through their setters and keeping any other tag in _unknownFields so it is written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class DetailedDOMOrder : pb::IMessage<DetailedDOMOrder>, pb::IBufferMessage {
  /// <summary>
  /// The parser builds each message through the parameterless constructor, so parsing starts from
  /// an instance with no fields set.
  /// </summary>
  private static readonly pb::MessageParser<DetailedDOMOrder> _parser = new pb::MessageParser<DetailedDOMOrder>(() => new DetailedDOMOrder());
  /// <summary>
  /// Fields read with tags this type does not handle; null until the first such field arrives, and
  /// written back after the known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 Operation, 2 OrderIndex, 4 ScaledVolume, 8 Implied, 16 ContributorId. A
  /// cleared bit makes the getter return the default even though the backing field keeps its old
  /// value.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<DetailedDOMOrder> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Picks this message's descriptor by its position in the MarketData2Reflection file
    // descriptor's message list.
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[11]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public DetailedDOMOrder() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Presence bits and scalars are copied by value, and the string reference is shared because
  /// strings are immutable. Volume and unknown fields are cloned, so later changes to the copy
  /// don't reach the source.
  /// </summary>
  public DetailedDOMOrder(DetailedDOMOrder other) : this() {
    _hasBits0 = other._hasBits0;
    detailedDomOrderId_ = other.detailedDomOrderId_;
    operation_ = other.operation_;
    orderIndex_ = other.orderIndex_;
    scaledVolume_ = other.scaledVolume_;
    volume_ = other.volume_ != null ? other.volume_.Clone() : null;
    implied_ = other.implied_;
    contributorId_ = other.contributorId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public DetailedDOMOrder Clone() {
    return new DetailedDOMOrder(this);
  }

  /// <summary>Field number for the "detailed_dom_order_id" field.</summary>
  public const int DetailedDomOrderIdFieldNumber = 1;
  private readonly static string DetailedDomOrderIdDefaultValue = "";

  private string detailedDomOrderId_;
  public string DetailedDomOrderId {
    get { return detailedDomOrderId_ ?? DetailedDomOrderIdDefaultValue; }
    set {
      // Null is rejected with ArgumentNullException, so ClearDetailedDomOrderId is the way to mark
      // the field absent; an empty string counts as present and is written.
      detailedDomOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "detailed_dom_order_id" field is set</summary>
  public bool HasDetailedDomOrderId {
    get { return detailedDomOrderId_ != null; }
  }
  /// <summary>Clears the value of the "detailed_dom_order_id" field</summary>
  public void ClearDetailedDomOrderId() {
    detailedDomOrderId_ = null;
  }

  /// <summary>Field number for the "operation" field.</summary>
  public const int OperationFieldNumber = 2;
  private readonly static uint OperationDefaultValue = 0;

  private uint operation_;
  public uint Operation {
    get { if ((_hasBits0 & 1) != 0) { return operation_; } else { return OperationDefaultValue; } }
    set {
      _hasBits0 |= 1;
      operation_ = value;
    }
  }
  /// <summary>Gets whether the "operation" field is set</summary>
  public bool HasOperation {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "operation" field</summary>
  public void ClearOperation() {
    // Only the presence bit is reset and operation_ keeps its value, which stays hidden because
    // the getter, Equals and the writer all read through the bit.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "order_index" field.</summary>
  public const int OrderIndexFieldNumber = 3;
  private readonly static uint OrderIndexDefaultValue = 0;

  private uint orderIndex_;
  public uint OrderIndex {
    get { if ((_hasBits0 & 2) != 0) { return orderIndex_; } else { return OrderIndexDefaultValue; } }
    set {
      _hasBits0 |= 2;
      orderIndex_ = value;
    }
  }
  /// <summary>Gets whether the "order_index" field is set</summary>
  public bool HasOrderIndex {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "order_index" field</summary>
  public void ClearOrderIndex() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "scaled_volume" field.</summary>
  public const int ScaledVolumeFieldNumber = 5;
  private readonly static ulong ScaledVolumeDefaultValue = 0UL;

  private ulong scaledVolume_;
  [global::System.ObsoleteAttribute]
  public ulong ScaledVolume {
    get { if ((_hasBits0 & 4) != 0) { return scaledVolume_; } else { return ScaledVolumeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      scaledVolume_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_volume" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledVolume {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "scaled_volume" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledVolume() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "volume" field.</summary>
  public const int VolumeFieldNumber = 7;
  /// <summary>
  /// Volume has no presence bit: null means absent, and the setter accepts null, so assigning null
  /// clears the field.
  /// </summary>
  private global::Quarevia.Decimal volume_;
  public global::Quarevia.Decimal Volume {
    get { return volume_; }
    set {
      volume_ = value;
    }
  }

  /// <summary>Field number for the "implied" field.</summary>
  public const int ImpliedFieldNumber = 8;
  private readonly static bool ImpliedDefaultValue = false;

  private bool implied_;
  public bool Implied {
    get { if ((_hasBits0 & 8) != 0) { return implied_; } else { return ImpliedDefaultValue; } }
    set {
      _hasBits0 |= 8;
      implied_ = value;
    }
  }
  /// <summary>Gets whether the "implied" field is set</summary>
  public bool HasImplied {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "implied" field</summary>
  public void ClearImplied() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "contributor_id" field.</summary>
  public const int ContributorIdFieldNumber = 9;
  private readonly static int ContributorIdDefaultValue = 0;

  private int contributorId_;
  public int ContributorId {
    get { if ((_hasBits0 & 16) != 0) { return contributorId_; } else { return ContributorIdDefaultValue; } }
    set {
      _hasBits0 |= 16;
      contributorId_ = value;
    }
  }
  /// <summary>Gets whether the "contributor_id" field is set</summary>
  public bool HasContributorId {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "contributor_id" field</summary>
  public void ClearContributorId() {
    _hasBits0 &= ~16;
  }

  public override bool Equals(object other) {
    // The as cast makes any object that isn't a DetailedDOMOrder, including null, compare unequal.
    return Equals(other as DetailedDOMOrder);
  }

  public bool Equals(DetailedDOMOrder other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparison goes through the getters, so an unset field and one set to its default count as
    // equal here: Operation absent and Operation = 0 both read 0.
    if (DetailedDomOrderId != other.DetailedDomOrderId) return false;
    if (Operation != other.Operation) return false;
    if (OrderIndex != other.OrderIndex) return false;
    if (ScaledVolume != other.ScaledVolume) return false;
    // object.Equals handles a null Volume on either side and otherwise defers to
    // Quarevia.Decimal's own Equals.
    if (!object.Equals(Volume, other.Volume)) return false;
    if (Implied != other.Implied) return false;
    if (ContributorId != other.ContributorId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields feed the hash, each XORed into the starting value 1.
    if (HasDetailedDomOrderId) hash ^= DetailedDomOrderId.GetHashCode();
    if (HasOperation) hash ^= Operation.GetHashCode();
    if (HasOrderIndex) hash ^= OrderIndex.GetHashCode();
    if (HasScaledVolume) hash ^= ScaledVolume.GetHashCode();
    if (volume_ != null) hash ^= Volume.GetHashCode();
    if (HasImplied) hash ^= Implied.GetHashCode();
    if (HasContributorId) hash ^= ContributorId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // Diagnostic JSON form; the DebuggerDisplay attribute on the class shows this text in the
    // debugger.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasDetailedDomOrderId) {
      // A raw tag is the field number shifted left three bits plus the wire type: 10 = (1<<3)|2
      // for the length-delimited string, 16 and 24 are fields 2 and 3 as varints, 40 is field 5,
      // 58 is field 7 length-delimited, 64 is field 8 and 72 is field 9.
      output.WriteRawTag(10);
      output.WriteString(DetailedDomOrderId);
    }
    if (HasOperation) {
      output.WriteRawTag(16);
      output.WriteUInt32(Operation);
    }
    if (HasOrderIndex) {
      output.WriteRawTag(24);
      output.WriteUInt32(OrderIndex);
    }
    if (HasScaledVolume) {
      output.WriteRawTag(40);
      output.WriteUInt64(ScaledVolume);
    }
    if (volume_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(Volume);
    }
    if (HasImplied) {
      output.WriteRawTag(64);
      output.WriteBool(Implied);
    }
    if (HasContributorId) {
      output.WriteRawTag(72);
      // ZigZag encoding keeps small negative numbers short: -2 becomes 3 and takes one byte, where
      // a plain int32 varint of -2 would take ten.
      output.WriteSInt32(ContributorId);
    }
    // Unknown fields are written after all known ones, so bytes this type didn't recognise survive
    // a read-then-write round trip.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasDetailedDomOrderId) {
      // Each term is one tag byte, since field numbers up to 15 fit in one, plus the value's
      // encoded length. This sum has to stay in step with InternalWriteTo so that length prefixes
      // computed from it match the bytes written.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DetailedDomOrderId);
    }
    if (HasOperation) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Operation);
    }
    if (HasOrderIndex) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OrderIndex);
    }
    if (HasScaledVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ScaledVolume);
    }
    if (volume_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Volume);
    }
    if (HasImplied) {
      // A bool is always a one-byte varint, so Implied costs exactly two bytes.
      size += 1 + 1;
    }
    if (HasContributorId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(ContributorId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(DetailedDOMOrder other) {
    if (other == null) {
      return;
    }
    // Only fields present in other are copied, overwriting this message's values; fields absent in
    // other leave this message unchanged.
    if (other.HasDetailedDomOrderId) {
      DetailedDomOrderId = other.DetailedDomOrderId;
    }
    if (other.HasOperation) {
      Operation = other.Operation;
    }
    if (other.HasOrderIndex) {
      OrderIndex = other.OrderIndex;
    }
    if (other.HasScaledVolume) {
      ScaledVolume = other.ScaledVolume;
    }
    if (other.volume_ != null) {
      // Volume is merged field by field into the existing Decimal rather than replaced, with an
      // empty one created first if this message has none.
      if (volume_ == null) {
        Volume = new global::Quarevia.Decimal();
      }
      Volume.MergeFrom(other.Volume);
    }
    if (other.HasImplied) {
      Implied = other.Implied;
    }
    if (other.HasContributorId) {
      ContributorId = other.ContributorId;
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
    // Wire type 4 marks the end of a group, so returning hands control back to whoever is reading
    // the enclosing group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not matched below, including a known field number sent with a different wire
          // type, is stored in _unknownFields instead of failing.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          DetailedDomOrderId = input.ReadString();
          break;
        }
        case 16: {
          Operation = input.ReadUInt32();
          break;
        }
        case 24: {
          OrderIndex = input.ReadUInt32();
          break;
        }
        case 40: {
          ScaledVolume = input.ReadUInt64();
          break;
        }
        case 58: {
          // A repeated Volume tag merges into the Decimal already read instead of replacing it,
          // whereas repeated scalar tags overwrite, so the last value wins.
          if (volume_ == null) {
            Volume = new global::Quarevia.Decimal();
          }
          input.ReadMessage(Volume);
          break;
        }
        case 64: {
          Implied = input.ReadBool();
          break;
        }
        case 72: {
          ContributorId = input.ReadSInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the DetailedDOMOrder message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Named operation codes; the Operation property above is a plain uint and isn't converted to
    /// this enum anywhere in this class.
    /// </summary>
    public enum Operation {
      [pbr::OriginalName("OPERATION_INSERT")] Insert = 0,
      [pbr::OriginalName("OPERATION_REMOVE")] Remove = 1,
      [pbr::OriginalName("OPERATION_MODIFY")] Modify = 2,
      [pbr::OriginalName("OPERATION_MOVE_FROM_PRICE")] MoveFromPrice = 3,
      [pbr::OriginalName("OPERATION_MOVE_TO_PRICE")] MoveToPrice = 4,
    }

  }
  #endregion

}

}

#endregion Designer generated code
