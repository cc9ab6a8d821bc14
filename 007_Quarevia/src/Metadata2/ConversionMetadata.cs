/*
 * Carries two optional unsigned ids, a currency rate contract id and a currency hedge contract id,
 * as a protobuf message that tracks which of them were set. Bit 1 of _hasBits0 records the first
 * and bit 2 the second. Each getter, Has property and Clear method reads or changes only its own
 * bit, and so do the writer, sizer, merger and hash code. Parsing goes through Parser or
 * MergeFrom(CodedInputStream) into InternalMergeFrom, and writing through WriteTo into
 * InternalWriteTo. CalculateSize must match what InternalWriteTo emits, and unrecognised fields
 * are kept and written back.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ConversionMetadata : pb::IMessage<ConversionMetadata>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ConversionMetadata> _parser = new pb::MessageParser<ConversionMetadata>(() => new ConversionMetadata());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit value 1 means currency_rate_contract_id is set and 2 means currency_hedge_contract_id is
  /// set, so 3 means both are set and 0 means neither.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ConversionMetadata> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[5]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ConversionMetadata() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ConversionMetadata(ConversionMetadata other) : this() {
    // Presence bits are copied along with both values, so the clone reports the same fields as
    // set.
    _hasBits0 = other._hasBits0;
    currencyRateContractId_ = other.currencyRateContractId_;
    currencyHedgeContractId_ = other.currencyHedgeContractId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ConversionMetadata Clone() {
    return new ConversionMetadata(this);
  }

  /// <summary>Field number for the "currency_rate_contract_id" field.</summary>
  public const int CurrencyRateContractIdFieldNumber = 1;
  private readonly static uint CurrencyRateContractIdDefaultValue = 0;

  private uint currencyRateContractId_;
  public uint CurrencyRateContractId {
    // Returns 0 while bit 1 is clear, whatever value is stored in the backing field.
    get { if ((_hasBits0 & 1) != 0) { return currencyRateContractId_; } else { return CurrencyRateContractIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      currencyRateContractId_ = value;
    }
  }
  /// <summary>Gets whether the "currency_rate_contract_id" field is set</summary>
  public bool HasCurrencyRateContractId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "currency_rate_contract_id" field</summary>
  public void ClearCurrencyRateContractId() {
    // Masking with ~1 clears only bit 1: bits 3 (both set) become 2, leaving the hedge id set.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "currency_hedge_contract_id" field.</summary>
  public const int CurrencyHedgeContractIdFieldNumber = 2;
  private readonly static uint CurrencyHedgeContractIdDefaultValue = 0;

  private uint currencyHedgeContractId_;
  public uint CurrencyHedgeContractId {
    // Tests bit 2, independently of the rate id's bit.
    get { if ((_hasBits0 & 2) != 0) { return currencyHedgeContractId_; } else { return CurrencyHedgeContractIdDefaultValue; } }
    set {
      _hasBits0 |= 2;
      currencyHedgeContractId_ = value;
    }
  }
  /// <summary>Gets whether the "currency_hedge_contract_id" field is set</summary>
  public bool HasCurrencyHedgeContractId {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "currency_hedge_contract_id" field</summary>
  public void ClearCurrencyHedgeContractId() {
    // Masking with ~2 clears only bit 2: bits 3 become 1, leaving the rate id set.
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as ConversionMetadata);
  }

  public bool Equals(ConversionMetadata other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Both comparisons go through the getters, so an unset id and one explicitly set to 0 are
    // treated as equal.
    if (CurrencyRateContractId != other.CurrencyRateContractId) return false;
    if (CurrencyHedgeContractId != other.CurrencyHedgeContractId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only fields marked set are mixed into the hash.
    if (HasCurrencyRateContractId) hash ^= CurrencyRateContractId.GetHashCode();
    if (HasCurrencyHedgeContractId) hash ^= CurrencyHedgeContractId.GetHashCode();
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
    if (HasCurrencyRateContractId) {
      // Tag 8 is field 1 with the varint wire type, (1 << 3) | 0.
      output.WriteRawTag(8);
      // Written as a plain varint without zigzag: values below 128 take one byte, and 300 takes
      // two.
      output.WriteUInt32(CurrencyRateContractId);
    }
    if (HasCurrencyHedgeContractId) {
      // Tag 16 is field 2 with the varint wire type, (2 << 3) | 0.
      output.WriteRawTag(16);
      output.WriteUInt32(CurrencyHedgeContractId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasCurrencyRateContractId) {
      // One tag byte plus the varint, so an id of 300 adds 1 + 2 = 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CurrencyRateContractId);
    }
    if (HasCurrencyHedgeContractId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CurrencyHedgeContractId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ConversionMetadata other) {
    if (other == null) {
      return;
    }
    // Each field is copied only if set in the other message, so merging one that sets only the
    // hedge id changes only the hedge id here.
    if (other.HasCurrencyRateContractId) {
      CurrencyRateContractId = other.CurrencyRateContractId;
    }
    if (other.HasCurrencyHedgeContractId) {
      CurrencyHedgeContractId = other.CurrencyHedgeContractId;
    }
    // Unknown fields from both messages are combined rather than replaced.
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
          // The setter marks bit 1, so a parsed 0 still counts as set.
          CurrencyRateContractId = input.ReadUInt32();
          break;
        }
        case 16: {
          // Tag 16 maps to field 2; its setter marks bit 2.
          CurrencyHedgeContractId = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
