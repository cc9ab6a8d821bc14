/*
 * Holds a protobuf message with an allocation percentage and two uint32 settings, working timeout
 * and order type, and converts it to and from the protobuf wire format. All three fields record
 * presence in bits of _hasBits0, so an unset field reads as 0 and is left out of writing, sizing
 * and hashing. Parsing goes through Parser or MergeFrom(CodedInputStream) into InternalMergeFrom.
 * Writing goes through WriteTo into InternalWriteTo, and CalculateSize returns the byte length of
 * that same output. Unrecognised tags are kept in _unknownFields and written back after the known
 * fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class MarketTakingParameters : pb::IMessage<MarketTakingParameters>, pb::IBufferMessage {
  private static readonly pb::MessageParser<MarketTakingParameters> _parser = new pb::MessageParser<MarketTakingParameters>(() => new MarketTakingParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 AllocationPercent, 2 WorkingTimeout, 4 OrderType.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<MarketTakingParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[22]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public MarketTakingParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// All fields are value types, so copying the bits and backing values is enough; only the unknown
  /// field set needs cloning.
  /// </summary>
  public MarketTakingParameters(MarketTakingParameters other) : this() {
    _hasBits0 = other._hasBits0;
    allocationPercent_ = other.allocationPercent_;
    workingTimeout_ = other.workingTimeout_;
    orderType_ = other.orderType_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public MarketTakingParameters Clone() {
    return new MarketTakingParameters(this);
  }

  /// <summary>Field number for the "allocation_percent" field.</summary>
  public const int AllocationPercentFieldNumber = 1;
  private readonly static double AllocationPercentDefaultValue = 0D;

  private double allocationPercent_;
  public double AllocationPercent {
    get { if ((_hasBits0 & 1) != 0) { return allocationPercent_; } else { return AllocationPercentDefaultValue; } }
    set {
      _hasBits0 |= 1;
      allocationPercent_ = value;
    }
  }
  /// <summary>Gets whether the "allocation_percent" field is set</summary>
  public bool HasAllocationPercent {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "allocation_percent" field</summary>
  public void ClearAllocationPercent() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "working_timeout" field.</summary>
  public const int WorkingTimeoutFieldNumber = 2;
  private readonly static uint WorkingTimeoutDefaultValue = 0;

  private uint workingTimeout_;
  public uint WorkingTimeout {
    // Returns 0 while unset; use HasWorkingTimeout to tell that apart from an explicit 0.
    get { if ((_hasBits0 & 2) != 0) { return workingTimeout_; } else { return WorkingTimeoutDefaultValue; } }
    set {
      _hasBits0 |= 2;
      workingTimeout_ = value;
    }
  }
  /// <summary>Gets whether the "working_timeout" field is set</summary>
  public bool HasWorkingTimeout {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "working_timeout" field</summary>
  public void ClearWorkingTimeout() {
    // Clears only the presence bit; the stored value stays but the getter no longer returns it.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "order_type" field.</summary>
  public const int OrderTypeFieldNumber = 3;
  private readonly static uint OrderTypeDefaultValue = 0;

  private uint orderType_;
  /// <summary>
  /// Stored as a plain uint. Nothing here converts it to MarketTakingLimitOrderType or checks it
  /// against that enum, so any value passes through, including 0 while unset.
  /// </summary>
  public uint OrderType {
    get { if ((_hasBits0 & 4) != 0) { return orderType_; } else { return OrderTypeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      orderType_ = value;
    }
  }
  /// <summary>Gets whether the "order_type" field is set</summary>
  public bool HasOrderType {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "order_type" field</summary>
  public void ClearOrderType() {
    _hasBits0 &= ~4;
  }

  public override bool Equals(object other) {
    return Equals(other as MarketTakingParameters);
  }

  public bool Equals(MarketTakingParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Bitwise double comparison: equal NaN bit patterns match, while 0.0 and -0.0 differ. Reading
    // through the getters makes an unset field compare equal to an explicit 0.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AllocationPercent, other.AllocationPercent)) return false;
    if (WorkingTimeout != other.WorkingTimeout) return false;
    if (OrderType != other.OrderType) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in only the fields that are present.
    int hash = 1;
    if (HasAllocationPercent) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AllocationPercent);
    if (HasWorkingTimeout) hash ^= WorkingTimeout.GetHashCode();
    if (HasOrderType) hash ^= OrderType.GetHashCode();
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
  /// Tags 9, 16 and 24 are (field &lt;&lt; 3) | wire type: field 1 as fixed 64-bit, and fields 2
  /// and 3 as varints.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasAllocationPercent) {
      output.WriteRawTag(9);
      output.WriteDouble(AllocationPercent);
    }
    if (HasWorkingTimeout) {
      output.WriteRawTag(16);
      output.WriteUInt32(WorkingTimeout);
    }
    if (HasOrderType) {
      output.WriteRawTag(24);
      output.WriteUInt32(OrderType);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must agree with InternalWriteTo. Each present field takes one tag byte, plus eight bytes for
  /// the double or a 1 to 5 byte varint for each uint; for example, a timeout of 200 takes 2 bytes.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasAllocationPercent) {
      size += 1 + 8;
    }
    if (HasWorkingTimeout) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WorkingTimeout);
    }
    if (HasOrderType) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OrderType);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies only the fields set in other and leaves the rest as they are; a null other does
  /// nothing.
  /// </summary>
  public void MergeFrom(MarketTakingParameters other) {
    if (other == null) {
      return;
    }
    if (other.HasAllocationPercent) {
      AllocationPercent = other.AllocationPercent;
    }
    if (other.HasWorkingTimeout) {
      WorkingTimeout = other.WorkingTimeout;
    }
    if (other.HasOrderType) {
      OrderType = other.OrderType;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group, so parsing stops here and returns to the caller.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unlisted tags, including a known field with an unexpected wire type, are kept as
          // unknown fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 9: {
          AllocationPercent = input.ReadDouble();
          break;
        }
        case 16: {
          WorkingTimeout = input.ReadUInt32();
          break;
        }
        case 24: {
          OrderType = input.ReadUInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the MarketTakingParameters message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Names the values 1 and 2. The enum has no member for 0, which is the value OrderType reads
    /// as while unset.
    /// </summary>
    public enum MarketTakingLimitOrderType {
      [pbr::OriginalName("MARKET_TAKING_LIMIT_ORDER_TYPE_LMT")] Lmt = 1,
      [pbr::OriginalName("MARKET_TAKING_LIMIT_ORDER_TYPE_MKT")] Mkt = 2,
    }

  }
  #endregion

}

}

#endregion Designer generated code
