/*
 * Carries an exchange id and an instrument group type code, both optional scalars with presence
 * kept in bits 1 and 2 of _hasBits0, and converts them to and from the protobuf wire format.
 * Setters turn the bits on and the Clear methods turn them off. Getters, GetHashCode,
 * CalculateSize and InternalWriteTo consult those bits, so a field set to 0 is still written while
 * an unset one is skipped. InternalMergeFrom goes through the setters, so every field read from
 * the wire is marked present, and unknown tags are kept for round-tripping.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ExchangeSecuritiesRequest : pb::IMessage<ExchangeSecuritiesRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ExchangeSecuritiesRequest> _parser = new pb::MessageParser<ExchangeSecuritiesRequest>(() => new ExchangeSecuritiesRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks ExchangeId as set, bit 2 InstrumentGroupType.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ExchangeSecuritiesRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position of this message in the Metadata2Reflection descriptor list; it must match the
    // declared order there.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[28]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ExchangeSecuritiesRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ExchangeSecuritiesRequest(ExchangeSecuritiesRequest other) : this() {
    // Copying the bits keeps presence identical; without it every field of the copy would read as
    // unset.
    _hasBits0 = other._hasBits0;
    exchangeId_ = other.exchangeId_;
    instrumentGroupType_ = other.instrumentGroupType_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ExchangeSecuritiesRequest Clone() {
    return new ExchangeSecuritiesRequest(this);
  }

  /// <summary>Field number for the "exchange_id" field.</summary>
  public const int ExchangeIdFieldNumber = 1;
  private readonly static int ExchangeIdDefaultValue = 0;

  private int exchangeId_;
  public int ExchangeId {
    // While bit 1 is clear the getter returns 0 regardless of what exchangeId_ holds.
    get { if ((_hasBits0 & 1) != 0) { return exchangeId_; } else { return ExchangeIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      exchangeId_ = value;
    }
  }
  /// <summary>Gets whether the "exchange_id" field is set</summary>
  public bool HasExchangeId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "exchange_id" field</summary>
  public void ClearExchangeId() {
    // Only the bit is cleared; the old value stays in exchangeId_, unseen until the next
    // assignment.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "instrument_group_type" field.</summary>
  public const int InstrumentGroupTypeFieldNumber = 2;
  private readonly static uint InstrumentGroupTypeDefaultValue = 0;

  private uint instrumentGroupType_;
  public uint InstrumentGroupType {
    // Raw unsigned code, passed through with no range check.
    get { if ((_hasBits0 & 2) != 0) { return instrumentGroupType_; } else { return InstrumentGroupTypeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      instrumentGroupType_ = value;
    }
  }
  /// <summary>Gets whether the "instrument_group_type" field is set</summary>
  public bool HasInstrumentGroupType {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "instrument_group_type" field</summary>
  public void ClearInstrumentGroupType() {
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as ExchangeSecuritiesRequest);
  }

  public bool Equals(ExchangeSecuritiesRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an unset field equals one explicitly set to 0.
    if (ExchangeId != other.ExchangeId) return false;
    if (InstrumentGroupType != other.InstrumentGroupType) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasExchangeId) hash ^= ExchangeId.GetHashCode();
    if (HasInstrumentGroupType) hash ^= InstrumentGroupType.GetHashCode();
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
    if (HasExchangeId) {
      output.WriteRawTag(8);
      // Tag 8 is field 1 as a varint; zigzag encoding makes -1 a single byte instead of ten.
      output.WriteSInt32(ExchangeId);
    }
    if (HasInstrumentGroupType) {
      output.WriteRawTag(16);
      // Tag 16 is field 2 as a plain unsigned varint.
      output.WriteUInt32(InstrumentGroupType);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasExchangeId) {
      // Tag byte plus varint: an ExchangeId of 300 zigzags to 600, two varint bytes, so 3 in all;
      // an InstrumentGroupType of 5 adds 2.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(ExchangeId);
    }
    if (HasInstrumentGroupType) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(InstrumentGroupType);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ExchangeSecuritiesRequest other) {
    if (other == null) {
      return;
    }
    // Only fields set in other overwrite this instance; the setters also set the presence bits.
    if (other.HasExchangeId) {
      ExchangeId = other.ExchangeId;
    }
    if (other.HasInstrumentGroupType) {
      InstrumentGroupType = other.InstrumentGroupType;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group; return so the enclosing reader can continue.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags are kept and written back at the end of InternalWriteTo.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // ReadSInt32 reverses the zigzag encoding; a repeated tag overwrites, so the last value
          // wins.
          ExchangeId = input.ReadSInt32();
          break;
        }
        case 16: {
          InstrumentGroupType = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
