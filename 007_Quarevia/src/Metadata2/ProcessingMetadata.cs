/*
 * Carries processing settings and reads and writes them in protobuf binary form. The settings are
 * a currency code, tick size and tick value as doubles, a contract size as a Quarevia.Decimal
 * message with its unit as a Shared1.Text message, and two instrument group names. The two doubles
 * track presence in _hasBits0, the strings through null, and the two nested messages through null
 * references. Copying, merging and parsing treat the nested messages as owned: the copy
 * constructor clones them, while MergeFrom and parsing merge into existing instances. Unknown
 * fields are carried through and written after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ProcessingMetadata : pb::IMessage<ProcessingMetadata>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ProcessingMetadata> _parser = new pb::MessageParser<ProcessingMetadata>(() => new ProcessingMetadata());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks TickSize as set and bit 2 TickValue; no other field uses these bits.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ProcessingMetadata> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[30]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ProcessingMetadata() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ProcessingMetadata(ProcessingMetadata other) : this() {
    _hasBits0 = other._hasBits0;
    currency_ = other.currency_;
    tickSize_ = other.tickSize_;
    tickValue_ = other.tickValue_;
    // Nested messages are cloned so the copy shares no mutable state with the source; the strings
    // are immutable and shared.
    contractSizeInUnits_ = other.contractSizeInUnits_ != null ? other.contractSizeInUnits_.Clone() : null;
    contractSizeUnit_ = other.contractSizeUnit_ != null ? other.contractSizeUnit_.Clone() : null;
    currencyRateInstrumentGroupName_ = other.currencyRateInstrumentGroupName_;
    currencyHedgeInstrumentGroupName_ = other.currencyHedgeInstrumentGroupName_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ProcessingMetadata Clone() {
    return new ProcessingMetadata(this);
  }

  /// <summary>Field number for the "currency" field.</summary>
  public const int CurrencyFieldNumber = 1;
  private readonly static string CurrencyDefaultValue = "";

  private string currency_;
  public string Currency {
    get { return currency_ ?? CurrencyDefaultValue; }
    set {
      currency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "currency" field is set</summary>
  public bool HasCurrency {
    get { return currency_ != null; }
  }
  /// <summary>Clears the value of the "currency" field</summary>
  public void ClearCurrency() {
    currency_ = null;
  }

  /// <summary>Field number for the "tick_size" field.</summary>
  public const int TickSizeFieldNumber = 2;
  private readonly static double TickSizeDefaultValue = 0D;

  private double tickSize_;
  public double TickSize {
    // An unset tick size reads as 0.0, the same as an explicit 0.0; HasTickSize tells them apart.
    get { if ((_hasBits0 & 1) != 0) { return tickSize_; } else { return TickSizeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      tickSize_ = value;
    }
  }
  /// <summary>Gets whether the "tick_size" field is set</summary>
  public bool HasTickSize {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "tick_size" field</summary>
  public void ClearTickSize() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "tick_value" field.</summary>
  public const int TickValueFieldNumber = 3;
  private readonly static double TickValueDefaultValue = 0D;

  private double tickValue_;
  public double TickValue {
    get { if ((_hasBits0 & 2) != 0) { return tickValue_; } else { return TickValueDefaultValue; } }
    set {
      _hasBits0 |= 2;
      tickValue_ = value;
    }
  }
  /// <summary>Gets whether the "tick_value" field is set</summary>
  public bool HasTickValue {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "tick_value" field</summary>
  public void ClearTickValue() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "contract_size_in_units" field.</summary>
  public const int ContractSizeInUnitsFieldNumber = 4;
  private global::Quarevia.Decimal contractSizeInUnits_;
  public global::Quarevia.Decimal ContractSizeInUnits {
    // Null means unset; the setter accepts null, which clears the field.
    get { return contractSizeInUnits_; }
    set {
      contractSizeInUnits_ = value;
    }
  }

  /// <summary>Field number for the "contract_size_unit" field.</summary>
  public const int ContractSizeUnitFieldNumber = 5;
  private global::Shared1.Text contractSizeUnit_;
  public global::Shared1.Text ContractSizeUnit {
    get { return contractSizeUnit_; }
    set {
      contractSizeUnit_ = value;
    }
  }

  /// <summary>Field number for the "currency_rate_instrument_group_name" field.</summary>
  public const int CurrencyRateInstrumentGroupNameFieldNumber = 6;
  private readonly static string CurrencyRateInstrumentGroupNameDefaultValue = "";

  private string currencyRateInstrumentGroupName_;
  public string CurrencyRateInstrumentGroupName {
    get { return currencyRateInstrumentGroupName_ ?? CurrencyRateInstrumentGroupNameDefaultValue; }
    set {
      currencyRateInstrumentGroupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "currency_rate_instrument_group_name" field is set</summary>
  public bool HasCurrencyRateInstrumentGroupName {
    get { return currencyRateInstrumentGroupName_ != null; }
  }
  /// <summary>Clears the value of the "currency_rate_instrument_group_name" field</summary>
  public void ClearCurrencyRateInstrumentGroupName() {
    currencyRateInstrumentGroupName_ = null;
  }

  /// <summary>Field number for the "currency_hedge_instrument_group_name" field.</summary>
  public const int CurrencyHedgeInstrumentGroupNameFieldNumber = 7;
  private readonly static string CurrencyHedgeInstrumentGroupNameDefaultValue = "";

  private string currencyHedgeInstrumentGroupName_;
  public string CurrencyHedgeInstrumentGroupName {
    get { return currencyHedgeInstrumentGroupName_ ?? CurrencyHedgeInstrumentGroupNameDefaultValue; }
    set {
      currencyHedgeInstrumentGroupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "currency_hedge_instrument_group_name" field is set</summary>
  public bool HasCurrencyHedgeInstrumentGroupName {
    get { return currencyHedgeInstrumentGroupName_ != null; }
  }
  /// <summary>Clears the value of the "currency_hedge_instrument_group_name" field</summary>
  public void ClearCurrencyHedgeInstrumentGroupName() {
    currencyHedgeInstrumentGroupName_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as ProcessingMetadata);
  }

  public bool Equals(ProcessingMetadata other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Currency != other.Currency) return false;
    // Doubles are compared by bit pattern, so a NaN equals an identical NaN while 0.0 and -0.0 are
    // unequal.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TickSize, other.TickSize)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TickValue, other.TickValue)) return false;
    // Nested messages compare by value through their own Equals, and two nulls compare equal.
    if (!object.Equals(ContractSizeInUnits, other.ContractSizeInUnits)) return false;
    if (!object.Equals(ContractSizeUnit, other.ContractSizeUnit)) return false;
    if (CurrencyRateInstrumentGroupName != other.CurrencyRateInstrumentGroupName) return false;
    if (CurrencyHedgeInstrumentGroupName != other.CurrencyHedgeInstrumentGroupName) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasCurrency) hash ^= Currency.GetHashCode();
    // Uses the bitwise comparer's hash, so values equal under the bitwise comparison above hash
    // the same.
    if (HasTickSize) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TickSize);
    if (HasTickValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TickValue);
    if (contractSizeInUnits_ != null) hash ^= ContractSizeInUnits.GetHashCode();
    if (contractSizeUnit_ != null) hash ^= ContractSizeUnit.GetHashCode();
    if (HasCurrencyRateInstrumentGroupName) hash ^= CurrencyRateInstrumentGroupName.GetHashCode();
    if (HasCurrencyHedgeInstrumentGroupName) hash ^= CurrencyHedgeInstrumentGroupName.GetHashCode();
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
    if (HasCurrency) {
      output.WriteRawTag(10);
      output.WriteString(Currency);
    }
    if (HasTickSize) {
      // Tag 17 is field 2 with wire type 1 (fixed 64-bit), so the double follows as eight
      // little-endian bytes.
      output.WriteRawTag(17);
      output.WriteDouble(TickSize);
    }
    if (HasTickValue) {
      output.WriteRawTag(25);
      output.WriteDouble(TickValue);
    }
    if (contractSizeInUnits_ != null) {
      // Tag 34 is field 4 with wire type 2; WriteMessage writes the Decimal's size before its
      // bytes.
      output.WriteRawTag(34);
      output.WriteMessage(ContractSizeInUnits);
    }
    if (contractSizeUnit_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(ContractSizeUnit);
    }
    if (HasCurrencyRateInstrumentGroupName) {
      output.WriteRawTag(50);
      output.WriteString(CurrencyRateInstrumentGroupName);
    }
    if (HasCurrencyHedgeInstrumentGroupName) {
      output.WriteRawTag(58);
      output.WriteString(CurrencyHedgeInstrumentGroupName);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasCurrency) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Currency);
    }
    if (HasTickSize) {
      // One tag byte plus a fixed eight bytes, whatever the value.
      size += 1 + 8;
    }
    if (HasTickValue) {
      size += 1 + 8;
    }
    if (contractSizeInUnits_ != null) {
      // One tag byte, since field 4 fits in a single-byte tag, plus the nested message's length
      // prefix and body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContractSizeInUnits);
    }
    if (contractSizeUnit_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContractSizeUnit);
    }
    if (HasCurrencyRateInstrumentGroupName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CurrencyRateInstrumentGroupName);
    }
    if (HasCurrencyHedgeInstrumentGroupName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CurrencyHedgeInstrumentGroupName);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Only fields set in other are copied, and nested messages are merged into existing instances,
  /// so fields set only here survive.
  /// </summary>
  public void MergeFrom(ProcessingMetadata other) {
    if (other == null) {
      return;
    }
    if (other.HasCurrency) {
      Currency = other.Currency;
    }
    if (other.HasTickSize) {
      TickSize = other.TickSize;
    }
    if (other.HasTickValue) {
      TickValue = other.TickValue;
    }
    if (other.contractSizeInUnits_ != null) {
      // A missing nested message is created empty first so the merge has a target.
      if (contractSizeInUnits_ == null) {
        ContractSizeInUnits = new global::Quarevia.Decimal();
      }
      ContractSizeInUnits.MergeFrom(other.ContractSizeInUnits);
    }
    if (other.contractSizeUnit_ != null) {
      if (contractSizeUnit_ == null) {
        ContractSizeUnit = new global::Shared1.Text();
      }
      ContractSizeUnit.MergeFrom(other.ContractSizeUnit);
    }
    if (other.HasCurrencyRateInstrumentGroupName) {
      CurrencyRateInstrumentGroupName = other.CurrencyRateInstrumentGroupName;
    }
    if (other.HasCurrencyHedgeInstrumentGroupName) {
      CurrencyHedgeInstrumentGroupName = other.CurrencyHedgeInstrumentGroupName;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks the end of a group; returning here leaves the end tag for the caller.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unknown tags are retained so that a later WriteTo emits them again.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          Currency = input.ReadString();
          break;
        }
        case 17: {
          // ReadDouble consumes exactly the eight bytes announced by wire type 1.
          TickSize = input.ReadDouble();
          break;
        }
        case 25: {
          TickValue = input.ReadDouble();
          break;
        }
        case 34: {
          // When field 4 appears more than once, each occurrence merges into the same Decimal.
          if (contractSizeInUnits_ == null) {
            ContractSizeInUnits = new global::Quarevia.Decimal();
          }
          input.ReadMessage(ContractSizeInUnits);
          break;
        }
        case 42: {
          // The unit message is handled the same way: created on first sight and merged into on
          // any repeat of field 5.
          if (contractSizeUnit_ == null) {
            ContractSizeUnit = new global::Shared1.Text();
          }
          input.ReadMessage(ContractSizeUnit);
          break;
        }
        case 50: {
          CurrencyRateInstrumentGroupName = input.ReadString();
          break;
        }
        case 58: {
          CurrencyHedgeInstrumentGroupName = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
