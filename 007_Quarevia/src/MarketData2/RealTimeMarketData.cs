/*
 * Defines an extendable protobuf message that carries market data for one contract. It combines
 * optional scalars whose presence is tracked in _hasBits0, four repeated lists of sub-messages,
 * two optional sub-messages whose presence is simply a non-null reference, and an extension set.
 * Parsing dispatches on each wire tag: scalars go through setters that set presence bits, lists
 * are appended to, and sub-messages are merged into existing instances. Tags that match no field
 * are offered to the extension set first and otherwise kept as unknown fields. InternalWriteTo
 * emits fields in ascending field-number order, and CalculateSize mirrors it byte for byte.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RealTimeMarketData : pb::IExtendableMessage<RealTimeMarketData>, pb::IBufferMessage {
  private static readonly pb::MessageParser<RealTimeMarketData> _parser = new pb::MessageParser<RealTimeMarketData>(() => new RealTimeMarketData());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Stays null until an extension is parsed or set. The static ExtensionSet helpers take it by ref
  /// so they can allocate it on first use.
  /// </summary>
  private pb::ExtensionSet<RealTimeMarketData> _extensions;
  private pb::ExtensionSet<RealTimeMarketData> _Extensions { get { return _extensions; } }
  /// <summary>
  /// Bits are assigned as ContractId 1, IsSnapshot 2, CollapsingLevel 4, QuotesTradeDate 8 and
  /// CorrectPriceScale 16. They follow presence slots, not field numbers, so a new optional scalar
  /// needs an unused bit.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RealTimeMarketData> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[2]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RealTimeMarketData() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Repeated lists and sub-messages are cloned rather than shared, so editing the copy's lists
  /// does not change the source. Copying _hasBits0 carries over which scalars are set.
  /// </summary>
  public RealTimeMarketData(RealTimeMarketData other) : this() {
    _hasBits0 = other._hasBits0;
    contractId_ = other.contractId_;
    quotes_ = other.quotes_.Clone();
    quotesTradeDate_ = other.quotesTradeDate_;
    corrections_ = other.corrections_.Clone();
    isSnapshot_ = other.isSnapshot_;
    collapsingLevel_ = other.collapsingLevel_;
    marketValues_ = other.marketValues_.Clone();
    // Null stays null, because for sub-message fields a null reference is what marks the field as
    // absent.
    detailedDom_ = other.detailedDom_ != null ? other.detailedDom_.Clone() : null;
    requestsForQuotation_ = other.requestsForQuotation_.Clone();
    marketState_ = other.marketState_ != null ? other.marketState_.Clone() : null;
    correctPriceScale_ = other.correctPriceScale_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    _extensions = pb::ExtensionSet.Clone(other._extensions);
  }

  public RealTimeMarketData Clone() {
    return new RealTimeMarketData(this);
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 1;
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  public uint ContractId {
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

  /// <summary>Field number for the "quotes" field.</summary>
  public const int QuotesFieldNumber = 2;
  /// <summary>
  /// The codec's tag 18 is field 2 with length-delimited wire type (2 &lt;&lt; 3 | 2). Each Quote
  /// is written as its own tagged, length-prefixed entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::MarketData2.Quote> _repeated_quotes_codec
      = pb::FieldCodec.ForMessage(18, global::MarketData2.Quote.Parser);
  private readonly pbc::RepeatedField<global::MarketData2.Quote> quotes_ = new pbc::RepeatedField<global::MarketData2.Quote>();
  public pbc::RepeatedField<global::MarketData2.Quote> Quotes {
    get { return quotes_; }
  }

  /// <summary>Field number for the "quotes_trade_date" field.</summary>
  public const int QuotesTradeDateFieldNumber = 18;
  private readonly static long QuotesTradeDateDefaultValue = 0L;

  private long quotesTradeDate_;
  public long QuotesTradeDate {
    // Bit 8 tracks this field even though it is field 18. Unset reads return 0L.
    get { if ((_hasBits0 & 8) != 0) { return quotesTradeDate_; } else { return QuotesTradeDateDefaultValue; } }
    set {
      _hasBits0 |= 8;
      quotesTradeDate_ = value;
    }
  }
  /// <summary>Gets whether the "quotes_trade_date" field is set</summary>
  public bool HasQuotesTradeDate {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "quotes_trade_date" field</summary>
  public void ClearQuotesTradeDate() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "corrections" field.</summary>
  public const int CorrectionsFieldNumber = 7;
  /// <summary>
  /// Tag 58 is field 7, length-delimited (7 &lt;&lt; 3 | 2). It uses the same Quote parser as the
  /// quotes list but a separate list.
  /// </summary>
  private static readonly pb::FieldCodec<global::MarketData2.Quote> _repeated_corrections_codec
      = pb::FieldCodec.ForMessage(58, global::MarketData2.Quote.Parser);
  private readonly pbc::RepeatedField<global::MarketData2.Quote> corrections_ = new pbc::RepeatedField<global::MarketData2.Quote>();
  public pbc::RepeatedField<global::MarketData2.Quote> Corrections {
    get { return corrections_; }
  }

  /// <summary>Field number for the "is_snapshot" field.</summary>
  public const int IsSnapshotFieldNumber = 3;
  private readonly static bool IsSnapshotDefaultValue = false;

  private bool isSnapshot_;
  public bool IsSnapshot {
    get { if ((_hasBits0 & 2) != 0) { return isSnapshot_; } else { return IsSnapshotDefaultValue; } }
    set {
      _hasBits0 |= 2;
      isSnapshot_ = value;
    }
  }
  /// <summary>Gets whether the "is_snapshot" field is set</summary>
  public bool HasIsSnapshot {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "is_snapshot" field</summary>
  public void ClearIsSnapshot() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "collapsing_level" field.</summary>
  public const int CollapsingLevelFieldNumber = 4;
  private readonly static uint CollapsingLevelDefaultValue = 0;

  private uint collapsingLevel_;
  public uint CollapsingLevel {
    get { if ((_hasBits0 & 4) != 0) { return collapsingLevel_; } else { return CollapsingLevelDefaultValue; } }
    set {
      _hasBits0 |= 4;
      collapsingLevel_ = value;
    }
  }
  /// <summary>Gets whether the "collapsing_level" field is set</summary>
  public bool HasCollapsingLevel {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "collapsing_level" field</summary>
  public void ClearCollapsingLevel() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "market_values" field.</summary>
  public const int MarketValuesFieldNumber = 5;
  private static readonly pb::FieldCodec<global::MarketData2.MarketValues> _repeated_marketValues_codec
      = pb::FieldCodec.ForMessage(42, global::MarketData2.MarketValues.Parser);
  private readonly pbc::RepeatedField<global::MarketData2.MarketValues> marketValues_ = new pbc::RepeatedField<global::MarketData2.MarketValues>();
  public pbc::RepeatedField<global::MarketData2.MarketValues> MarketValues {
    get { return marketValues_; }
  }

  /// <summary>Field number for the "detailed_dom" field.</summary>
  public const int DetailedDomFieldNumber = 16;
  /// <summary>
  /// This field has no presence bit: null means absent. Assigning null removes it from output, size
  /// and hash.
  /// </summary>
  private global::MarketData2.DetailedDOM detailedDom_;
  public global::MarketData2.DetailedDOM DetailedDom {
    get { return detailedDom_; }
    set {
      detailedDom_ = value;
    }
  }

  /// <summary>Field number for the "requests_for_quotation" field.</summary>
  public const int RequestsForQuotationFieldNumber = 6;
  /// <summary>
  /// Tag 50 is field 6, length-delimited.
  /// </summary>
  private static readonly pb::FieldCodec<global::MarketData2.RFQ> _repeated_requestsForQuotation_codec
      = pb::FieldCodec.ForMessage(50, global::MarketData2.RFQ.Parser);
  private readonly pbc::RepeatedField<global::MarketData2.RFQ> requestsForQuotation_ = new pbc::RepeatedField<global::MarketData2.RFQ>();
  public pbc::RepeatedField<global::MarketData2.RFQ> RequestsForQuotation {
    get { return requestsForQuotation_; }
  }

  /// <summary>Field number for the "market_state" field.</summary>
  public const int MarketStateFieldNumber = 17;
  private global::MarketData2.MarketState marketState_;
  public global::MarketData2.MarketState MarketState {
    get { return marketState_; }
    set {
      marketState_ = value;
    }
  }

  /// <summary>Field number for the "correct_price_scale" field.</summary>
  public const int CorrectPriceScaleFieldNumber = 19;
  private readonly static double CorrectPriceScaleDefaultValue = 0D;

  private double correctPriceScale_;
  public double CorrectPriceScale {
    // Bit 16 marks this field as set. Unset reads return 0D.
    get { if ((_hasBits0 & 16) != 0) { return correctPriceScale_; } else { return CorrectPriceScaleDefaultValue; } }
    set {
      _hasBits0 |= 16;
      correctPriceScale_ = value;
    }
  }
  /// <summary>Gets whether the "correct_price_scale" field is set</summary>
  public bool HasCorrectPriceScale {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "correct_price_scale" field</summary>
  public void ClearCorrectPriceScale() {
    _hasBits0 &= ~16;
  }

  public override bool Equals(object other) {
    return Equals(other as RealTimeMarketData);
  }

  public bool Equals(RealTimeMarketData other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Scalars compare through their getters, so unset equals explicit default. Lists compare
    // element by element in order, and sub-messages compare through object.Equals, which treats
    // two nulls as equal.
    if (ContractId != other.ContractId) return false;
    if(!quotes_.Equals(other.quotes_)) return false;
    if (QuotesTradeDate != other.QuotesTradeDate) return false;
    if(!corrections_.Equals(other.corrections_)) return false;
    if (IsSnapshot != other.IsSnapshot) return false;
    if (CollapsingLevel != other.CollapsingLevel) return false;
    if(!marketValues_.Equals(other.marketValues_)) return false;
    if (!object.Equals(DetailedDom, other.DetailedDom)) return false;
    if(!requestsForQuotation_.Equals(other.requestsForQuotation_)) return false;
    if (!object.Equals(MarketState, other.MarketState)) return false;
    // The bitwise comparer treats NaN as equal to NaN but 0.0 and -0.0 as different, so equality
    // stays reflexive for doubles.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CorrectPriceScale, other.CorrectPriceScale)) return false;
    // Extension sets are compared as well, so two messages that differ only in an extension value
    // are unequal.
    if (!Equals(_extensions, other._extensions)) {
      return false;
    }
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasContractId) hash ^= ContractId.GetHashCode();
    // Lists are always mixed in, even when empty. Scalars only count when their presence bit is
    // set.
    hash ^= quotes_.GetHashCode();
    if (HasQuotesTradeDate) hash ^= QuotesTradeDate.GetHashCode();
    hash ^= corrections_.GetHashCode();
    if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
    if (HasCollapsingLevel) hash ^= CollapsingLevel.GetHashCode();
    hash ^= marketValues_.GetHashCode();
    if (detailedDom_ != null) hash ^= DetailedDom.GetHashCode();
    hash ^= requestsForQuotation_.GetHashCode();
    if (marketState_ != null) hash ^= MarketState.GetHashCode();
    if (HasCorrectPriceScale) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CorrectPriceScale);
    if (_extensions != null) {
      hash ^= _extensions.GetHashCode();
    }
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
  /// Fields are written in ascending field-number order (1, 2, 3, 4, 5, 6, 7, 16, 17, 18, 19), not
  /// in declaration order. Extensions and then unknown fields come last.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasContractId) {
      output.WriteRawTag(8);
      output.WriteUInt32(ContractId);
    }
    // Writes each element with its tag and length prefix. An empty list writes nothing.
    quotes_.WriteTo(ref output, _repeated_quotes_codec);
    if (HasIsSnapshot) {
      output.WriteRawTag(24);
      output.WriteBool(IsSnapshot);
    }
    if (HasCollapsingLevel) {
      output.WriteRawTag(32);
      output.WriteUInt32(CollapsingLevel);
    }
    marketValues_.WriteTo(ref output, _repeated_marketValues_codec);
    requestsForQuotation_.WriteTo(ref output, _repeated_requestsForQuotation_codec);
    corrections_.WriteTo(ref output, _repeated_corrections_codec);
    if (detailedDom_ != null) {
      // Field 16 with wire type 2 gives tag value 130, whose varint encoding needs two bytes: 130
      // then 1. Fields 17 to 19 below likewise need two tag bytes.
      output.WriteRawTag(130, 1);
      output.WriteMessage(DetailedDom);
    }
    if (marketState_ != null) {
      output.WriteRawTag(138, 1);
      output.WriteMessage(MarketState);
    }
    if (HasQuotesTradeDate) {
      output.WriteRawTag(144, 1);
      // Uses ZigZag sint64 encoding, so small negatives stay short. For example, -1 encodes as 1,
      // a single byte.
      output.WriteSInt64(QuotesTradeDate);
    }
    if (HasCorrectPriceScale) {
      output.WriteRawTag(153, 1);
      // Tag 153 is field 19 with fixed 64-bit wire type (19 << 3 | 1), followed by exactly 8
      // bytes.
      output.WriteDouble(CorrectPriceScale);
    }
    if (_extensions != null) {
      _extensions.WriteTo(ref output);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasContractId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    size += quotes_.CalculateSize(_repeated_quotes_codec);
    if (HasQuotesTradeDate) {
      // Adds 2 here because the field-18 tag takes two bytes, as it is written in InternalWriteTo.
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(QuotesTradeDate);
    }
    size += corrections_.CalculateSize(_repeated_corrections_codec);
    if (HasIsSnapshot) {
      // One tag byte plus one byte for the bool value.
      size += 1 + 1;
    }
    if (HasCollapsingLevel) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CollapsingLevel);
    }
    size += marketValues_.CalculateSize(_repeated_marketValues_codec);
    if (detailedDom_ != null) {
      // Adds 2 for the tag, plus what ComputeMessageSize returns for the sub-message's varint
      // length prefix and its body.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(DetailedDom);
    }
    size += requestsForQuotation_.CalculateSize(_repeated_requestsForQuotation_codec);
    if (marketState_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(MarketState);
    }
    if (HasCorrectPriceScale) {
      // Two tag bytes plus a fixed 8-byte double.
      size += 2 + 8;
    }
    if (_extensions != null) {
      size += _extensions.CalculateSize();
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(RealTimeMarketData other) {
    if (other == null) {
      return;
    }
    // Scalars overwrite only when set in other. Lists are appended rather than replaced, so
    // merging a message into itself doubles its lists.
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    quotes_.Add(other.quotes_);
    if (other.HasQuotesTradeDate) {
      QuotesTradeDate = other.QuotesTradeDate;
    }
    corrections_.Add(other.corrections_);
    if (other.HasIsSnapshot) {
      IsSnapshot = other.IsSnapshot;
    }
    if (other.HasCollapsingLevel) {
      CollapsingLevel = other.CollapsingLevel;
    }
    marketValues_.Add(other.marketValues_);
    // An existing DetailedDom is merged field by field instead of being replaced. A new one is
    // created only when this side has none.
    if (other.detailedDom_ != null) {
      if (detailedDom_ == null) {
        DetailedDom = new global::MarketData2.DetailedDOM();
      }
      DetailedDom.MergeFrom(other.DetailedDom);
    }
    requestsForQuotation_.Add(other.requestsForQuotation_);
    if (other.marketState_ != null) {
      if (marketState_ == null) {
        MarketState = new global::MarketData2.MarketState();
      }
      MarketState.MergeFrom(other.MarketState);
    }
    if (other.HasCorrectPriceScale) {
      CorrectPriceScale = other.CorrectPriceScale;
    }
    // Passed by ref because the helper may allocate _extensions when this side has none yet.
    pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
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
          // A tag matching no declared field is first offered to the registered extensions. Only
          // if none claims it is the tag stored as an unknown field.
          if (!pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input)) {
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          }
          break;
        case 8: {
          ContractId = input.ReadUInt32();
          break;
        }
        case 18: {
          // Appends one Quote per occurrence of tag 18, so entries spread across the stream
          // accumulate in wire order.
          quotes_.AddEntriesFrom(ref input, _repeated_quotes_codec);
          break;
        }
        case 24: {
          IsSnapshot = input.ReadBool();
          break;
        }
        case 32: {
          CollapsingLevel = input.ReadUInt32();
          break;
        }
        case 42: {
          marketValues_.AddEntriesFrom(ref input, _repeated_marketValues_codec);
          break;
        }
        case 50: {
          requestsForQuotation_.AddEntriesFrom(ref input, _repeated_requestsForQuotation_codec);
          break;
        }
        case 58: {
          corrections_.AddEntriesFrom(ref input, _repeated_corrections_codec);
          break;
        }
        // ReadTag returns the decoded tag value, so the two wire bytes 130,1 arrive here as the
        // single value 130.
        case 130: {
          if (detailedDom_ == null) {
            DetailedDom = new global::MarketData2.DetailedDOM();
          }
          // ReadMessage merges into the existing instance, so a field 16 that appears more than
          // once in the stream is combined rather than overwritten.
          input.ReadMessage(DetailedDom);
          break;
        }
        case 138: {
          if (marketState_ == null) {
            MarketState = new global::MarketData2.MarketState();
          }
          input.ReadMessage(MarketState);
          break;
        }
        case 144: {
          // Decodes the ZigZag sint64 that InternalWriteTo writes. Reading it as a plain int64
          // would misinterpret negative values.
          QuotesTradeDate = input.ReadSInt64();
          break;
        }
        case 153: {
          CorrectPriceScale = input.ReadDouble();
          break;
        }
      }
    }
  }

  /// <summary>
  /// These accessors delegate to the static ExtensionSet helpers with _extensions by ref. Get, Set
  /// and GetOrInitialize may allocate the set, which is then included in equality, hash, size and
  /// output.
  /// </summary>
  public TValue GetExtension<TValue>(pb::Extension<RealTimeMarketData, TValue> extension) {
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<RealTimeMarketData, TValue> extension) {
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<RealTimeMarketData, TValue> extension) {
    return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension);
  }
  public void SetExtension<TValue>(pb::Extension<RealTimeMarketData, TValue> extension, TValue value) {
    pb::ExtensionSet.Set(ref _extensions, extension, value);
  }
  public bool HasExtension<TValue>(pb::Extension<RealTimeMarketData, TValue> extension) {
    return pb::ExtensionSet.Has(ref _extensions, extension);
  }
  public void ClearExtension<TValue>(pb::Extension<RealTimeMarketData, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }
  public void ClearExtension<TValue>(pb::RepeatedExtension<RealTimeMarketData, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }

}

}

#endregion Designer generated code
