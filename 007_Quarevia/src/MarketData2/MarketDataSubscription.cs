/*
 * Describes a market data subscription request as an extendable protobuf message and converts it
 * to and from the protobuf wire format. Its fields are a contract and request id, a level, a DOM
 * subscription type, a contributor id string and a set of include flags. Fifteen scalar fields
 * share presence bits in _hasBits0, while ContributorId's presence is its non-null string. Besides
 * unknown fields the message carries an ExtensionSet: parsing offers each unmatched tag to the
 * registered extensions first and falls back to _unknownFields only when none claims it. Writing
 * emits known fields in field-number order, then extensions, then unknown fields, and
 * CalculateSize adds up the same pieces.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class MarketDataSubscription : pb::IExtendableMessage<MarketDataSubscription>, pb::IBufferMessage {
  /// <summary>
  /// Each parse starts from a fresh instance made by the parameterless constructor, so every field
  /// begins absent.
  /// </summary>
  private static readonly pb::MessageParser<MarketDataSubscription> _parser = new pb::MessageParser<MarketDataSubscription>(() => new MarketDataSubscription());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Extension values for this message; null until an extension is set, parsed or merged in.
  /// </summary>
  private pb::ExtensionSet<MarketDataSubscription> _extensions;
  private pb::ExtensionSet<MarketDataSubscription> _Extensions { get { return _extensions; } }
  /// <summary>
  /// Presence bits by field: 1 ContractId, 2 Level, 4 IncludePastMarketValues, 8 IncludePastQuotes,
  /// 16 IncludeYields, 32 IncludeSessionMarketValues, 64 IncludeSourcePrices, 128
  /// IncludeRequestsForQuotation, 256 IncludeTradeAttributes, 512 IncludeMarketState, 1024
  /// RequestId, 2048 IncludeOffMarketTrades, 4096 IncludeCurrencyRate, 8192 DomSubscriptionType,
  /// 16384 IncludePremium. The bits follow neither field numbers nor property order here, and the
  /// next unused bit is 32768.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<MarketDataSubscription> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Picks this message's descriptor as the first entry in the MarketData2Reflection file
    // descriptor's message list.
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public MarketDataSubscription() {
    OnConstruction();
  }

  partial void OnConstruction();

  public MarketDataSubscription(MarketDataSubscription other) : this() {
    // The presence bits are copied as one int together with every backing field, so each copied
    // value keeps its present or absent state.
    _hasBits0 = other._hasBits0;
    contractId_ = other.contractId_;
    requestId_ = other.requestId_;
    level_ = other.level_;
    includePastMarketValues_ = other.includePastMarketValues_;
    includePastQuotes_ = other.includePastQuotes_;
    includeSessionMarketValues_ = other.includeSessionMarketValues_;
    includeYields_ = other.includeYields_;
    includeSourcePrices_ = other.includeSourcePrices_;
    includeRequestsForQuotation_ = other.includeRequestsForQuotation_;
    includeTradeAttributes_ = other.includeTradeAttributes_;
    includeMarketState_ = other.includeMarketState_;
    includeOffMarketTrades_ = other.includeOffMarketTrades_;
    contributorId_ = other.contributorId_;
    includeCurrencyRate_ = other.includeCurrencyRate_;
    domSubscriptionType_ = other.domSubscriptionType_;
    includePremium_ = other.includePremium_;
    // Unknown fields and extensions are cloned so the copy can change them without touching the
    // source, while the ContributorId string is shared because strings are immutable.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    _extensions = pb::ExtensionSet.Clone(other._extensions);
  }

  public MarketDataSubscription Clone() {
    return new MarketDataSubscription(this);
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 1;
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  public uint ContractId {
    // Reads the bit rather than the field, so a cleared ContractId reads as 0 even if contractId_
    // still holds an older value.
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
    // Clears only the bit; contractId_ keeps its old value but stays hidden, since every read goes
    // through the property.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 14;
  private readonly static uint RequestIdDefaultValue = 0;

  private uint requestId_;
  public uint RequestId {
    // RequestId is field 14 yet uses bit 1024, while fields 1 and 2 use bits 1 and 2, so a bit
    // value can't be worked out from a field number.
    get { if ((_hasBits0 & 1024) != 0) { return requestId_; } else { return RequestIdDefaultValue; } }
    set {
      _hasBits0 |= 1024;
      requestId_ = value;
    }
  }
  /// <summary>Gets whether the "request_id" field is set</summary>
  public bool HasRequestId {
    get { return (_hasBits0 & 1024) != 0; }
  }
  /// <summary>Clears the value of the "request_id" field</summary>
  public void ClearRequestId() {
    _hasBits0 &= ~1024;
  }

  /// <summary>Field number for the "level" field.</summary>
  public const int LevelFieldNumber = 2;
  private readonly static uint LevelDefaultValue = 0;

  private uint level_;
  public uint Level {
    // Level is held as a raw uint with no check against the Level enum, so any number set or
    // parsed is kept and written back as-is.
    get { if ((_hasBits0 & 2) != 0) { return level_; } else { return LevelDefaultValue; } }
    set {
      _hasBits0 |= 2;
      level_ = value;
    }
  }
  /// <summary>Gets whether the "level" field is set</summary>
  public bool HasLevel {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "level" field</summary>
  public void ClearLevel() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "include_past_market_values" field.</summary>
  public const int IncludePastMarketValuesFieldNumber = 3;
  private readonly static bool IncludePastMarketValuesDefaultValue = false;

  private bool includePastMarketValues_;
  public bool IncludePastMarketValues {
    get { if ((_hasBits0 & 4) != 0) { return includePastMarketValues_; } else { return IncludePastMarketValuesDefaultValue; } }
    set {
      _hasBits0 |= 4;
      includePastMarketValues_ = value;
    }
  }
  /// <summary>Gets whether the "include_past_market_values" field is set</summary>
  public bool HasIncludePastMarketValues {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "include_past_market_values" field</summary>
  public void ClearIncludePastMarketValues() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "include_past_quotes" field.</summary>
  public const int IncludePastQuotesFieldNumber = 5;
  private readonly static bool IncludePastQuotesDefaultValue = false;

  private bool includePastQuotes_;
  public bool IncludePastQuotes {
    get { if ((_hasBits0 & 8) != 0) { return includePastQuotes_; } else { return IncludePastQuotesDefaultValue; } }
    set {
      _hasBits0 |= 8;
      includePastQuotes_ = value;
    }
  }
  /// <summary>Gets whether the "include_past_quotes" field is set</summary>
  public bool HasIncludePastQuotes {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "include_past_quotes" field</summary>
  public void ClearIncludePastQuotes() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "include_session_market_values" field.</summary>
  public const int IncludeSessionMarketValuesFieldNumber = 9;
  private readonly static bool IncludeSessionMarketValuesDefaultValue = false;

  private bool includeSessionMarketValues_;
  public bool IncludeSessionMarketValues {
    // IncludeSessionMarketValues (field 9) uses bit 32, while IncludeYields (field 8) uses bit 16,
    // the reverse of their order in this class.
    get { if ((_hasBits0 & 32) != 0) { return includeSessionMarketValues_; } else { return IncludeSessionMarketValuesDefaultValue; } }
    set {
      _hasBits0 |= 32;
      includeSessionMarketValues_ = value;
    }
  }
  /// <summary>Gets whether the "include_session_market_values" field is set</summary>
  public bool HasIncludeSessionMarketValues {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "include_session_market_values" field</summary>
  public void ClearIncludeSessionMarketValues() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "include_yields" field.</summary>
  public const int IncludeYieldsFieldNumber = 8;
  private readonly static bool IncludeYieldsDefaultValue = false;

  private bool includeYields_;
  public bool IncludeYields {
    get { if ((_hasBits0 & 16) != 0) { return includeYields_; } else { return IncludeYieldsDefaultValue; } }
    set {
      _hasBits0 |= 16;
      includeYields_ = value;
    }
  }
  /// <summary>Gets whether the "include_yields" field is set</summary>
  public bool HasIncludeYields {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "include_yields" field</summary>
  public void ClearIncludeYields() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "include_source_prices" field.</summary>
  public const int IncludeSourcePricesFieldNumber = 10;
  private readonly static bool IncludeSourcePricesDefaultValue = false;

  private bool includeSourcePrices_;
  public bool IncludeSourcePrices {
    get { if ((_hasBits0 & 64) != 0) { return includeSourcePrices_; } else { return IncludeSourcePricesDefaultValue; } }
    set {
      _hasBits0 |= 64;
      includeSourcePrices_ = value;
    }
  }
  /// <summary>Gets whether the "include_source_prices" field is set</summary>
  public bool HasIncludeSourcePrices {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "include_source_prices" field</summary>
  public void ClearIncludeSourcePrices() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "include_requests_for_quotation" field.</summary>
  public const int IncludeRequestsForQuotationFieldNumber = 11;
  private readonly static bool IncludeRequestsForQuotationDefaultValue = false;

  private bool includeRequestsForQuotation_;
  public bool IncludeRequestsForQuotation {
    get { if ((_hasBits0 & 128) != 0) { return includeRequestsForQuotation_; } else { return IncludeRequestsForQuotationDefaultValue; } }
    set {
      _hasBits0 |= 128;
      includeRequestsForQuotation_ = value;
    }
  }
  /// <summary>Gets whether the "include_requests_for_quotation" field is set</summary>
  public bool HasIncludeRequestsForQuotation {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "include_requests_for_quotation" field</summary>
  public void ClearIncludeRequestsForQuotation() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "include_trade_attributes" field.</summary>
  public const int IncludeTradeAttributesFieldNumber = 12;
  private readonly static bool IncludeTradeAttributesDefaultValue = false;

  private bool includeTradeAttributes_;
  public bool IncludeTradeAttributes {
    get { if ((_hasBits0 & 256) != 0) { return includeTradeAttributes_; } else { return IncludeTradeAttributesDefaultValue; } }
    set {
      _hasBits0 |= 256;
      includeTradeAttributes_ = value;
    }
  }
  /// <summary>Gets whether the "include_trade_attributes" field is set</summary>
  public bool HasIncludeTradeAttributes {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "include_trade_attributes" field</summary>
  public void ClearIncludeTradeAttributes() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "include_market_state" field.</summary>
  public const int IncludeMarketStateFieldNumber = 13;
  private readonly static bool IncludeMarketStateDefaultValue = false;

  private bool includeMarketState_;
  public bool IncludeMarketState {
    get { if ((_hasBits0 & 512) != 0) { return includeMarketState_; } else { return IncludeMarketStateDefaultValue; } }
    set {
      _hasBits0 |= 512;
      includeMarketState_ = value;
    }
  }
  /// <summary>Gets whether the "include_market_state" field is set</summary>
  public bool HasIncludeMarketState {
    get { return (_hasBits0 & 512) != 0; }
  }
  /// <summary>Clears the value of the "include_market_state" field</summary>
  public void ClearIncludeMarketState() {
    _hasBits0 &= ~512;
  }

  /// <summary>Field number for the "include_off_market_trades" field.</summary>
  public const int IncludeOffMarketTradesFieldNumber = 15;
  private readonly static bool IncludeOffMarketTradesDefaultValue = false;

  private bool includeOffMarketTrades_;
  public bool IncludeOffMarketTrades {
    get { if ((_hasBits0 & 2048) != 0) { return includeOffMarketTrades_; } else { return IncludeOffMarketTradesDefaultValue; } }
    set {
      _hasBits0 |= 2048;
      includeOffMarketTrades_ = value;
    }
  }
  /// <summary>Gets whether the "include_off_market_trades" field is set</summary>
  public bool HasIncludeOffMarketTrades {
    get { return (_hasBits0 & 2048) != 0; }
  }
  /// <summary>Clears the value of the "include_off_market_trades" field</summary>
  public void ClearIncludeOffMarketTrades() {
    _hasBits0 &= ~2048;
  }

  /// <summary>Field number for the "contributor_id" field.</summary>
  public const int ContributorIdFieldNumber = 7;
  private readonly static string ContributorIdDefaultValue = "";

  private string contributorId_;
  public string ContributorId {
    // An absent contributor id reads as the empty string, so only HasContributorId tells absent
    // apart from an empty value that was set.
    get { return contributorId_ ?? ContributorIdDefaultValue; }
    set {
      // Null is rejected with ArgumentNullException; ClearContributorId is how the field is marked
      // absent.
      contributorId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "contributor_id" field is set</summary>
  public bool HasContributorId {
    get { return contributorId_ != null; }
  }
  /// <summary>Clears the value of the "contributor_id" field</summary>
  public void ClearContributorId() {
    contributorId_ = null;
  }

  /// <summary>Field number for the "include_currency_rate" field.</summary>
  public const int IncludeCurrencyRateFieldNumber = 16;
  private readonly static bool IncludeCurrencyRateDefaultValue = false;

  private bool includeCurrencyRate_;
  public bool IncludeCurrencyRate {
    get { if ((_hasBits0 & 4096) != 0) { return includeCurrencyRate_; } else { return IncludeCurrencyRateDefaultValue; } }
    set {
      _hasBits0 |= 4096;
      includeCurrencyRate_ = value;
    }
  }
  /// <summary>Gets whether the "include_currency_rate" field is set</summary>
  public bool HasIncludeCurrencyRate {
    get { return (_hasBits0 & 4096) != 0; }
  }
  /// <summary>Clears the value of the "include_currency_rate" field</summary>
  public void ClearIncludeCurrencyRate() {
    _hasBits0 &= ~4096;
  }

  /// <summary>Field number for the "dom_subscription_type" field.</summary>
  public const int DomSubscriptionTypeFieldNumber = 17;
  private readonly static uint DomSubscriptionTypeDefaultValue = 0;

  private uint domSubscriptionType_;
  public uint DomSubscriptionType {
    // A raw uint, not checked against the DomType enum, so numbers outside that enum round-trip
    // unchanged.
    get { if ((_hasBits0 & 8192) != 0) { return domSubscriptionType_; } else { return DomSubscriptionTypeDefaultValue; } }
    set {
      _hasBits0 |= 8192;
      domSubscriptionType_ = value;
    }
  }
  /// <summary>Gets whether the "dom_subscription_type" field is set</summary>
  public bool HasDomSubscriptionType {
    get { return (_hasBits0 & 8192) != 0; }
  }
  /// <summary>Clears the value of the "dom_subscription_type" field</summary>
  public void ClearDomSubscriptionType() {
    _hasBits0 &= ~8192;
  }

  /// <summary>Field number for the "include_premium" field.</summary>
  public const int IncludePremiumFieldNumber = 18;
  private readonly static bool IncludePremiumDefaultValue = false;

  private bool includePremium_;
  public bool IncludePremium {
    get { if ((_hasBits0 & 16384) != 0) { return includePremium_; } else { return IncludePremiumDefaultValue; } }
    set {
      _hasBits0 |= 16384;
      includePremium_ = value;
    }
  }
  /// <summary>Gets whether the "include_premium" field is set</summary>
  public bool HasIncludePremium {
    get { return (_hasBits0 & 16384) != 0; }
  }
  /// <summary>Clears the value of the "include_premium" field</summary>
  public void ClearIncludePremium() {
    _hasBits0 &= ~16384;
  }

  public override bool Equals(object other) {
    return Equals(other as MarketDataSubscription);
  }

  public bool Equals(MarketDataSubscription other) {
    // A null argument is never equal, and comparing an instance with itself short-circuits to true
    // before any field is read.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared through the getters, so an absent flag equals one explicitly set to
    // false and an absent ContractId equals 0.
    if (ContractId != other.ContractId) return false;
    if (RequestId != other.RequestId) return false;
    if (Level != other.Level) return false;
    if (IncludePastMarketValues != other.IncludePastMarketValues) return false;
    if (IncludePastQuotes != other.IncludePastQuotes) return false;
    if (IncludeSessionMarketValues != other.IncludeSessionMarketValues) return false;
    if (IncludeYields != other.IncludeYields) return false;
    if (IncludeSourcePrices != other.IncludeSourcePrices) return false;
    if (IncludeRequestsForQuotation != other.IncludeRequestsForQuotation) return false;
    if (IncludeTradeAttributes != other.IncludeTradeAttributes) return false;
    if (IncludeMarketState != other.IncludeMarketState) return false;
    if (IncludeOffMarketTrades != other.IncludeOffMarketTrades) return false;
    if (ContributorId != other.ContributorId) return false;
    if (IncludeCurrencyRate != other.IncludeCurrencyRate) return false;
    if (DomSubscriptionType != other.DomSubscriptionType) return false;
    if (IncludePremium != other.IncludePremium) return false;
    // Extension sets are compared too, so two messages with equal fields but different extension
    // values are unequal.
    if (!Equals(_extensions, other._extensions)) {
      return false;
    }
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields feed the hash, each XORed into the starting value 1, followed by
    // extensions and unknown fields when they exist.
    if (HasContractId) hash ^= ContractId.GetHashCode();
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    if (HasLevel) hash ^= Level.GetHashCode();
    if (HasIncludePastMarketValues) hash ^= IncludePastMarketValues.GetHashCode();
    if (HasIncludePastQuotes) hash ^= IncludePastQuotes.GetHashCode();
    if (HasIncludeSessionMarketValues) hash ^= IncludeSessionMarketValues.GetHashCode();
    if (HasIncludeYields) hash ^= IncludeYields.GetHashCode();
    if (HasIncludeSourcePrices) hash ^= IncludeSourcePrices.GetHashCode();
    if (HasIncludeRequestsForQuotation) hash ^= IncludeRequestsForQuotation.GetHashCode();
    if (HasIncludeTradeAttributes) hash ^= IncludeTradeAttributes.GetHashCode();
    if (HasIncludeMarketState) hash ^= IncludeMarketState.GetHashCode();
    if (HasIncludeOffMarketTrades) hash ^= IncludeOffMarketTrades.GetHashCode();
    if (HasContributorId) hash ^= ContributorId.GetHashCode();
    if (HasIncludeCurrencyRate) hash ^= IncludeCurrencyRate.GetHashCode();
    if (HasDomSubscriptionType) hash ^= DomSubscriptionType.GetHashCode();
    if (HasIncludePremium) hash ^= IncludePremium.GetHashCode();
    if (_extensions != null) {
      hash ^= _extensions.GetHashCode();
    }
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // Diagnostic JSON form shown by the DebuggerDisplay attribute on the class.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // The stream calls back into InternalWriteTo through IBufferMessage to produce the bytes.
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in ascending field number, not property order: ContractId (1), Level (2),
    // IncludePastMarketValues (3), IncludePastQuotes (5), ContributorId (7), IncludeYields (8),
    // IncludeSessionMarketValues (9) and so on up to IncludePremium (18).
    if (HasContractId) {
      // Tag 8 = (1<<3)|0: field 1 as a varint.
      output.WriteRawTag(8);
      output.WriteUInt32(ContractId);
    }
    if (HasLevel) {
      output.WriteRawTag(16);
      output.WriteUInt32(Level);
    }
    if (HasIncludePastMarketValues) {
      output.WriteRawTag(24);
      output.WriteBool(IncludePastMarketValues);
    }
    if (HasIncludePastQuotes) {
      output.WriteRawTag(40);
      output.WriteBool(IncludePastQuotes);
    }
    if (HasContributorId) {
      // 58 = (7<<3)|2: ContributorId is length-delimited, unlike the varint fields around it.
      output.WriteRawTag(58);
      output.WriteString(ContributorId);
    }
    if (HasIncludeYields) {
      output.WriteRawTag(64);
      output.WriteBool(IncludeYields);
    }
    if (HasIncludeSessionMarketValues) {
      output.WriteRawTag(72);
      output.WriteBool(IncludeSessionMarketValues);
    }
    if (HasIncludeSourcePrices) {
      output.WriteRawTag(80);
      output.WriteBool(IncludeSourcePrices);
    }
    if (HasIncludeRequestsForQuotation) {
      output.WriteRawTag(88);
      output.WriteBool(IncludeRequestsForQuotation);
    }
    if (HasIncludeTradeAttributes) {
      output.WriteRawTag(96);
      output.WriteBool(IncludeTradeAttributes);
    }
    if (HasIncludeMarketState) {
      output.WriteRawTag(104);
      output.WriteBool(IncludeMarketState);
    }
    if (HasRequestId) {
      // 112 = (14<<3)|0, which places RequestId between IncludeMarketState (13) and
      // IncludeOffMarketTrades (15) on the wire.
      output.WriteRawTag(112);
      output.WriteUInt32(RequestId);
    }
    if (HasIncludeOffMarketTrades) {
      output.WriteRawTag(120);
      output.WriteBool(IncludeOffMarketTrades);
    }
    if (HasIncludeCurrencyRate) {
      // Field 16 shifted three bits is 128, which doesn't fit in one 7-bit varint byte, so the tag
      // goes out as the two bytes 128, 1; fields 17 and 18 likewise give 136, 1 and 144, 1.
      output.WriteRawTag(128, 1);
      output.WriteBool(IncludeCurrencyRate);
    }
    if (HasDomSubscriptionType) {
      output.WriteRawTag(136, 1);
      output.WriteUInt32(DomSubscriptionType);
    }
    if (HasIncludePremium) {
      output.WriteRawTag(144, 1);
      output.WriteBool(IncludePremium);
    }
    // Extensions are written after the known fields and before unknown ones.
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
      // One tag byte plus the varint length of the value: ContractId = 300 needs two varint bytes,
      // so it costs 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    if (HasRequestId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestId);
    }
    if (HasLevel) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Level);
    }
    if (HasIncludePastMarketValues) {
      // Each bool flag with a field number below 16 costs one tag byte plus one value byte.
      size += 1 + 1;
    }
    if (HasIncludePastQuotes) {
      size += 1 + 1;
    }
    if (HasIncludeSessionMarketValues) {
      size += 1 + 1;
    }
    if (HasIncludeYields) {
      size += 1 + 1;
    }
    if (HasIncludeSourcePrices) {
      size += 1 + 1;
    }
    if (HasIncludeRequestsForQuotation) {
      size += 1 + 1;
    }
    if (HasIncludeTradeAttributes) {
      size += 1 + 1;
    }
    if (HasIncludeMarketState) {
      size += 1 + 1;
    }
    if (HasIncludeOffMarketTrades) {
      size += 1 + 1;
    }
    if (HasContributorId) {
      // One tag byte, a length prefix and the UTF-8 bytes: ContributorId = "abc" costs 1 + 1 + 3 =
      // 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ContributorId);
    }
    if (HasIncludeCurrencyRate) {
      // Two tag bytes for field 16 plus one byte for the bool, matching the two-byte tag in
      // InternalWriteTo.
      size += 2 + 1;
    }
    if (HasDomSubscriptionType) {
      // Two tag bytes plus the varint value: DomSubscriptionType = 2 costs 2 + 1 = 3 bytes.
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DomSubscriptionType);
    }
    if (HasIncludePremium) {
      size += 2 + 1;
    }
    if (_extensions != null) {
      size += _extensions.CalculateSize();
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(MarketDataSubscription other) {
    // Merging null is a no-op.
    if (other == null) {
      return;
    }
    // Each field present in other overwrites this message's value, so a flag present as false in
    // other turns a true here into false; absent fields leave this message unchanged.
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    if (other.HasLevel) {
      Level = other.Level;
    }
    if (other.HasIncludePastMarketValues) {
      IncludePastMarketValues = other.IncludePastMarketValues;
    }
    if (other.HasIncludePastQuotes) {
      IncludePastQuotes = other.IncludePastQuotes;
    }
    if (other.HasIncludeSessionMarketValues) {
      IncludeSessionMarketValues = other.IncludeSessionMarketValues;
    }
    if (other.HasIncludeYields) {
      IncludeYields = other.IncludeYields;
    }
    if (other.HasIncludeSourcePrices) {
      IncludeSourcePrices = other.IncludeSourcePrices;
    }
    if (other.HasIncludeRequestsForQuotation) {
      IncludeRequestsForQuotation = other.IncludeRequestsForQuotation;
    }
    if (other.HasIncludeTradeAttributes) {
      IncludeTradeAttributes = other.IncludeTradeAttributes;
    }
    if (other.HasIncludeMarketState) {
      IncludeMarketState = other.IncludeMarketState;
    }
    if (other.HasIncludeOffMarketTrades) {
      IncludeOffMarketTrades = other.IncludeOffMarketTrades;
    }
    if (other.HasContributorId) {
      ContributorId = other.ContributorId;
    }
    if (other.HasIncludeCurrencyRate) {
      IncludeCurrencyRate = other.IncludeCurrencyRate;
    }
    if (other.HasDomSubscriptionType) {
      DomSubscriptionType = other.DomSubscriptionType;
    }
    if (other.HasIncludePremium) {
      IncludePremium = other.IncludePremium;
    }
    // Extensions are merged through the library, with _extensions passed by ref so it can be
    // assigned when this message has none yet.
    pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    // Fields in the stream are read through InternalMergeFrom on top of what this message already
    // holds, so values the input doesn't carry stay as they are.
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 closes a group, so reading stops and control returns to the reader of the
    // enclosing group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unmatched tags go first to the extension registry attached to the input. Only tags
          // that no registered extension claims, including known field numbers sent with an
          // unexpected wire type, are kept as unknown fields.
          if (!pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input)) {
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          }
          break;
        case 8: {
          ContractId = input.ReadUInt32();
          break;
        }
        case 16: {
          // Any uint is accepted here; nothing checks it against the Level enum.
          Level = input.ReadUInt32();
          break;
        }
        case 24: {
          IncludePastMarketValues = input.ReadBool();
          break;
        }
        case 40: {
          IncludePastQuotes = input.ReadBool();
          break;
        }
        case 58: {
          ContributorId = input.ReadString();
          break;
        }
        case 64: {
          IncludeYields = input.ReadBool();
          break;
        }
        case 72: {
          IncludeSessionMarketValues = input.ReadBool();
          break;
        }
        case 80: {
          IncludeSourcePrices = input.ReadBool();
          break;
        }
        case 88: {
          IncludeRequestsForQuotation = input.ReadBool();
          break;
        }
        case 96: {
          IncludeTradeAttributes = input.ReadBool();
          break;
        }
        case 104: {
          IncludeMarketState = input.ReadBool();
          break;
        }
        case 112: {
          // Tag 112 is field 14 as a varint; repeated tags simply overwrite, so the last RequestId
          // read wins.
          RequestId = input.ReadUInt32();
          break;
        }
        case 120: {
          IncludeOffMarketTrades = input.ReadBool();
          break;
        }
        // ReadTag returns the decoded tag, so the two wire bytes 128, 1 arrive here as the single
        // value 128, field 16 as a varint.
        case 128: {
          IncludeCurrencyRate = input.ReadBool();
          break;
        }
        case 136: {
          DomSubscriptionType = input.ReadUInt32();
          break;
        }
        case 144: {
          IncludePremium = input.ReadBool();
          break;
        }
      }
    }
  }

  /// <summary>
  /// The extension accessors all delegate to pb::ExtensionSet and pass _extensions by ref, so
  /// setting or initialising an extension can create the set on first use.
  /// </summary>
  public TValue GetExtension<TValue>(pb::Extension<MarketDataSubscription, TValue> extension) {
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  /// <summary>
  /// For a repeated extension that isn't present this can return null; GetOrInitializeExtension
  /// creates and stores an empty list instead, ready for items to be added.
  /// </summary>
  public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<MarketDataSubscription, TValue> extension) {
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<MarketDataSubscription, TValue> extension) {
    return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension);
  }
  public void SetExtension<TValue>(pb::Extension<MarketDataSubscription, TValue> extension, TValue value) {
    pb::ExtensionSet.Set(ref _extensions, extension, value);
  }
  public bool HasExtension<TValue>(pb::Extension<MarketDataSubscription, TValue> extension) {
    return pb::ExtensionSet.Has(ref _extensions, extension);
  }
  /// <summary>
  /// Removes the extension's value so that HasExtension reports it absent and it is no longer
  /// written.
  /// </summary>
  public void ClearExtension<TValue>(pb::Extension<MarketDataSubscription, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }
  public void ClearExtension<TValue>(pb::RepeatedExtension<MarketDataSubscription, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }

  #region Nested types
  /// <summary>Container for nested types declared in the MarketDataSubscription message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Numeric values don't follow declaration order: Settlements (5) and EndOfDay (6) are listed
    /// before Trades (1), and TradesBbaDetailedDom is 7. The Level property stays a uint and isn't
    /// converted to this enum in this class.
    /// </summary>
    public enum Level {
      [pbr::OriginalName("LEVEL_NONE")] None = 0,
      [pbr::OriginalName("LEVEL_SETTLEMENTS")] Settlements = 5,
      [pbr::OriginalName("LEVEL_END_OF_DAY")] EndOfDay = 6,
      [pbr::OriginalName("LEVEL_TRADES")] Trades = 1,
      [pbr::OriginalName("LEVEL_TRADES_BBA")] TradesBba = 2,
      [pbr::OriginalName("LEVEL_TRADES_BBA_VOLUMES")] TradesBbaVolumes = 3,
      [pbr::OriginalName("LEVEL_TRADES_BBA_DOM")] TradesBbaDom = 4,
      [pbr::OriginalName("LEVEL_TRADES_BBA_DETAILED_DOM")] TradesBbaDetailedDom = 7,
    }

    /// <summary>
    /// DomType values run from 0 to 2; the DomSubscriptionType property holds a plain uint and
    /// isn't tied to this enum in this class.
    /// </summary>
    public enum DomType {
      [pbr::OriginalName("DOM_TYPE_COMBINED")] Combined = 0,
      [pbr::OriginalName("DOM_TYPE_IMPLIED")] Implied = 1,
      [pbr::OriginalName("DOM_TYPE_IMPLIED_AND_COMBINED")] ImpliedAndCombined = 2,
    }

  }
  #endregion

}

}

#endregion Designer generated code
