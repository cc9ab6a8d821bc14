/*
 * Holds one aggregation leg's settings as a protocol buffer message with three optional scalar
 * fields and three optional sub-message fields. Scalar presence is kept in the bits of _hasBits0
 * (1 for reserved1, 2 for uint32_working_threshold, 4 for node_number), while a sub-message counts
 * as present when its reference is non-null. Parsing, merging, copying, equality, hashing, sizing
 * and writing all read presence the same way, so a field only reaches the wire or the hash when
 * set. Unrecognised fields go to the unknown-field set and are written after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AggregationLegDescription : pb::IMessage<AggregationLegDescription>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AggregationLegDescription> _parser = new pb::MessageParser<AggregationLegDescription>(() => new AggregationLegDescription());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the scalar fields; a backing field keeps its last value after a clear, but
  /// its getter ignores it once the bit is off.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<AggregationLegDescription> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position 13 in the Strategy2 file descriptor's message list; it must match the order
    // registered there.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[13]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AggregationLegDescription() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AggregationLegDescription(AggregationLegDescription other) : this() {
    // Copies the presence bits along with the raw backing values, so a cleared field stays cleared
    // in the copy even when its old value is carried over.
    _hasBits0 = other._hasBits0;
    nodeNumber_ = other.nodeNumber_;
    uint32WorkingThreshold_ = other.uint32WorkingThreshold_;
    // Calls each non-null sub-message's Clone instead of copying the reference; a null sub-message
    // stays null.
    workingThreshold_ = other.workingThreshold_ != null ? other.workingThreshold_.Clone() : null;
    marketTakingParameters_ = other.marketTakingParameters_ != null ? other.marketTakingParameters_.Clone() : null;
    marketMakingParameters_ = other.marketMakingParameters_ != null ? other.marketMakingParameters_.Clone() : null;
    reserved1_ = other.reserved1_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AggregationLegDescription Clone() {
    return new AggregationLegDescription(this);
  }

  /// <summary>Field number for the "node_number" field.</summary>
  public const int NodeNumberFieldNumber = 6;
  private readonly static int NodeNumberDefaultValue = 0;

  private int nodeNumber_;
  public int NodeNumber {
    // Returns 0 whenever bit 4 is clear, so an unset field and one set to 0 read the same;
    // HasNodeNumber tells them apart.
    get { if ((_hasBits0 & 4) != 0) { return nodeNumber_; } else { return NodeNumberDefaultValue; } }
    set {
      // Setting any value, including 0, marks the field present so that it is written out.
      _hasBits0 |= 4;
      nodeNumber_ = value;
    }
  }
  /// <summary>Gets whether the "node_number" field is set</summary>
  public bool HasNodeNumber {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "node_number" field</summary>
  public void ClearNodeNumber() {
    // Only the bit is cleared and nodeNumber_ keeps its old value unused; e.g. after NodeNumber =
    // 5 then ClearNodeNumber(), NodeNumber reads 0 and HasNodeNumber is false.
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "uint32_working_threshold" field.</summary>
  public const int Uint32WorkingThresholdFieldNumber = 2;
  private readonly static uint Uint32WorkingThresholdDefaultValue = 0;

  private uint uint32WorkingThreshold_;
  /// <summary>
  /// Marked obsolete yet still parsed, merged, compared and written under tag 16, independently of
  /// WorkingThreshold.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public uint Uint32WorkingThreshold {
    // Bit 2 gates this value in the same way bit 4 gates NodeNumber.
    get { if ((_hasBits0 & 2) != 0) { return uint32WorkingThreshold_; } else { return Uint32WorkingThresholdDefaultValue; } }
    set {
      _hasBits0 |= 2;
      uint32WorkingThreshold_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_working_threshold" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32WorkingThreshold {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "uint32_working_threshold" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32WorkingThreshold() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "working_threshold" field.</summary>
  public const int WorkingThresholdFieldNumber = 5;
  /// <summary>
  /// Presence of this sub-message is the reference itself: null means absent.
  /// </summary>
  private global::Quarevia.Decimal workingThreshold_;
  public global::Quarevia.Decimal WorkingThreshold {
    get { return workingThreshold_; }
    set {
      // There is no null check, unlike string fields, so assigning null removes the field and
      // assigning an instance stores that same reference.
      workingThreshold_ = value;
    }
  }

  /// <summary>Field number for the "market_taking_parameters" field.</summary>
  public const int MarketTakingParametersFieldNumber = 3;
  private global::Strategy2.MarketTakingParameters marketTakingParameters_;
  public global::Strategy2.MarketTakingParameters MarketTakingParameters {
    get { return marketTakingParameters_; }
    set {
      marketTakingParameters_ = value;
    }
  }

  /// <summary>Field number for the "market_making_parameters" field.</summary>
  public const int MarketMakingParametersFieldNumber = 4;
  private global::Strategy2.MarketMakingParameters marketMakingParameters_;
  public global::Strategy2.MarketMakingParameters MarketMakingParameters {
    get { return marketMakingParameters_; }
    set {
      marketMakingParameters_ = value;
    }
  }

  /// <summary>Field number for the "reserved1" field.</summary>
  public const int Reserved1FieldNumber = 1;
  private readonly static uint Reserved1DefaultValue = 0;

  private uint reserved1_;
  public uint Reserved1 {
    // Bit 1 tracks presence; as field number 1, reserved1 is the first field written.
    get { if ((_hasBits0 & 1) != 0) { return reserved1_; } else { return Reserved1DefaultValue; } }
    set {
      _hasBits0 |= 1;
      reserved1_ = value;
    }
  }
  /// <summary>Gets whether the "reserved1" field is set</summary>
  public bool HasReserved1 {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "reserved1" field</summary>
  public void ClearReserved1() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as AggregationLegDescription);
  }

  public bool Equals(AggregationLegDescription other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Scalars are compared through their getters, so an unset field matches one explicitly set to
    // its default of 0.
    if (NodeNumber != other.NodeNumber) return false;
    if (Uint32WorkingThreshold != other.Uint32WorkingThreshold) return false;
    // object.Equals handles null on either side and otherwise uses the sub-message's own equality.
    if (!object.Equals(WorkingThreshold, other.WorkingThreshold)) return false;
    if (!object.Equals(MarketTakingParameters, other.MarketTakingParameters)) return false;
    if (!object.Equals(MarketMakingParameters, other.MarketMakingParameters)) return false;
    if (Reserved1 != other.Reserved1) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields mix into the hash, each by XOR over a starting value of 1.
    if (HasNodeNumber) hash ^= NodeNumber.GetHashCode();
    if (HasUint32WorkingThreshold) hash ^= Uint32WorkingThreshold.GetHashCode();
    if (workingThreshold_ != null) hash ^= WorkingThreshold.GetHashCode();
    if (marketTakingParameters_ != null) hash ^= MarketTakingParameters.GetHashCode();
    if (marketMakingParameters_ != null) hash ^= MarketMakingParameters.GetHashCode();
    if (HasReserved1) hash ^= Reserved1.GetHashCode();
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
    // Fields are written in ascending field-number order, 1 through 6, and each tag is the field
    // number shifted left three bits plus the wire type.
    if (HasReserved1) {
      // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0.
      output.WriteRawTag(8);
      output.WriteUInt32(Reserved1);
    }
    if (HasUint32WorkingThreshold) {
      output.WriteRawTag(16);
      output.WriteUInt32(Uint32WorkingThreshold);
    }
    if (marketTakingParameters_ != null) {
      // Tag 26 is field 3 with wire type 2 (length-delimited): (3 << 3) | 2; WriteMessage puts the
      // nested message's length before its bytes.
      output.WriteRawTag(26);
      output.WriteMessage(MarketTakingParameters);
    }
    if (marketMakingParameters_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(MarketMakingParameters);
    }
    if (workingThreshold_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(WorkingThreshold);
    }
    if (HasNodeNumber) {
      // Tag 48 is field 6 as a varint; WriteSInt32 zig-zag encodes it so small negatives stay
      // short, e.g. -3 becomes 5 and takes one byte.
      output.WriteRawTag(48);
      output.WriteSInt32(NodeNumber);
    }
    if (_unknownFields != null) {
      // Unknown fields are written last, after all known fields.
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// The result must equal the byte count InternalWriteTo emits; the terms come in a different
  /// order from the writes, but the total is the same.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasNodeNumber) {
      // Each tag fits in one byte because every field number is below 16; e.g. NodeNumber = -3
      // costs 1 + 1 = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(NodeNumber);
    }
    if (HasUint32WorkingThreshold) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32WorkingThreshold);
    }
    if (workingThreshold_ != null) {
      // ComputeMessageSize counts the length prefix as well as the nested message's own size.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(WorkingThreshold);
    }
    if (marketTakingParameters_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(MarketTakingParameters);
    }
    if (marketMakingParameters_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(MarketMakingParameters);
    }
    if (HasReserved1) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Reserved1);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AggregationLegDescription other) {
    if (other == null) {
      return;
    }
    // A scalar from other overwrites this one only when set there; unset ones leave this
    // instance's values and presence bits unchanged.
    if (other.HasNodeNumber) {
      NodeNumber = other.NodeNumber;
    }
    if (other.HasUint32WorkingThreshold) {
      Uint32WorkingThreshold = other.Uint32WorkingThreshold;
    }
    if (other.workingThreshold_ != null) {
      // An absent sub-message is first created empty so the nested merge has a target; a present
      // one is merged into field by field rather than replaced.
      if (workingThreshold_ == null) {
        WorkingThreshold = new global::Quarevia.Decimal();
      }
      WorkingThreshold.MergeFrom(other.WorkingThreshold);
    }
    if (other.marketTakingParameters_ != null) {
      if (marketTakingParameters_ == null) {
        MarketTakingParameters = new global::Strategy2.MarketTakingParameters();
      }
      MarketTakingParameters.MergeFrom(other.MarketTakingParameters);
    }
    if (other.marketMakingParameters_ != null) {
      if (marketMakingParameters_ == null) {
        MarketMakingParameters = new global::Strategy2.MarketMakingParameters();
      }
      MarketMakingParameters.MergeFrom(other.MarketMakingParameters);
    }
    if (other.HasReserved1) {
      Reserved1 = other.Reserved1;
    }
    // The unknown fields of both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Loops until ReadTag returns 0 at the end of this message's input.
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group; returning hands control back to whoever is reading the enclosing
    // group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags, including a known field number with an unexpected wire type, are
          // kept as unknown fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // If a scalar tag appears more than once, each read overwrites the previous value, so
          // the last one wins.
          Reserved1 = input.ReadUInt32();
          break;
        }
        case 16: {
          Uint32WorkingThreshold = input.ReadUInt32();
          break;
        }
        case 26: {
          // A repeated sub-message tag merges into the instance already read instead of replacing
          // it.
          if (marketTakingParameters_ == null) {
            MarketTakingParameters = new global::Strategy2.MarketTakingParameters();
          }
          input.ReadMessage(MarketTakingParameters);
          break;
        }
        case 34: {
          if (marketMakingParameters_ == null) {
            MarketMakingParameters = new global::Strategy2.MarketMakingParameters();
          }
          input.ReadMessage(MarketMakingParameters);
          break;
        }
        case 42: {
          if (workingThreshold_ == null) {
            WorkingThreshold = new global::Quarevia.Decimal();
          }
          input.ReadMessage(WorkingThreshold);
          break;
        }
        case 48: {
          // ReadSInt32 reverses the zig-zag encoding that WriteSInt32 applies.
          NodeNumber = input.ReadSInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
