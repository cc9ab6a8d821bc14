/*
 * Holds the three optional inputs of a volume profile query (a contract id, a start time and an
 * end time) and converts them to and from the protobuf binary wire format. Each field's presence
 * is one bit of _hasBits0. The accessors, GetHashCode, the writer, the size calculator and
 * MergeFrom all test that bit to decide whether a field counts as set. Parsing goes from MergeFrom
 * or Parser into InternalMergeFrom, and writing goes from WriteTo into InternalWriteTo.
 * CalculateSize gives the byte count that InternalWriteTo will produce.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class VolumeProfileParameters : pb::IMessage<VolumeProfileParameters>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds a fresh instance for each parse, so parsed messages never
  /// share state.
  /// </summary>
  private static readonly pb::MessageParser<VolumeProfileParameters> _parser = new pb::MessageParser<VolumeProfileParameters>(() => new VolumeProfileParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits are 1 for contract_id, 2 for start_utc_time and 4 for end_utc_time. A setter
  /// turns its bit on, and a Clear method turns it off without resetting the stored value.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<VolumeProfileParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Looks up the descriptor by position in the Historical2Reflection file descriptor's message
    // list, so this index must stay in step with that list.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[23]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public VolumeProfileParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits and all three values. Unknown fields are cloned, so changes to the
  /// copy do not reach the original.
  /// </summary>
  public VolumeProfileParameters(VolumeProfileParameters other) : this() {
    _hasBits0 = other._hasBits0;
    contractId_ = other.contractId_;
    startUtcTime_ = other.startUtcTime_;
    endUtcTime_ = other.endUtcTime_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public VolumeProfileParameters Clone() {
    return new VolumeProfileParameters(this);
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 1;
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  public uint ContractId {
    // The bit decides, not the stored value. After ClearContractId this reads 0 even though
    // contractId_ still holds the old number.
    get { if ((_hasBits0 & 1) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      contractId_ = value;
    }
  }
  /// <summary>Gets whether the "contract_id" field is set</summary>
  public bool HasContractId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "contract_id" field</summary>
  public void ClearContractId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "start_utc_time" field.</summary>
  public const int StartUtcTimeFieldNumber = 2;
  private readonly static long StartUtcTimeDefaultValue = 0L;

  private long startUtcTime_;
  public long StartUtcTime {
    get { if ((_hasBits0 & 2) != 0) { return startUtcTime_; } else { return StartUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      startUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "start_utc_time" field is set</summary>
  public bool HasStartUtcTime {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "start_utc_time" field</summary>
  public void ClearStartUtcTime() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "end_utc_time" field.</summary>
  public const int EndUtcTimeFieldNumber = 3;
  private readonly static long EndUtcTimeDefaultValue = 0L;

  private long endUtcTime_;
  public long EndUtcTime {
    get { if ((_hasBits0 & 4) != 0) { return endUtcTime_; } else { return EndUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      endUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "end_utc_time" field is set</summary>
  public bool HasEndUtcTime {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "end_utc_time" field</summary>
  public void ClearEndUtcTime() {
    _hasBits0 &= ~4;
  }

  public override bool Equals(object other) {
    return Equals(other as VolumeProfileParameters);
  }

  public bool Equals(VolumeProfileParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an unset field and a field explicitly set to 0 compare
    // equal.
    if (ContractId != other.ContractId) return false;
    if (StartUtcTime != other.StartUtcTime) return false;
    if (EndUtcTime != other.EndUtcTime) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // XORs each set field into a seed of 1. A set value of 0 hashes to 0 and leaves the hash
    // unchanged, which keeps the hash in line with Equals treating it like an unset field.
    if (HasContractId) hash ^= ContractId.GetHashCode();
    if (HasStartUtcTime) hash ^= StartUtcTime.GetHashCode();
    if (HasEndUtcTime) hash ^= EndUtcTime.GetHashCode();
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
    if (HasContractId) {
      // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0. Fields are written only when
      // their bit is set, in field-number order.
      output.WriteRawTag(8);
      output.WriteUInt32(ContractId);
    }
    if (HasStartUtcTime) {
      output.WriteRawTag(16);
      // SInt64 uses zigzag encoding, so a negative time such as -1 maps to 1 and takes one byte
      // instead of the ten a plain Int64 varint would need.
      output.WriteSInt64(StartUtcTime);
    }
    if (HasEndUtcTime) {
      output.WriteRawTag(24);
      output.WriteSInt64(EndUtcTime);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasContractId) {
      // One tag byte plus the varint length. For example, a ContractId of 300 needs two varint
      // bytes, giving 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    if (HasStartUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(StartUtcTime);
    }
    if (HasEndUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(EndUtcTime);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(VolumeProfileParameters other) {
    if (other == null) {
      return;
    }
    // Only fields set on other overwrite this instance. Fields that other leaves unset keep their
    // current values here.
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    if (other.HasStartUtcTime) {
      StartUtcTime = other.StartUtcTime;
    }
    if (other.HasEndUtcTime) {
      EndUtcTime = other.EndUtcTime;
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
          // Any tag not matched below is kept in _unknownFields and written back out by
          // InternalWriteTo. This includes a known field number arriving with a different wire
          // type, such as 9 for field 1.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          ContractId = input.ReadUInt32();
          break;
        }
        case 16: {
          // Tag 16 is field 2 as a varint. The value is zigzag-decoded to match the SInt64 writer.
          StartUtcTime = input.ReadSInt64();
          break;
        }
        case 24: {
          EndUtcTime = input.ReadSInt64();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
