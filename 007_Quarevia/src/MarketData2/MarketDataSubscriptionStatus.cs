/*
 * Holds one market data subscription status record as a protocol buffers message with optional
 * fields, and converts it to and from the binary wire format. Scalar fields record whether they
 * were set through bits in _hasBits0, while the two strings and the Details submessage use null to
 * mean absent. Parsing goes from MergeFrom(CodedInputStream) into InternalMergeFrom, which
 * switches on each tag and calls the property setters so presence is recorded; writing goes from
 * WriteTo into InternalWriteTo, and CalculateSize has to predict exactly the bytes that method
 * emits. Tags it does not recognise are offered to the extension set first and are otherwise kept
 * as unknown fields, so they survive a parse and rewrite. Clone, Equals, GetHashCode, the size and
 * write paths and both MergeFrom methods each walk the same field list, so a new field has to be
 * added to all of them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

  /// <summary>MarketDataSubscriptionStatus message attributes.</summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class MarketDataSubscriptionStatus : pb::IExtendableMessage<MarketDataSubscriptionStatus>, pb::IBufferMessage {
    /// <summary>
    /// One shared parser for the type; its factory builds an empty instance that parsing then fills
    /// through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<MarketDataSubscriptionStatus> _parser = new pb::MessageParser<MarketDataSubscriptionStatus>(() => new MarketDataSubscriptionStatus());
    /// <summary>
    /// Stays null until a tag that is neither a known field nor a registered extension is read or
    /// merged in; every method that uses it checks for null or goes through a static helper.
    /// </summary>
    pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Null until an extension is set, read or merged; the static ExtensionSet helpers take it by
    /// ref so they can create it on first use.
    /// </summary>
    pb::ExtensionSet<MarketDataSubscriptionStatus> _extensions;
    private pb::ExtensionSet<MarketDataSubscriptionStatus> _Extensions { get { return _extensions; } }
    /// <summary>
    /// Presence bits for the scalar fields, one mask each: 1 ContractId, 2 StatusCode, 4 Level, 8
    /// PastQuotesIncluded, 16 YieldsIncluded, 32 SessionMarketValuesIncluded, 64
    /// SourcePriceIncluded, 128 RequestsForQuotationIncluded, 256 TradeAttributesIncluded, 512
    /// MarketStateIncluded, 1024 RequestId, 2048 OffMarketTradesIncluded, 4096
    /// CurrencyRateIncluded, 8192 ActualDomSubscriptionType, 16384 PremiumIncluded. The masks do
    /// not follow field-number order, so each getter, setter, Has and Clear must use the same mask
    /// as its own field.
    /// </summary>
    private int _hasBits0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public static pb::MessageParser<MarketDataSubscriptionStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position: this message is entry 1 in the message types of the
      // file descriptor kept by MarketData2Reflection, so that order and this index have to agree.
      get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public MarketDataSubscriptionStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public MarketDataSubscriptionStatus(MarketDataSubscriptionStatus other) : this() {
      // The presence bits are copied whole, so the copy reports exactly the same set and unset
      // fields; the backing values follow, including stale values behind cleared bits, which stay
      // hidden because the getters check the bit.
      _hasBits0 = other._hasBits0;
      contractId_ = other.contractId_;
      statusCode_ = other.statusCode_;
      level_ = other.level_;
      // Strings are immutable in .NET, so sharing the reference with the source is enough; null is
      // carried over too and keeps the field unset.
      textMessage_ = other.textMessage_;
      // Details is a mutable message, so it is deep-cloned; without this, changing the copy's
      // Details would also change the original. A null Details stays null, which keeps it absent.
      details_ = other.details_ != null ? other.details_.Clone() : null;
      pastQuotesIncluded_ = other.pastQuotesIncluded_;
      sessionMarketValuesIncluded_ = other.sessionMarketValuesIncluded_;
      yieldsIncluded_ = other.yieldsIncluded_;
      sourcePriceIncluded_ = other.sourcePriceIncluded_;
      requestsForQuotationIncluded_ = other.requestsForQuotationIncluded_;
      tradeAttributesIncluded_ = other.tradeAttributesIncluded_;
      marketStateIncluded_ = other.marketStateIncluded_;
      offMarketTradesIncluded_ = other.offMarketTradesIncluded_;
      currencyRateIncluded_ = other.currencyRateIncluded_;
      requestId_ = other.requestId_;
      contributorId_ = other.contributorId_;
      actualDomSubscriptionType_ = other.actualDomSubscriptionType_;
      premiumIncluded_ = other.premiumIncluded_;
      // The static Clone helpers accept null, so a source with no unknown fields or extensions
      // produces a copy that has none either.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      _extensions = pb::ExtensionSet.Clone(other._extensions);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public MarketDataSubscriptionStatus Clone() {
      // Returns a deep copy through the copy constructor; nothing but the immutable strings is
      // shared with this instance.
      return new MarketDataSubscriptionStatus(this);
    }

    /// <summary>Field number for the "contract_id" field.</summary>
    public const int ContractIdFieldNumber = 1;
    /// <summary>
    /// Value the getter reports while bit 1 is clear, whatever contractId_ holds at that moment.
    /// </summary>
    private static readonly uint ContractIdDefaultValue = 0;

    private uint contractId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public uint ContractId {
      // Returns the stored value only when bit 1 is set. After ContractId = 7 and then
      // ClearContractId(), contractId_ still holds 7, but this getter returns 0 because the bit is
      // gone.
      get { if ((_hasBits0 & 1) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
      set {
        // Setting the bit marks the field present even when the value equals the default, so
        // ContractId = 0 is still written out and HasContractId becomes true.
        _hasBits0 |= 1;
        contractId_ = value;
      }
    }
    /// <summary>Gets whether the "contract_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasContractId {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "contract_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearContractId() {
      // Drops only the presence bit and leaves the old value in contractId_; the getter, Equals,
      // the writer and MergeFrom all go through the bit, so that old value stays invisible.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "status_code" field.</summary>
    public const int StatusCodeFieldNumber = 2;
    private static readonly uint StatusCodeDefaultValue = 0;

    private uint statusCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public uint StatusCode {
      // Same bit-gated pattern with mask 2; the stored uint is what the Types.StatusCode enum
      // values are compared against.
      get { if ((_hasBits0 & 2) != 0) { return statusCode_; } else { return StatusCodeDefaultValue; } }
      set {
        // Any uint is accepted here, including numbers that the Types.StatusCode enum does not
        // list.
        _hasBits0 |= 2;
        statusCode_ = value;
      }
    }
    /// <summary>Gets whether the "status_code" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasStatusCode {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "status_code" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearStatusCode() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 3;
    private static readonly uint LevelDefaultValue = 0;

    private uint level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public uint Level {
      // Same bit-gated pattern with mask 4; an unset Level reads as 0.
      get { if ((_hasBits0 & 4) != 0) { return level_; } else { return LevelDefaultValue; } }
      set {
        _hasBits0 |= 4;
        level_ = value;
      }
    }
    /// <summary>Gets whether the "level" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasLevel {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "level" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearLevel() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "text_message" field.</summary>
    public const int TextMessageFieldNumber = 4;
    /// <summary>
    /// What the getter returns while textMessage_ is null, that is while the field is unset.
    /// </summary>
    private static readonly string TextMessageDefaultValue = "";

    private string textMessage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    [global::System.Obsolete]
    public string TextMessage {
      // Null in textMessage_ means unset, and the getter turns that into the empty-string default
      // rather than returning null.
      get { return textMessage_ ?? TextMessageDefaultValue; }
      set {
        // Null is rejected here, so the only way to unset the field is ClearTextMessage; an empty
        // string is accepted and counts as set.
        textMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "text_message" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    [global::System.Obsolete]
    public bool HasTextMessage {
      // Presence comes from the reference rather than from a bit, so TextMessage = "" makes this
      // true and the empty string is then written to the wire.
      get { return textMessage_ != null; }
    }
    /// <summary>Clears the value of the "text_message" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    [global::System.Obsolete]
    public void ClearTextMessage() {
      // Setting the reference back to null is the whole unset operation for this string field.
      textMessage_ = null;
    }

    /// <summary>Field number for the "details" field.</summary>
    public const int DetailsFieldNumber = 18;
    /// <summary>
    /// Has no presence bit: a null reference means absent, and every path that reads it (copy,
    /// equality, hash, size, write, merge) checks for null first.
    /// </summary>
    private global::Shared1.Text details_;
    /// <summary>Gets or sets the details.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public global::Shared1.Text Details {
      // Can return null, unlike the scalar and string getters, so callers must check before using
      // it.
      get { return details_; }
      set {
        // Assigning null is how this field is cleared, since it has no Clear method or Has
        // property.
        details_ = value;
      }
    }

    /// <summary>Field number for the "past_quotes_included" field.</summary>
    public const int PastQuotesIncludedFieldNumber = 6;
    private static readonly bool PastQuotesIncludedDefaultValue = false;

    private bool pastQuotesIncluded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool PastQuotesIncluded {
      // Bit 8 gates this flag; an unset flag reads as false, the same as one explicitly set to
      // false.
      get { if ((_hasBits0 & 8) != 0) { return pastQuotesIncluded_; } else { return PastQuotesIncludedDefaultValue; } }
      set {
        _hasBits0 |= 8;
        pastQuotesIncluded_ = value;
      }
    }
    /// <summary>Gets whether the "past_quotes_included" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasPastQuotesIncluded {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "past_quotes_included" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearPastQuotesIncluded() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "session_market_values_included" field.</summary>
    public const int SessionMarketValuesIncludedFieldNumber = 10;
    private static readonly bool SessionMarketValuesIncludedDefaultValue = false;

    private bool sessionMarketValuesIncluded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool SessionMarketValuesIncluded {
      // This flag uses mask 32 while YieldsIncluded, with the lower field number 9, uses 16, which
      // shows the masks are not ordered by field number.
      get { if ((_hasBits0 & 32) != 0) { return sessionMarketValuesIncluded_; } else { return SessionMarketValuesIncludedDefaultValue; } }
      set {
        _hasBits0 |= 32;
        sessionMarketValuesIncluded_ = value;
      }
    }
    /// <summary>Gets whether the "session_market_values_included" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasSessionMarketValuesIncluded {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "session_market_values_included" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearSessionMarketValuesIncluded() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "yields_included" field.</summary>
    public const int YieldsIncludedFieldNumber = 9;
    private static readonly bool YieldsIncludedDefaultValue = false;

    private bool yieldsIncluded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool YieldsIncluded {
      // Mask 16 belongs to this field, number 9.
      get { if ((_hasBits0 & 16) != 0) { return yieldsIncluded_; } else { return YieldsIncludedDefaultValue; } }
      set {
        _hasBits0 |= 16;
        yieldsIncluded_ = value;
      }
    }
    /// <summary>Gets whether the "yields_included" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasYieldsIncluded {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "yields_included" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearYieldsIncluded() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "source_price_included" field.</summary>
    public const int SourcePriceIncludedFieldNumber = 11;
    private static readonly bool SourcePriceIncludedDefaultValue = false;

    private bool sourcePriceIncluded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool SourcePriceIncluded {
      // Mask 64 gates this flag; an unset flag reads as false.
      get { if ((_hasBits0 & 64) != 0) { return sourcePriceIncluded_; } else { return SourcePriceIncludedDefaultValue; } }
      set {
        _hasBits0 |= 64;
        sourcePriceIncluded_ = value;
      }
    }
    /// <summary>Gets whether the "source_price_included" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasSourcePriceIncluded {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "source_price_included" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearSourcePriceIncluded() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "requests_for_quotation_included" field.</summary>
    public const int RequestsForQuotationIncludedFieldNumber = 12;
    private static readonly bool RequestsForQuotationIncludedDefaultValue = false;

    private bool requestsForQuotationIncluded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool RequestsForQuotationIncluded {
      // Mask 128 gates this flag.
      get { if ((_hasBits0 & 128) != 0) { return requestsForQuotationIncluded_; } else { return RequestsForQuotationIncludedDefaultValue; } }
      set {
        _hasBits0 |= 128;
        requestsForQuotationIncluded_ = value;
      }
    }
    /// <summary>Gets whether the "requests_for_quotation_included" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasRequestsForQuotationIncluded {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "requests_for_quotation_included" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearRequestsForQuotationIncluded() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "trade_attributes_included" field.</summary>
    public const int TradeAttributesIncludedFieldNumber = 13;
    private static readonly bool TradeAttributesIncludedDefaultValue = false;

    private bool tradeAttributesIncluded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool TradeAttributesIncluded {
      // Mask 256 gates this flag.
      get { if ((_hasBits0 & 256) != 0) { return tradeAttributesIncluded_; } else { return TradeAttributesIncludedDefaultValue; } }
      set {
        _hasBits0 |= 256;
        tradeAttributesIncluded_ = value;
      }
    }
    /// <summary>Gets whether the "trade_attributes_included" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasTradeAttributesIncluded {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "trade_attributes_included" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearTradeAttributesIncluded() {
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "market_state_included" field.</summary>
    public const int MarketStateIncludedFieldNumber = 14;
    private static readonly bool MarketStateIncludedDefaultValue = false;

    private bool marketStateIncluded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool MarketStateIncluded {
      // Mask 512 gates this flag.
      get { if ((_hasBits0 & 512) != 0) { return marketStateIncluded_; } else { return MarketStateIncludedDefaultValue; } }
      set {
        _hasBits0 |= 512;
        marketStateIncluded_ = value;
      }
    }
    /// <summary>Gets whether the "market_state_included" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasMarketStateIncluded {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "market_state_included" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearMarketStateIncluded() {
      _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "off_market_trades_included" field.</summary>
    public const int OffMarketTradesIncludedFieldNumber = 16;
    private static readonly bool OffMarketTradesIncludedDefaultValue = false;

    private bool offMarketTradesIncluded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool OffMarketTradesIncluded {
      // Mask 2048 gates this flag, although its field number 16 comes after RequestId (15), which
      // holds 1024.
      get { if ((_hasBits0 & 2048) != 0) { return offMarketTradesIncluded_; } else { return OffMarketTradesIncludedDefaultValue; } }
      set {
        _hasBits0 |= 2048;
        offMarketTradesIncluded_ = value;
      }
    }
    /// <summary>Gets whether the "off_market_trades_included" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasOffMarketTradesIncluded {
      get { return (_hasBits0 & 2048) != 0; }
    }
    /// <summary>Clears the value of the "off_market_trades_included" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearOffMarketTradesIncluded() {
      _hasBits0 &= ~2048;
    }

    /// <summary>Field number for the "currency_rate_included" field.</summary>
    public const int CurrencyRateIncludedFieldNumber = 17;
    private static readonly bool CurrencyRateIncludedDefaultValue = false;

    private bool currencyRateIncluded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool CurrencyRateIncluded {
      // Mask 4096 gates this flag.
      get { if ((_hasBits0 & 4096) != 0) { return currencyRateIncluded_; } else { return CurrencyRateIncludedDefaultValue; } }
      set {
        _hasBits0 |= 4096;
        currencyRateIncluded_ = value;
      }
    }
    /// <summary>Gets whether the "currency_rate_included" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasCurrencyRateIncluded {
      get { return (_hasBits0 & 4096) != 0; }
    }
    /// <summary>Clears the value of the "currency_rate_included" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearCurrencyRateIncluded() {
      _hasBits0 &= ~4096;
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 15;
    private static readonly uint RequestIdDefaultValue = 0;

    private uint requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public uint RequestId {
      // Mask 1024 gates this value; an unset RequestId reads as 0 and cannot be told apart from 0
      // through the getter alone, only through HasRequestId.
      get { if ((_hasBits0 & 1024) != 0) { return requestId_; } else { return RequestIdDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        requestId_ = value;
      }
    }
    /// <summary>Gets whether the "request_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasRequestId {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "request_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearRequestId() {
      _hasBits0 &= ~1024;
    }

    /// <summary>Field number for the "contributor_id" field.</summary>
    public const int ContributorIdFieldNumber = 8;
    private static readonly string ContributorIdDefaultValue = "";

    private string contributorId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public string ContributorId {
      // Null in contributorId_ means unset; the getter then returns the empty-string default.
      get { return contributorId_ ?? ContributorIdDefaultValue; }
      set {
        // Null is rejected; use ClearContributorId to unset the field.
        contributorId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "contributor_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasContributorId {
      // Presence is tracked by the reference, so an empty string still counts as set and is
      // serialized.
      get { return contributorId_ != null; }
    }
    /// <summary>Clears the value of the "contributor_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearContributorId() {
      contributorId_ = null;
    }

    /// <summary>Field number for the "actual_dom_subscription_type" field.</summary>
    public const int ActualDomSubscriptionTypeFieldNumber = 19;
    private static readonly uint ActualDomSubscriptionTypeDefaultValue = 0;

    private uint actualDomSubscriptionType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public uint ActualDomSubscriptionType {
      // Mask 8192 gates this value; the field number 19 needs a two-byte tag when it is written.
      get { if ((_hasBits0 & 8192) != 0) { return actualDomSubscriptionType_; } else { return ActualDomSubscriptionTypeDefaultValue; } }
      set {
        _hasBits0 |= 8192;
        actualDomSubscriptionType_ = value;
      }
    }
    /// <summary>Gets whether the "actual_dom_subscription_type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasActualDomSubscriptionType {
      get { return (_hasBits0 & 8192) != 0; }
    }
    /// <summary>Clears the value of the "actual_dom_subscription_type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearActualDomSubscriptionType() {
      _hasBits0 &= ~8192;
    }

    /// <summary>Field number for the "premium_included" field.</summary>
    public const int PremiumIncludedFieldNumber = 20;
    private static readonly bool PremiumIncludedDefaultValue = false;

    private bool premiumIncluded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool PremiumIncluded {
      // Mask 16384 is the highest bit in use, so fifteen of the int's bits are taken.
      get { if ((_hasBits0 & 16384) != 0) { return premiumIncluded_; } else { return PremiumIncludedDefaultValue; } }
      set {
        _hasBits0 |= 16384;
        premiumIncluded_ = value;
      }
    }
    /// <summary>Gets whether the "premium_included" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool HasPremiumIncluded {
      get { return (_hasBits0 & 16384) != 0; }
    }
    /// <summary>Clears the value of the "premium_included" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void ClearPremiumIncluded() {
      _hasBits0 &= ~16384;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public override bool Equals(object other) {
      // A null argument or an object of another type gives null after the cast, and the typed
      // overload then returns false.
      return Equals(other as MarketDataSubscriptionStatus);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public bool Equals(MarketDataSubscriptionStatus other) {
      // A null other is never equal to an existing instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Comparing an instance with itself skips the field walk.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares values as the getters report them, so an unset scalar and one explicitly set to
      // its default compare equal: unset ContractId and ContractId = 0 both read as 0 here.
      if (ContractId != other.ContractId) return false;
      if (StatusCode != other.StatusCode) return false;
      if (Level != other.Level) return false;
      // String comparison through != is ordinal value equality in C#, and both sides already read
      // "" when unset.
      if (TextMessage != other.TextMessage) return false;
      // object.Equals returns true when both Details are null and otherwise calls the message's
      // own Equals, so a null on one side only gives false.
      if (!object.Equals(Details, other.Details)) return false;
      if (PastQuotesIncluded != other.PastQuotesIncluded) return false;
      if (SessionMarketValuesIncluded != other.SessionMarketValuesIncluded) return false;
      if (YieldsIncluded != other.YieldsIncluded) return false;
      if (SourcePriceIncluded != other.SourcePriceIncluded) return false;
      if (RequestsForQuotationIncluded != other.RequestsForQuotationIncluded) return false;
      if (TradeAttributesIncluded != other.TradeAttributesIncluded) return false;
      if (MarketStateIncluded != other.MarketStateIncluded) return false;
      if (OffMarketTradesIncluded != other.OffMarketTradesIncluded) return false;
      if (CurrencyRateIncluded != other.CurrencyRateIncluded) return false;
      if (RequestId != other.RequestId) return false;
      if (ContributorId != other.ContributorId) return false;
      if (ActualDomSubscriptionType != other.ActualDomSubscriptionType) return false;
      if (PremiumIncluded != other.PremiumIncluded) return false;
      // Extensions are compared through the static object.Equals, which handles a null set on
      // either or both sides.
      if (!Equals(_extensions, other._extensions)) {
        return false;
      }
      // Unknown fields count towards equality, so two messages that hold the same known values but
      // kept different unrecognised data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public override int GetHashCode() {
      // Starts from 1 and XORs in the hash of each present field, using the Has checks rather than
      // the values, so unset fields add nothing.
      int hash = 1;
      // For a uint the hash is the value itself, so ContractId = 0 leaves the hash unchanged,
      // while ContractId = 5 turns 1 into 1 ^ 5 = 4.
      if (HasContractId) hash ^= ContractId.GetHashCode();
      if (HasStatusCode) hash ^= StatusCode.GetHashCode();
      if (HasLevel) hash ^= Level.GetHashCode();
      if (HasTextMessage) hash ^= TextMessage.GetHashCode();
      // Details has no Has property, so presence is tested on the backing reference.
      if (details_ != null) hash ^= Details.GetHashCode();
      if (HasPastQuotesIncluded) hash ^= PastQuotesIncluded.GetHashCode();
      if (HasSessionMarketValuesIncluded) hash ^= SessionMarketValuesIncluded.GetHashCode();
      if (HasYieldsIncluded) hash ^= YieldsIncluded.GetHashCode();
      if (HasSourcePriceIncluded) hash ^= SourcePriceIncluded.GetHashCode();
      if (HasRequestsForQuotationIncluded) hash ^= RequestsForQuotationIncluded.GetHashCode();
      if (HasTradeAttributesIncluded) hash ^= TradeAttributesIncluded.GetHashCode();
      if (HasMarketStateIncluded) hash ^= MarketStateIncluded.GetHashCode();
      if (HasOffMarketTradesIncluded) hash ^= OffMarketTradesIncluded.GetHashCode();
      if (HasCurrencyRateIncluded) hash ^= CurrencyRateIncluded.GetHashCode();
      if (HasRequestId) hash ^= RequestId.GetHashCode();
      if (HasContributorId) hash ^= ContributorId.GetHashCode();
      if (HasActualDomSubscriptionType) hash ^= ActualDomSubscriptionType.GetHashCode();
      if (HasPremiumIncluded) hash ^= PremiumIncluded.GetHashCode();
      // Extensions and unknown fields are mixed in only when their sets exist.
      if (_extensions != null) {
        hash ^= _extensions.GetHashCode();
      }
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public override string ToString() {
      // Renders the message as JSON text with the library's diagnostic formatter, which is also
      // what the debugger display attribute shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to the library, which calls InternalWriteTo below with a WriteContext.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field-number order (1, 2, 3, 4, 6, 8, 9, 10 and so on up
      // to 20), each only when present. A tag is field number shifted left by three, OR'd with the
      // wire type: ContractId is field 1 with varint type 0, so its tag is 1 << 3 | 0 = 8.
      if (HasContractId) {
        output.WriteRawTag(8);
        output.WriteUInt32(ContractId);
      }
      if (HasStatusCode) {
        output.WriteRawTag(16);
        output.WriteUInt32(StatusCode);
      }
      if (HasLevel) {
        output.WriteRawTag(24);
        output.WriteUInt32(Level);
      }
      if (HasTextMessage) {
        // Strings use length-delimited wire type 2, so field 4 gives 4 << 3 | 2 = 34; WriteString
        // adds the length prefix before the UTF-8 bytes.
        output.WriteRawTag(34);
        output.WriteString(TextMessage);
      }
      if (HasPastQuotesIncluded) {
        // Field 6 as a varint gives 6 << 3 = 48; a bool is written as a one-byte varint.
        output.WriteRawTag(48);
        output.WriteBool(PastQuotesIncluded);
      }
      if (HasContributorId) {
        // Field 8, length-delimited: 8 << 3 | 2 = 66.
        output.WriteRawTag(66);
        output.WriteString(ContributorId);
      }
      if (HasYieldsIncluded) {
        output.WriteRawTag(72);
        output.WriteBool(YieldsIncluded);
      }
      if (HasSessionMarketValuesIncluded) {
        output.WriteRawTag(80);
        output.WriteBool(SessionMarketValuesIncluded);
      }
      if (HasSourcePriceIncluded) {
        output.WriteRawTag(88);
        output.WriteBool(SourcePriceIncluded);
      }
      if (HasRequestsForQuotationIncluded) {
        output.WriteRawTag(96);
        output.WriteBool(RequestsForQuotationIncluded);
      }
      if (HasTradeAttributesIncluded) {
        output.WriteRawTag(104);
        output.WriteBool(TradeAttributesIncluded);
      }
      if (HasMarketStateIncluded) {
        output.WriteRawTag(112);
        output.WriteBool(MarketStateIncluded);
      }
      if (HasRequestId) {
        // Field 15 gives 15 << 3 = 120, the largest tag that still fits in one varint byte.
        output.WriteRawTag(120);
        output.WriteUInt32(RequestId);
      }
      if (HasOffMarketTradesIncluded) {
        // Field 16 gives 16 << 3 = 128, which needs two varint bytes: low seven bits 0 with the
        // continuation bit set gives 128, then 1 for the remaining bits.
        output.WriteRawTag(128, 1);
        output.WriteBool(OffMarketTradesIncluded);
      }
      if (HasCurrencyRateIncluded) {
        output.WriteRawTag(136, 1);
        output.WriteBool(CurrencyRateIncluded);
      }
      if (details_ != null) {
        // Field 18, length-delimited: 18 << 3 | 2 = 146, written as the two varint bytes 146 and
        // 1; WriteMessage adds the submessage's length before its bytes.
        output.WriteRawTag(146, 1);
        output.WriteMessage(Details);
      }
      if (HasActualDomSubscriptionType) {
        // Field 19 as a varint: 19 << 3 = 152, again two bytes.
        output.WriteRawTag(152, 1);
        output.WriteUInt32(ActualDomSubscriptionType);
      }
      if (HasPremiumIncluded) {
        output.WriteRawTag(160, 1);
        output.WriteBool(PremiumIncluded);
      }
      // Extensions and then unknown fields go after all known fields, so data this type could not
      // interpret is passed on unchanged.
      if (_extensions != null) {
        _extensions.WriteTo(ref output);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public int CalculateSize() {
      // Must add up to exactly the byte count InternalWriteTo produces, since length prefixes are
      // built from it. Each term is tag bytes plus payload bytes: fields 1 to 15 take a one-byte
      // tag and fields 16 to 20 a two-byte tag.
      int size = 0;
      if (HasContractId) {
        // For example ContractId = 300 costs 1 tag byte plus 2 varint bytes (300 needs 9 bits,
        // seven per byte), so 3 in total.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
      }
      if (HasStatusCode) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StatusCode);
      }
      if (HasLevel) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Level);
      }
      if (HasTextMessage) {
        // ComputeStringSize covers both the length prefix and the UTF-8 bytes of the string.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TextMessage);
      }
      if (details_ != null) {
        // Two tag bytes for field 18, plus ComputeMessageSize, which counts the submessage's
        // length prefix and its bytes.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Details);
      }
      if (HasPastQuotesIncluded) {
        // One tag byte and one byte for the bool value.
        size += 1 + 1;
      }
      if (HasSessionMarketValuesIncluded) {
        size += 1 + 1;
      }
      if (HasYieldsIncluded) {
        size += 1 + 1;
      }
      if (HasSourcePriceIncluded) {
        size += 1 + 1;
      }
      if (HasRequestsForQuotationIncluded) {
        size += 1 + 1;
      }
      if (HasTradeAttributesIncluded) {
        size += 1 + 1;
      }
      if (HasMarketStateIncluded) {
        size += 1 + 1;
      }
      if (HasOffMarketTradesIncluded) {
        // Two tag bytes because field 16 is past 15, plus one for the bool.
        size += 2 + 1;
      }
      if (HasCurrencyRateIncluded) {
        size += 2 + 1;
      }
      if (HasRequestId) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestId);
      }
      if (HasContributorId) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ContributorId);
      }
      if (HasActualDomSubscriptionType) {
        // Field 19 needs a two-byte tag; the value costs one to five varint bytes depending on its
        // size.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ActualDomSubscriptionType);
      }
      if (HasPremiumIncluded) {
        size += 2 + 1;
      }
      // Extension and unknown-field sizes are added only when those sets exist, which matches the
      // write path.
      if (_extensions != null) {
        size += _extensions.CalculateSize();
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void MergeFrom(MarketDataSubscriptionStatus other) {
      // Merging from null changes nothing.
      if (other == null) {
        return;
      }
      // Only fields present in other are copied, so its unset fields never overwrite values here:
      // merging {RequestId = 9} into {ContractId = 3} leaves ContractId = 3 and RequestId = 9.
      if (other.HasContractId) {
        ContractId = other.ContractId;
      }
      if (other.HasStatusCode) {
        StatusCode = other.StatusCode;
      }
      if (other.HasLevel) {
        Level = other.Level;
      }
      if (other.HasTextMessage) {
        // The setter is used, so for a string field a present-but-empty value in other replaces a
        // value here.
        TextMessage = other.TextMessage;
      }
      // A present Details is merged field by field into this instance's Details rather than
      // replacing it; one is created first when this side has none.
      if (other.details_ != null) {
        if (details_ == null) {
          // Going through the setter means an empty Text is created before the merge, so after the
          // merge this side counts Details as present.
          Details = new global::Shared1.Text();
        }
        Details.MergeFrom(other.Details);
      }
      if (other.HasPastQuotesIncluded) {
        PastQuotesIncluded = other.PastQuotesIncluded;
      }
      if (other.HasSessionMarketValuesIncluded) {
        SessionMarketValuesIncluded = other.SessionMarketValuesIncluded;
      }
      if (other.HasYieldsIncluded) {
        YieldsIncluded = other.YieldsIncluded;
      }
      if (other.HasSourcePriceIncluded) {
        SourcePriceIncluded = other.SourcePriceIncluded;
      }
      if (other.HasRequestsForQuotationIncluded) {
        RequestsForQuotationIncluded = other.RequestsForQuotationIncluded;
      }
      if (other.HasTradeAttributesIncluded) {
        TradeAttributesIncluded = other.TradeAttributesIncluded;
      }
      if (other.HasMarketStateIncluded) {
        MarketStateIncluded = other.MarketStateIncluded;
      }
      if (other.HasOffMarketTradesIncluded) {
        OffMarketTradesIncluded = other.OffMarketTradesIncluded;
      }
      if (other.HasCurrencyRateIncluded) {
        CurrencyRateIncluded = other.CurrencyRateIncluded;
      }
      if (other.HasRequestId) {
        RequestId = other.RequestId;
      }
      if (other.HasContributorId) {
        ContributorId = other.ContributorId;
      }
      if (other.HasActualDomSubscriptionType) {
        ActualDomSubscriptionType = other.ActualDomSubscriptionType;
      }
      if (other.HasPremiumIncluded) {
        PremiumIncluded = other.PremiumIncluded;
      }
      // Static helpers by ref, so the sets here are created only when other has something to add.
      pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
      // The helper returns the set to keep, which may be a newly created one, so the result has to
      // be assigned back.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public void MergeFrom(pb::CodedInputStream input) {
      // The library reads the stream and calls InternalMergeFrom with a ParseContext; fields read
      // are merged into this instance, not into a fresh one.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        // The low three bits of a tag are its wire type, and 4 marks the end of a group; on
        // meeting one this method stops reading and leaves the rest to the caller.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        // The case labels are whole tag values, field number and wire type together, so a known
        // field number arriving with a different wire type falls through to default and is kept as
        // unknown data.
        switch (tag) {
          default:
            // An unrecognised tag is offered to the registered extensions first; if none claims
            // it, the field is stored in the unknown set so it is written out again later.
            if (pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input)) {
              continue;
            }
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // Assigning through the setter sets the presence bit; if the same tag appears again,
            // the later value wins.
            ContractId = input.ReadUInt32();
            break;
          }
          case 16: {
            StatusCode = input.ReadUInt32();
            break;
          }
          case 24: {
            Level = input.ReadUInt32();
            break;
          }
          case 34: {
            // ReadString decodes the length-prefixed UTF-8 bytes; an empty string read here still
            // counts as set.
            TextMessage = input.ReadString();
            break;
          }
          case 48: {
            PastQuotesIncluded = input.ReadBool();
            break;
          }
          case 66: {
            ContributorId = input.ReadString();
            break;
          }
          case 72: {
            YieldsIncluded = input.ReadBool();
            break;
          }
          case 80: {
            SessionMarketValuesIncluded = input.ReadBool();
            break;
          }
          case 88: {
            SourcePriceIncluded = input.ReadBool();
            break;
          }
          case 96: {
            RequestsForQuotationIncluded = input.ReadBool();
            break;
          }
          case 104: {
            TradeAttributesIncluded = input.ReadBool();
            break;
          }
          case 112: {
            MarketStateIncluded = input.ReadBool();
            break;
          }
          case 120: {
            RequestId = input.ReadUInt32();
            break;
          }
          // The two-byte tag has already been decoded to the single number 128, field 16 with wire
          // type 0.
          case 128: {
            OffMarketTradesIncluded = input.ReadBool();
            break;
          }
          case 136: {
            CurrencyRateIncluded = input.ReadBool();
            break;
          }
          case 146: {
            // If field 18 appears more than once, each occurrence is merged into the same Details
            // instance instead of replacing it.
            if (details_ == null) {
              Details = new global::Shared1.Text();
            }
            // ReadMessage reads the length prefix and parses only that many bytes into Details.
            input.ReadMessage(Details);
            break;
          }
          case 152: {
            ActualDomSubscriptionType = input.ReadUInt32();
            break;
          }
          case 160: {
            PremiumIncluded = input.ReadBool();
            break;
          }
        }
      }
    }

    #region Extensions
    /// <summary>Gets the value of the specified extension</summary>
    public TValue GetExtension<TValue>(pb::Extension<MarketDataSubscriptionStatus, TValue> extension) {
      // Returns the extension's value, or the extension's default when it is not set; the set is
      // passed by ref so the helper can use or create it.
      return pb::ExtensionSet.Get(ref _extensions, extension);
    }
    /// <summary>Gets the value of the specified repeated extension.</summary>
    public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<MarketDataSubscriptionStatus, TValue> extension) {
      return pb::ExtensionSet.Get(ref _extensions, extension);
    }
    /// <summary>Gets the value of the specified extension, initializing it if it isn't already set.</summary>
    public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<MarketDataSubscriptionStatus, TValue> extension) {
      // Unlike GetExtension, this one stores an empty repeated field when the extension is
      // missing, so later additions to the returned list are kept in the message.
      return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension);
    }
    /// <summary>Sets the value of the specified extension</summary>
    public void SetExtension<TValue>(pb::Extension<MarketDataSubscriptionStatus, TValue> extension, TValue value) {
      // May create _extensions on first use, after which it takes part in equality, hashing, size
      // and writing.
      pb::ExtensionSet.Set(ref _extensions, extension, value);
    }
    /// <summary>Returns true if the extension is set</summary>
    public bool HasExtension<TValue>(pb::Extension<MarketDataSubscriptionStatus, TValue> extension) {
      // Reports presence rather than value, so an extension set to its default still counts as
      // present.
      return pb::ExtensionSet.Has(ref _extensions, extension);
    }
    /// <summary>Clears the value of the specified extension</summary>
    public void ClearExtension<TValue>(pb::Extension<MarketDataSubscriptionStatus, TValue> extension) {
      pb::ExtensionSet.Clear(ref _extensions, extension);
    }
    /// <summary>Clears the value of the specified repeated extension</summary>
    public void ClearExtension<TValue>(pb::RepeatedExtension<MarketDataSubscriptionStatus, TValue> extension) {
      pb::ExtensionSet.Clear(ref _extensions, extension);
    }
    #endregion

    #region Nested types
    /// <summary>Container for nested types declared in the MarketDataSubscriptionStatus message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", "34.2")]
    public static class Types {
      /// <summary>
      /// The StatusCode property holds a plain uint, so it has to be cast to compare with these
      /// values, and values not listed here can still arrive. The values are not contiguous: 0 and
      /// 1, then 101 to 107, then 110.
      /// </summary>
      public enum StatusCode {
        [pbr::OriginalName("STATUS_CODE_SUCCESS")] Success = 0,
        [pbr::OriginalName("STATUS_CODE_DISCONNECTED")] Disconnected = 1,
        [pbr::OriginalName("STATUS_CODE_FAILURE")] Failure = 101,
        [pbr::OriginalName("STATUS_CODE_INVALID_PARAMS")] InvalidParams = 102,
        [pbr::OriginalName("STATUS_CODE_ACCESS_DENIED")] AccessDenied = 103,
        [pbr::OriginalName("STATUS_CODE_DELETED")] Deleted = 104,
        [pbr::OriginalName("STATUS_CODE_SUBSCRIPTION_LIMIT_VIOLATION")] SubscriptionLimitViolation = 105,
        [pbr::OriginalName("STATUS_CODE_CONTRIBUTOR_REQUIRED")] ContributorRequired = 106,
        [pbr::OriginalName("STATUS_CODE_SUBSCRIPTION_RATE_LIMIT_VIOLATION")] SubscriptionRateLimitViolation = 107,
        [pbr::OriginalName("STATUS_CODE_NOT_SUPPORTED")] NotSupported = 110,
      }

    }
    #endregion

  }
}

#endregion Designer generated code
