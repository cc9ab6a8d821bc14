/*
 * Defines the InformationRequest protocol-buffer message on Google.Protobuf. It holds an optional
 * uint transaction id, an optional subscribe flag and thirty-nine optional sub-request messages
 * from other namespaces; nothing here stops several of them being set at once. The two scalars
 * record presence in the _hasBits0 bitmask, while a sub-request counts as present exactly when its
 * field is non-null. Encoding runs through WriteTo or CalculateSize into InternalWriteTo, and
 * decoding runs through Parser or MergeFrom(CodedInputStream) into InternalMergeFrom, which
 * dispatches on wire tags and hands anything unrecognized to the extension set, then the
 * unknown-field set. Equals, GetHashCode, Clone and both MergeFrom overloads each walk the same
 * field list, so a field added to one must be added to all.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace WebAPI2 {

  #region Messages
  /// <summary>
  /// InformationRequest
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class InformationRequest : pb::IExtendableMessage<InformationRequest>, pb::IMessage<InformationRequest>
      , pb::IBufferMessage
      {
    /// <summary>
    /// Shared parser whose factory lambda yields a new, empty InformationRequest on every call.
    /// Each parse therefore starts from a message with no presence bits, null sub-requests and no
    /// extensions, and the input is merged into that fresh instance.
    /// </summary>
    private static readonly pb::MessageParser<InformationRequest> _parser = new pb::MessageParser<InformationRequest>(() => new InformationRequest());
    /// <summary>
    /// Keeps fields read from the wire that match no case in InternalMergeFrom and no known
    /// extension. They are cloned, compared in Equals, hashed, counted in CalculateSize and written
    /// back after all known fields, so a decode-encode round trip keeps data this class does not
    /// itself understand.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Extension values attached to this message. The field starts null. Every member here either
    /// checks it for null or passes it by ref to an ExtensionSet helper, so the helper can assign a
    /// set to this field itself.
    /// </summary>
    private pb::ExtensionSet<InformationRequest> _extensions;
    /// <summary>
    /// Presence bitmask for the two scalar fields: bit value 1 marks Id and bit value 2 marks
    /// Subscribe. Message-typed fields need no bit because null already means absent. Example:
    /// setting only Subscribe leaves _hasBits0 == 2, so HasId is false and Id reads as 0.
    /// </summary>
    private int _hasBits0;

    /// <summary>
    /// Returns the same reference as _extensions, null included, and adds no logic of its own.
    /// </summary>
    pb::ExtensionSet<InformationRequest> _Extensions => _extensions;

    /// <summary>
    /// Decoding entry point: Parser.ParseFrom obtains an instance from the factory in _parser and
    /// fills it by merging the input. Fields absent from the bytes therefore stay unset in the
    /// result, with their presence checks returning false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<InformationRequest> Parser { get { return _parser; } }

    /// <summary>
    /// Reflection metadata, fetched by position as entry 2 of the MessageTypes list in the
    /// Webapi2Reflection file descriptor. The lookup depends on the order of that list, not on a
    /// name.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::Reflection.MessageDescriptor Descriptor {
      get { return global::WebAPI2.Webapi2Reflection.Descriptor.MessageTypes[2]; }
    }

    /// <summary>
    /// Explicit IMessage implementation that forwards to the static Descriptor, so code holding
    /// only an IMessage reaches the same metadata object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pb::Reflection.MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its default: _hasBits0 is 0, all sub-requests are null and neither
    /// extensions nor unknown fields exist yet.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public InformationRequest() {
    }

    /// <summary>
    /// Copy constructor used by Clone. The presence mask and both scalars are copied by value. Each
    /// non-null sub-request is replaced by its own Clone, so the copy holds its own sub-request
    /// objects rather than references to the source's. Null sub-requests stay null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public InformationRequest(InformationRequest other) : this() {
      // The mask must travel with the raw values. Copying id_ alone would leave HasId false, so
      // the copy would read Id as 0 and leave it out of its output.
      _hasBits0 = other._hasBits0;
      id_ = other.id_;
      subscribe_ = other.subscribe_;
      // The null check comes before Clone so an absent sub-request stays absent. An empty
      // sub-message in its place would count as present, change equality and be written as a tag
      // with length 0.
      accountsRequest_ = other.accountsRequest_ != null ? other.accountsRequest_.Clone() : null;
      symbolResolutionRequest_ = other.symbolResolutionRequest_ != null ? other.symbolResolutionRequest_.Clone() : null;
      lastStatementBalancesRequest_ = other.lastStatementBalancesRequest_ != null ? other.lastStatementBalancesRequest_.Clone() : null;
      currencyRatesRequest_ = other.currencyRatesRequest_ != null ? other.currencyRatesRequest_.Clone() : null;
      currencyRateSourcesRequest_ = other.currencyRateSourcesRequest_ != null ? other.currencyRateSourcesRequest_.Clone() : null;
      sessionInformationRequest_ = other.sessionInformationRequest_ != null ? other.sessionInformationRequest_.Clone() : null;
      historicalOrdersRequest_ = other.historicalOrdersRequest_ != null ? other.historicalOrdersRequest_.Clone() : null;
      optionMaturityListRequest_ = other.optionMaturityListRequest_ != null ? other.optionMaturityListRequest_.Clone() : null;
      instrumentGroupRequest_ = other.instrumentGroupRequest_ != null ? other.instrumentGroupRequest_.Clone() : null;
      atTheMoneyStrikeRequest_ = other.atTheMoneyStrikeRequest_ != null ? other.atTheMoneyStrikeRequest_.Clone() : null;
      strategyDefinitionRequest_ = other.strategyDefinitionRequest_ != null ? other.strategyDefinitionRequest_.Clone() : null;
      sessionTimerangeRequest_ = other.sessionTimerangeRequest_ != null ? other.sessionTimerangeRequest_.Clone() : null;
      tradingDayTimerangeRequest_ = other.tradingDayTimerangeRequest_ != null ? other.tradingDayTimerangeRequest_.Clone() : null;
      orderEntitlementRequest_ = other.orderEntitlementRequest_ != null ? other.orderEntitlementRequest_.Clone() : null;
      symbolCategoryListRequest_ = other.symbolCategoryListRequest_ != null ? other.symbolCategoryListRequest_.Clone() : null;
      symbolCategoryRequest_ = other.symbolCategoryRequest_ != null ? other.symbolCategoryRequest_.Clone() : null;
      symbolCategoryListByInstrumentTypeRequest_ = other.symbolCategoryListByInstrumentTypeRequest_ != null ? other.symbolCategoryListByInstrumentTypeRequest_.Clone() : null;
      symbolListRequest_ = other.symbolListRequest_ != null ? other.symbolListRequest_.Clone() : null;
      symbolRequest_ = other.symbolRequest_ != null ? other.symbolRequest_.Clone() : null;
      contractMetadataRequest_ = other.contractMetadataRequest_ != null ? other.contractMetadataRequest_.Clone() : null;
      algoStrategyDefinitionRequest_ = other.algoStrategyDefinitionRequest_ != null ? other.algoStrategyDefinitionRequest_.Clone() : null;
      contributorMetadataRequest_ = other.contributorMetadataRequest_ != null ? other.contributorMetadataRequest_.Clone() : null;
      apiLimitRequest_ = other.apiLimitRequest_ != null ? other.apiLimitRequest_.Clone() : null;
      brokerageTradingFeatureEntitlementRequest_ = other.brokerageTradingFeatureEntitlementRequest_ != null ? other.brokerageTradingFeatureEntitlementRequest_.Clone() : null;
      orderStatusRequest_ = other.orderStatusRequest_ != null ? other.orderStatusRequest_.Clone() : null;
      productSearchRequest_ = other.productSearchRequest_ != null ? other.productSearchRequest_.Clone() : null;
      marketStateMetadataRequest_ = other.marketStateMetadataRequest_ != null ? other.marketStateMetadataRequest_.Clone() : null;
      instrumentDefinitionRequest_ = other.instrumentDefinitionRequest_ != null ? other.instrumentDefinitionRequest_.Clone() : null;
      exchangeMetadataRequest_ = other.exchangeMetadataRequest_ != null ? other.exchangeMetadataRequest_.Clone() : null;
      instrumentGroupBySecuritiesRequest_ = other.instrumentGroupBySecuritiesRequest_ != null ? other.instrumentGroupBySecuritiesRequest_.Clone() : null;
      instrumentGroupByExchangeRequest_ = other.instrumentGroupByExchangeRequest_ != null ? other.instrumentGroupByExchangeRequest_.Clone() : null;
      exchangeSecuritiesRequest_ = other.exchangeSecuritiesRequest_ != null ? other.exchangeSecuritiesRequest_.Clone() : null;
      careAutoActivationParametersRequest_ = other.careAutoActivationParametersRequest_ != null ? other.careAutoActivationParametersRequest_.Clone() : null;
      accountRiskParametersRequest_ = other.accountRiskParametersRequest_ != null ? other.accountRiskParametersRequest_.Clone() : null;
      countryListRequest_ = other.countryListRequest_ != null ? other.countryListRequest_.Clone() : null;
      calendarEventListRequest_ = other.calendarEventListRequest_ != null ? other.calendarEventListRequest_.Clone() : null;
      calendarEventProviderListRequest_ = other.calendarEventProviderListRequest_ != null ? other.calendarEventProviderListRequest_.Clone() : null;
      calendarEventTypeListRequest_ = other.calendarEventTypeListRequest_ != null ? other.calendarEventTypeListRequest_.Clone() : null;
      dialectMetadataRequest_ = other.dialectMetadataRequest_ != null ? other.dialectMetadataRequest_.Clone() : null;
      // Unknown fields and extensions are cloned as well, so bytes kept from an earlier parse
      // survive in the copy and are re-emitted by its WriteTo.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      _extensions = pb::ExtensionSet.Clone(other._extensions);
    }

    /// <summary>
    /// Delegates to the copy constructor, so the result has identical presence state and its own
    /// tree of sub-request objects.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public InformationRequest Clone() {
      return new InformationRequest(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Value the Id getter returns while bit 1 of _hasBits0 is clear. In that state the stored id_
    /// is ignored, so a value left behind by ClearId never leaks out.
    /// </summary>
    private readonly static uint IdDefaultValue = 0;

    /// <summary>
    /// Raw storage for Id; its content only matters while HasId is true.
    /// </summary>
    private uint id_;
    /// <summary>
    /// transaction id for request/reject matching
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Id {
      // Example: after Id = 7 and then ClearId(), id_ still holds 7, but this getter returns 0
      // because bit 1 is cleared.
      get { if ((_hasBits0 & 1) != 0) { return id_; } else { return IdDefaultValue; } }
      // Every assignment marks presence, including 0. An explicit 0 is therefore written as tag 8
      // followed by one byte 0, whereas an unset Id produces no bytes at all.
      set {
        _hasBits0 |= 1;
        id_ = value;
      }
    }
    /// <summary>Gets whether the "id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasId {
      // Tells an explicit 0 apart from an unset id, which the Id getter alone cannot do.
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearId() {
      // Drops only the presence bit. id_ keeps its old value but is hidden by the getter and
      // skipped by InternalWriteTo, CalculateSize, GetHashCode and MergeFrom.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "subscribe" field.</summary>
    public const int SubscribeFieldNumber = 2;
    /// <summary>
    /// Returned while bit 2 is clear, so an unset Subscribe and an explicit false look the same
    /// through the property; only HasSubscribe separates them.
    /// </summary>
    private readonly static bool SubscribeDefaultValue = false;

    private bool subscribe_;
    /// <summary>
    /// true = subscribe; false = not subscribe;
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Subscribe {
      // Example: after Subscribe = true and then ClearSubscribe(), subscribe_ still holds true,
      // yet this getter returns false because bit 2 gates the stored value.
      get { if ((_hasBits0 & 2) != 0) { return subscribe_; } else { return SubscribeDefaultValue; } }
      set {
        // Setting false still marks presence, so an explicit false is encoded as tag 16 plus one
        // byte, while an unset flag adds nothing to the output.
        _hasBits0 |= 2;
        subscribe_ = value;
      }
    }
    /// <summary>Gets whether the "subscribe" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSubscribe {
      // Reads bit value 2, which is independent of Id's bit, so the two scalars can be set or
      // cleared separately.
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "subscribe" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSubscribe() {
      // Clears only bit 2; Id and its bit are untouched.
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "accounts_request" field.</summary>
    public const int AccountsRequestFieldNumber = 3;
    /// <summary>
    /// Sub-request fields carry no presence bit; non-null means present. Field 3 is
    /// length-delimited, so its wire tag is 3 &lt;&lt; 3 | 2 = 26. InternalWriteTo writes that
    /// value and InternalMergeFrom matches it.
    /// </summary>
    private global::TradingAccount2.AccountsRequest accountsRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradingAccount2.AccountsRequest AccountsRequest {
      // Returns null when the field is absent and creates nothing on read, so callers must check
      // for null before touching the sub-request's own fields.
      get { return accountsRequest_; }
      // Stores the reference as given, without copying, so later changes to the caller's object
      // show up in this message. Assigning null removes the field from equality, hashing, size and
      // output.
      set {
        accountsRequest_ = value;
      }
    }

    /// <summary>Field number for the "symbol_resolution_request" field.</summary>
    public const int SymbolResolutionRequestFieldNumber = 4;
    /// <summary>
    /// Field 4 encodes its tag as 4 &lt;&lt; 3 | 2 = 34. Field numbers up to 15 fit a single tag
    /// byte, which is why CalculateSize adds 1 for it.
    /// </summary>
    private global::Metadata2.SymbolResolutionRequest symbolResolutionRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.SymbolResolutionRequest SymbolResolutionRequest {
      get { return symbolResolutionRequest_; }
      set {
        symbolResolutionRequest_ = value;
      }
    }

    /// <summary>Field number for the "last_statement_balances_request" field.</summary>
    public const int LastStatementBalancesRequestFieldNumber = 5;
    /// <summary>
    /// Field 5, tag 5 &lt;&lt; 3 | 2 = 42, one byte.
    /// </summary>
    private global::TradingAccount2.LastStatementBalancesRequest lastStatementBalancesRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradingAccount2.LastStatementBalancesRequest LastStatementBalancesRequest {
      get { return lastStatementBalancesRequest_; }
      set {
        lastStatementBalancesRequest_ = value;
      }
    }

    /// <summary>Field number for the "currency_rates_request" field.</summary>
    public const int CurrencyRatesRequestFieldNumber = 6;
    /// <summary>
    /// Field 6, tag 6 &lt;&lt; 3 | 2 = 50, one byte.
    /// </summary>
    private global::TradingAccount2.CurrencyRatesRequest currencyRatesRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradingAccount2.CurrencyRatesRequest CurrencyRatesRequest {
      get { return currencyRatesRequest_; }
      set {
        currencyRatesRequest_ = value;
      }
    }

    /// <summary>Field number for the "currency_rate_sources_request" field.</summary>
    public const int CurrencyRateSourcesRequestFieldNumber = 41;
    /// <summary>
    /// Declared beside the field-6 request but numbered 41. InternalWriteTo therefore emits it
    /// late, after field 40, with a two-byte tag: 41 &lt;&lt; 3 | 2 = 330, varint-encoded as 202,
    /// 2. InternalMergeFrom matches the decoded value 330.
    /// </summary>
    private global::TradingAccount2.CurrencyRateSourcesRequest currencyRateSourcesRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradingAccount2.CurrencyRateSourcesRequest CurrencyRateSourcesRequest {
      get { return currencyRateSourcesRequest_; }
      set {
        currencyRateSourcesRequest_ = value;
      }
    }

    /// <summary>Field number for the "session_information_request" field.</summary>
    public const int SessionInformationRequestFieldNumber = 7;
    /// <summary>
    /// Field 7, tag 7 &lt;&lt; 3 | 2 = 58, one byte.
    /// </summary>
    private global::TradingSession2.SessionInformationRequest sessionInformationRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradingSession2.SessionInformationRequest SessionInformationRequest {
      get { return sessionInformationRequest_; }
      set {
        sessionInformationRequest_ = value;
      }
    }

    /// <summary>Field number for the "historical_orders_request" field.</summary>
    public const int HistoricalOrdersRequestFieldNumber = 13;
    /// <summary>
    /// Field 13, tag 13 &lt;&lt; 3 | 2 = 106, still a single byte.
    /// </summary>
    private global::TradeRouting2.HistoricalOrdersRequest historicalOrdersRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradeRouting2.HistoricalOrdersRequest HistoricalOrdersRequest {
      get { return historicalOrdersRequest_; }
      set {
        historicalOrdersRequest_ = value;
      }
    }

    /// <summary>Field number for the "option_maturity_list_request" field.</summary>
    public const int OptionMaturityListRequestFieldNumber = 14;
    private global::Metadata2.OptionMaturityListRequest optionMaturityListRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.OptionMaturityListRequest OptionMaturityListRequest {
      get { return optionMaturityListRequest_; }
      set {
        optionMaturityListRequest_ = value;
      }
    }

    /// <summary>Field number for the "instrument_group_request" field.</summary>
    public const int InstrumentGroupRequestFieldNumber = 15;
    /// <summary>
    /// Field 15 gives tag 122, the last length-delimited tag below 128 and so the last one that
    /// fits one varint byte. Every higher field number in this message costs two tag bytes.
    /// </summary>
    private global::Metadata2.InstrumentGroupRequest instrumentGroupRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.InstrumentGroupRequest InstrumentGroupRequest {
      get { return instrumentGroupRequest_; }
      set {
        instrumentGroupRequest_ = value;
      }
    }

    /// <summary>Field number for the "at_the_money_strike_request" field.</summary>
    public const int AtTheMoneyStrikeRequestFieldNumber = 16;
    /// <summary>
    /// First two-byte tag: 16 &lt;&lt; 3 | 2 = 130. As a varint this is the bytes 130, 1 written by
    /// InternalWriteTo, while InternalMergeFrom sees the decoded tag 130. CalculateSize counts 2
    /// bytes for it.
    /// </summary>
    private global::MarketData2.AtTheMoneyStrikeRequest atTheMoneyStrikeRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::MarketData2.AtTheMoneyStrikeRequest AtTheMoneyStrikeRequest {
      get { return atTheMoneyStrikeRequest_; }
      set {
        atTheMoneyStrikeRequest_ = value;
      }
    }

    /// <summary>Field number for the "strategy_definition_request" field.</summary>
    public const int StrategyDefinitionRequestFieldNumber = 17;
    /// <summary>
    /// Field 17, tag 138, written as 138, 1.
    /// </summary>
    private global::Strategy2.StrategyDefinitionRequest strategyDefinitionRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Strategy2.StrategyDefinitionRequest StrategyDefinitionRequest {
      get { return strategyDefinitionRequest_; }
      set {
        strategyDefinitionRequest_ = value;
      }
    }

    /// <summary>Field number for the "session_timerange_request" field.</summary>
    public const int SessionTimerangeRequestFieldNumber = 18;
    /// <summary>
    /// Field 18, tag 146, written as 146, 1.
    /// </summary>
    private global::TradingSession2.SessionTimeRangeRequest sessionTimerangeRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradingSession2.SessionTimeRangeRequest SessionTimerangeRequest {
      get { return sessionTimerangeRequest_; }
      set {
        sessionTimerangeRequest_ = value;
      }
    }

    /// <summary>Field number for the "trading_day_timerange_request" field.</summary>
    public const int TradingDayTimerangeRequestFieldNumber = 19;
    private global::TradingSession2.TradingDayTimeRangeRequest tradingDayTimerangeRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradingSession2.TradingDayTimeRangeRequest TradingDayTimerangeRequest {
      get { return tradingDayTimerangeRequest_; }
      set {
        tradingDayTimerangeRequest_ = value;
      }
    }

    /// <summary>Field number for the "order_entitlement_request" field.</summary>
    public const int OrderEntitlementRequestFieldNumber = 20;
    /// <summary>
    /// Field 20, tag 162, written as 162, 1.
    /// </summary>
    private global::Order2.OrderEntitlementRequest orderEntitlementRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Order2.OrderEntitlementRequest OrderEntitlementRequest {
      get { return orderEntitlementRequest_; }
      set {
        orderEntitlementRequest_ = value;
      }
    }

    /// <summary>Field number for the "symbol_category_list_request" field.</summary>
    public const int SymbolCategoryListRequestFieldNumber = 21;
    private global::SymbolBrowsing2.SymbolCategoryListRequest symbolCategoryListRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::SymbolBrowsing2.SymbolCategoryListRequest SymbolCategoryListRequest {
      get { return symbolCategoryListRequest_; }
      set {
        symbolCategoryListRequest_ = value;
      }
    }

    /// <summary>Field number for the "symbol_category_request" field.</summary>
    public const int SymbolCategoryRequestFieldNumber = 27;
    /// <summary>
    /// Declared after field 21 but numbered 27, so on the wire it follows field 26 with tag 218,
    /// written as 218, 1. Declaration order has no effect on output order.
    /// </summary>
    private global::SymbolBrowsing2.SymbolCategoryRequest symbolCategoryRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::SymbolBrowsing2.SymbolCategoryRequest SymbolCategoryRequest {
      get { return symbolCategoryRequest_; }
      set {
        symbolCategoryRequest_ = value;
      }
    }

    /// <summary>Field number for the "symbol_category_list_by_instrument_type_request" field.</summary>
    public const int SymbolCategoryListByInstrumentTypeRequestFieldNumber = 33;
    /// <summary>
    /// Numbered 33, so it is written right after field 32 with tag 266, encoded as 138, 2. The
    /// second byte becomes 2 once the tag reaches 256.
    /// </summary>
    private global::SymbolBrowsing2.SymbolCategoryListByInstrumentTypeRequest symbolCategoryListByInstrumentTypeRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::SymbolBrowsing2.SymbolCategoryListByInstrumentTypeRequest SymbolCategoryListByInstrumentTypeRequest {
      get { return symbolCategoryListByInstrumentTypeRequest_; }
      set {
        symbolCategoryListByInstrumentTypeRequest_ = value;
      }
    }

    /// <summary>Field number for the "symbol_list_request" field.</summary>
    public const int SymbolListRequestFieldNumber = 22;
    /// <summary>
    /// Field 22, tag 178, written as 178, 1.
    /// </summary>
    private global::SymbolBrowsing2.SymbolListRequest symbolListRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::SymbolBrowsing2.SymbolListRequest SymbolListRequest {
      get { return symbolListRequest_; }
      set {
        symbolListRequest_ = value;
      }
    }

    /// <summary>Field number for the "symbol_request" field.</summary>
    public const int SymbolRequestFieldNumber = 23;
    private global::SymbolBrowsing2.SymbolRequest symbolRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::SymbolBrowsing2.SymbolRequest SymbolRequest {
      get { return symbolRequest_; }
      set {
        symbolRequest_ = value;
      }
    }

    /// <summary>Field number for the "contract_metadata_request" field.</summary>
    public const int ContractMetadataRequestFieldNumber = 25;
    /// <summary>
    /// Field 25, tag 202, written as 202, 1.
    /// </summary>
    private global::Metadata2.ContractMetadataRequest contractMetadataRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.ContractMetadataRequest ContractMetadataRequest {
      get { return contractMetadataRequest_; }
      set {
        contractMetadataRequest_ = value;
      }
    }

    /// <summary>Field number for the "algo_strategy_definition_request" field.</summary>
    public const int AlgoStrategyDefinitionRequestFieldNumber = 26;
    private global::Strategy2.AlgoStrategyDefinitionRequest algoStrategyDefinitionRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Strategy2.AlgoStrategyDefinitionRequest AlgoStrategyDefinitionRequest {
      get { return algoStrategyDefinitionRequest_; }
      set {
        algoStrategyDefinitionRequest_ = value;
      }
    }

    /// <summary>Field number for the "contributor_metadata_request" field.</summary>
    public const int ContributorMetadataRequestFieldNumber = 28;
    private global::Metadata2.ContributorMetadataRequest contributorMetadataRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.ContributorMetadataRequest ContributorMetadataRequest {
      get { return contributorMetadataRequest_; }
      set {
        contributorMetadataRequest_ = value;
      }
    }

    /// <summary>Field number for the "api_limit_request" field.</summary>
    public const int ApiLimitRequestFieldNumber = 29;
    private global::ApiLimit2.ApiLimitRequest apiLimitRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ApiLimit2.ApiLimitRequest ApiLimitRequest {
      get { return apiLimitRequest_; }
      set {
        apiLimitRequest_ = value;
      }
    }

    /// <summary>Field number for the "brokerage_trading_feature_entitlement_request" field.</summary>
    public const int BrokerageTradingFeatureEntitlementRequestFieldNumber = 30;
    private global::TradeRouting2.BrokerageTradingFeatureEntitlementRequest brokerageTradingFeatureEntitlementRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradeRouting2.BrokerageTradingFeatureEntitlementRequest BrokerageTradingFeatureEntitlementRequest {
      get { return brokerageTradingFeatureEntitlementRequest_; }
      set {
        brokerageTradingFeatureEntitlementRequest_ = value;
      }
    }

    /// <summary>Field number for the "order_status_request" field.</summary>
    public const int OrderStatusRequestFieldNumber = 31;
    private global::Order2.OrderStatusRequest orderStatusRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Order2.OrderStatusRequest OrderStatusRequest {
      get { return orderStatusRequest_; }
      set {
        orderStatusRequest_ = value;
      }
    }

    /// <summary>Field number for the "product_search_request" field.</summary>
    public const int ProductSearchRequestFieldNumber = 32;
    /// <summary>
    /// Field 32, tag 258, the first tag encoded with a second byte of 2: 130, 2.
    /// </summary>
    private global::SymbolBrowsing2.ProductSearchRequest productSearchRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::SymbolBrowsing2.ProductSearchRequest ProductSearchRequest {
      get { return productSearchRequest_; }
      set {
        productSearchRequest_ = value;
      }
    }

    /// <summary>Field number for the "market_state_metadata_request" field.</summary>
    public const int MarketStateMetadataRequestFieldNumber = 34;
    /// <summary>
    /// Field 34, tag 274, written as 146, 2.
    /// </summary>
    private global::Metadata2.MarketStateMetadataRequest marketStateMetadataRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.MarketStateMetadataRequest MarketStateMetadataRequest {
      get { return marketStateMetadataRequest_; }
      set {
        marketStateMetadataRequest_ = value;
      }
    }

    /// <summary>Field number for the "instrument_definition_request" field.</summary>
    public const int InstrumentDefinitionRequestFieldNumber = 35;
    private global::InstrumentDefinition2.InstrumentDefinitionRequest instrumentDefinitionRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::InstrumentDefinition2.InstrumentDefinitionRequest InstrumentDefinitionRequest {
      get { return instrumentDefinitionRequest_; }
      set {
        instrumentDefinitionRequest_ = value;
      }
    }

    /// <summary>Field number for the "exchange_metadata_request" field.</summary>
    public const int ExchangeMetadataRequestFieldNumber = 36;
    private global::Metadata2.ExchangeMetadataRequest exchangeMetadataRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.ExchangeMetadataRequest ExchangeMetadataRequest {
      get { return exchangeMetadataRequest_; }
      set {
        exchangeMetadataRequest_ = value;
      }
    }

    /// <summary>Field number for the "instrument_group_by_securities_request" field.</summary>
    public const int InstrumentGroupBySecuritiesRequestFieldNumber = 37;
    private global::Metadata2.InstrumentGroupBySecuritiesRequest instrumentGroupBySecuritiesRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.InstrumentGroupBySecuritiesRequest InstrumentGroupBySecuritiesRequest {
      get { return instrumentGroupBySecuritiesRequest_; }
      set {
        instrumentGroupBySecuritiesRequest_ = value;
      }
    }

    /// <summary>Field number for the "instrument_group_by_exchange_request" field.</summary>
    public const int InstrumentGroupByExchangeRequestFieldNumber = 38;
    private global::Metadata2.InstrumentGroupByExchangeRequest instrumentGroupByExchangeRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.InstrumentGroupByExchangeRequest InstrumentGroupByExchangeRequest {
      get { return instrumentGroupByExchangeRequest_; }
      set {
        instrumentGroupByExchangeRequest_ = value;
      }
    }

    /// <summary>Field number for the "exchange_securities_request" field.</summary>
    public const int ExchangeSecuritiesRequestFieldNumber = 39;
    private global::Metadata2.ExchangeSecuritiesRequest exchangeSecuritiesRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.ExchangeSecuritiesRequest ExchangeSecuritiesRequest {
      get { return exchangeSecuritiesRequest_; }
      set {
        exchangeSecuritiesRequest_ = value;
      }
    }

    /// <summary>Field number for the "care_auto_activation_parameters_request" field.</summary>
    public const int CareAutoActivationParametersRequestFieldNumber = 40;
    private global::TradeRouting2.CareAutoActivationParametersRequest careAutoActivationParametersRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradeRouting2.CareAutoActivationParametersRequest CareAutoActivationParametersRequest {
      get { return careAutoActivationParametersRequest_; }
      set {
        careAutoActivationParametersRequest_ = value;
      }
    }

    /// <summary>Field number for the "account_risk_parameters_request" field.</summary>
    public const int AccountRiskParametersRequestFieldNumber = 42;
    /// <summary>
    /// Field 42, tag 338, written as 210, 2, immediately after the field-41 request.
    /// </summary>
    private global::TradeRouting2.AccountRiskParametersRequest accountRiskParametersRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradeRouting2.AccountRiskParametersRequest AccountRiskParametersRequest {
      get { return accountRiskParametersRequest_; }
      set {
        accountRiskParametersRequest_ = value;
      }
    }

    /// <summary>Field number for the "country_list_request" field.</summary>
    public const int CountryListRequestFieldNumber = 43;
    private global::Metadata2.CountryListRequest countryListRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.CountryListRequest CountryListRequest {
      get { return countryListRequest_; }
      set {
        countryListRequest_ = value;
      }
    }

    /// <summary>Field number for the "calendar_event_list_request" field.</summary>
    public const int CalendarEventListRequestFieldNumber = 44;
    /// <summary>
    /// Field 44, tag 354, written as 226, 2.
    /// </summary>
    private global::EconomicCalendar2.CalendarEventListRequest calendarEventListRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::EconomicCalendar2.CalendarEventListRequest CalendarEventListRequest {
      get { return calendarEventListRequest_; }
      set {
        calendarEventListRequest_ = value;
      }
    }

    /// <summary>Field number for the "calendar_event_provider_list_request" field.</summary>
    public const int CalendarEventProviderListRequestFieldNumber = 45;
    private global::EconomicCalendar2.CalendarEventProviderListRequest calendarEventProviderListRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::EconomicCalendar2.CalendarEventProviderListRequest CalendarEventProviderListRequest {
      get { return calendarEventProviderListRequest_; }
      set {
        calendarEventProviderListRequest_ = value;
      }
    }

    /// <summary>Field number for the "calendar_event_type_list_request" field.</summary>
    public const int CalendarEventTypeListRequestFieldNumber = 46;
    private global::EconomicCalendar2.CalendarEventTypeListRequest calendarEventTypeListRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::EconomicCalendar2.CalendarEventTypeListRequest CalendarEventTypeListRequest {
      get { return calendarEventTypeListRequest_; }
      set {
        calendarEventTypeListRequest_ = value;
      }
    }

    /// <summary>Field number for the "dialect_metadata_request" field.</summary>
    public const int DialectMetadataRequestFieldNumber = 47;
    /// <summary>
    /// Highest field number in this message. Its tag is 47 &lt;&lt; 3 | 2 = 378, encoded as 250, 2,
    /// and still two bytes, as every field number up to 2047 would be.
    /// </summary>
    private global::Metadata2.DialectMetadataRequest dialectMetadataRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.DialectMetadataRequest DialectMetadataRequest {
      get { return dialectMetadataRequest_; }
      set {
        dialectMetadataRequest_ = value;
      }
    }

    /// <summary>
    /// The as-cast yields null for null or any other type, and the typed overload returns false for
    /// null, so mixed-type comparisons give false rather than throwing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as InformationRequest);
    }

    /// <summary>
    /// Compares field by field through the public properties and stops at the first difference.
    /// Sub-requests go through object.Equals, which treats two nulls as equal, null against
    /// non-null as unequal, and otherwise defers to the sub-message's own Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(InformationRequest other) {
      // A null argument is never equal; this also covers failed casts coming from Equals(object).
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same reference is equal without walking the fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares through the Id property, so an unset Id and an explicit 0 are equal even though
      // only the second is serialized. The same holds for Subscribe with false.
      if (Id != other.Id) return false;
      if (Subscribe != other.Subscribe) return false;
      if (!object.Equals(AccountsRequest, other.AccountsRequest)) return false;
      if (!object.Equals(SymbolResolutionRequest, other.SymbolResolutionRequest)) return false;
      if (!object.Equals(LastStatementBalancesRequest, other.LastStatementBalancesRequest)) return false;
      if (!object.Equals(CurrencyRatesRequest, other.CurrencyRatesRequest)) return false;
      if (!object.Equals(CurrencyRateSourcesRequest, other.CurrencyRateSourcesRequest)) return false;
      if (!object.Equals(SessionInformationRequest, other.SessionInformationRequest)) return false;
      if (!object.Equals(HistoricalOrdersRequest, other.HistoricalOrdersRequest)) return false;
      if (!object.Equals(OptionMaturityListRequest, other.OptionMaturityListRequest)) return false;
      if (!object.Equals(InstrumentGroupRequest, other.InstrumentGroupRequest)) return false;
      if (!object.Equals(AtTheMoneyStrikeRequest, other.AtTheMoneyStrikeRequest)) return false;
      if (!object.Equals(StrategyDefinitionRequest, other.StrategyDefinitionRequest)) return false;
      if (!object.Equals(SessionTimerangeRequest, other.SessionTimerangeRequest)) return false;
      if (!object.Equals(TradingDayTimerangeRequest, other.TradingDayTimerangeRequest)) return false;
      if (!object.Equals(OrderEntitlementRequest, other.OrderEntitlementRequest)) return false;
      if (!object.Equals(SymbolCategoryListRequest, other.SymbolCategoryListRequest)) return false;
      if (!object.Equals(SymbolCategoryRequest, other.SymbolCategoryRequest)) return false;
      if (!object.Equals(SymbolCategoryListByInstrumentTypeRequest, other.SymbolCategoryListByInstrumentTypeRequest)) return false;
      if (!object.Equals(SymbolListRequest, other.SymbolListRequest)) return false;
      if (!object.Equals(SymbolRequest, other.SymbolRequest)) return false;
      if (!object.Equals(ContractMetadataRequest, other.ContractMetadataRequest)) return false;
      if (!object.Equals(AlgoStrategyDefinitionRequest, other.AlgoStrategyDefinitionRequest)) return false;
      if (!object.Equals(ContributorMetadataRequest, other.ContributorMetadataRequest)) return false;
      if (!object.Equals(ApiLimitRequest, other.ApiLimitRequest)) return false;
      if (!object.Equals(BrokerageTradingFeatureEntitlementRequest, other.BrokerageTradingFeatureEntitlementRequest)) return false;
      if (!object.Equals(OrderStatusRequest, other.OrderStatusRequest)) return false;
      if (!object.Equals(ProductSearchRequest, other.ProductSearchRequest)) return false;
      if (!object.Equals(MarketStateMetadataRequest, other.MarketStateMetadataRequest)) return false;
      if (!object.Equals(InstrumentDefinitionRequest, other.InstrumentDefinitionRequest)) return false;
      if (!object.Equals(ExchangeMetadataRequest, other.ExchangeMetadataRequest)) return false;
      if (!object.Equals(InstrumentGroupBySecuritiesRequest, other.InstrumentGroupBySecuritiesRequest)) return false;
      if (!object.Equals(InstrumentGroupByExchangeRequest, other.InstrumentGroupByExchangeRequest)) return false;
      if (!object.Equals(ExchangeSecuritiesRequest, other.ExchangeSecuritiesRequest)) return false;
      if (!object.Equals(CareAutoActivationParametersRequest, other.CareAutoActivationParametersRequest)) return false;
      if (!object.Equals(AccountRiskParametersRequest, other.AccountRiskParametersRequest)) return false;
      if (!object.Equals(CountryListRequest, other.CountryListRequest)) return false;
      if (!object.Equals(CalendarEventListRequest, other.CalendarEventListRequest)) return false;
      if (!object.Equals(CalendarEventProviderListRequest, other.CalendarEventProviderListRequest)) return false;
      if (!object.Equals(CalendarEventTypeListRequest, other.CalendarEventTypeListRequest)) return false;
      if (!object.Equals(DialectMetadataRequest, other.DialectMetadataRequest)) return false;
      // Extensions, then unknown fields, take part in equality, so two messages that differ only
      // in data this class does not recognize are still unequal.
      if (!Equals(_extensions, other._extensions)) {
        return false;
      }
      // Static object.Equals returns true when both sets are null and false when only one is,
      // before calling the set's own Equals.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each present field, skipping absent ones. It stays
    /// consistent with Equals: unset scalars are skipped, and an explicit 0 or false hashes to 0,
    /// which leaves the XOR unchanged. Example: only Id = 5 set gives 1 ^ 5 = 4.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Seed 1, so a message with nothing set hashes to 1.
      int hash = 1;
      if (HasId) hash ^= Id.GetHashCode();
      if (HasSubscribe) hash ^= Subscribe.GetHashCode();
      // Tests the backing field for null and then hashes through the property, which returns the
      // same reference. The sub-message's own GetHashCode covers its contents.
      if (accountsRequest_ != null) hash ^= AccountsRequest.GetHashCode();
      if (symbolResolutionRequest_ != null) hash ^= SymbolResolutionRequest.GetHashCode();
      if (lastStatementBalancesRequest_ != null) hash ^= LastStatementBalancesRequest.GetHashCode();
      if (currencyRatesRequest_ != null) hash ^= CurrencyRatesRequest.GetHashCode();
      if (currencyRateSourcesRequest_ != null) hash ^= CurrencyRateSourcesRequest.GetHashCode();
      if (sessionInformationRequest_ != null) hash ^= SessionInformationRequest.GetHashCode();
      if (historicalOrdersRequest_ != null) hash ^= HistoricalOrdersRequest.GetHashCode();
      if (optionMaturityListRequest_ != null) hash ^= OptionMaturityListRequest.GetHashCode();
      if (instrumentGroupRequest_ != null) hash ^= InstrumentGroupRequest.GetHashCode();
      if (atTheMoneyStrikeRequest_ != null) hash ^= AtTheMoneyStrikeRequest.GetHashCode();
      if (strategyDefinitionRequest_ != null) hash ^= StrategyDefinitionRequest.GetHashCode();
      if (sessionTimerangeRequest_ != null) hash ^= SessionTimerangeRequest.GetHashCode();
      if (tradingDayTimerangeRequest_ != null) hash ^= TradingDayTimerangeRequest.GetHashCode();
      if (orderEntitlementRequest_ != null) hash ^= OrderEntitlementRequest.GetHashCode();
      if (symbolCategoryListRequest_ != null) hash ^= SymbolCategoryListRequest.GetHashCode();
      if (symbolCategoryRequest_ != null) hash ^= SymbolCategoryRequest.GetHashCode();
      if (symbolCategoryListByInstrumentTypeRequest_ != null) hash ^= SymbolCategoryListByInstrumentTypeRequest.GetHashCode();
      if (symbolListRequest_ != null) hash ^= SymbolListRequest.GetHashCode();
      if (symbolRequest_ != null) hash ^= SymbolRequest.GetHashCode();
      if (contractMetadataRequest_ != null) hash ^= ContractMetadataRequest.GetHashCode();
      if (algoStrategyDefinitionRequest_ != null) hash ^= AlgoStrategyDefinitionRequest.GetHashCode();
      if (contributorMetadataRequest_ != null) hash ^= ContributorMetadataRequest.GetHashCode();
      if (apiLimitRequest_ != null) hash ^= ApiLimitRequest.GetHashCode();
      if (brokerageTradingFeatureEntitlementRequest_ != null) hash ^= BrokerageTradingFeatureEntitlementRequest.GetHashCode();
      if (orderStatusRequest_ != null) hash ^= OrderStatusRequest.GetHashCode();
      if (productSearchRequest_ != null) hash ^= ProductSearchRequest.GetHashCode();
      if (marketStateMetadataRequest_ != null) hash ^= MarketStateMetadataRequest.GetHashCode();
      if (instrumentDefinitionRequest_ != null) hash ^= InstrumentDefinitionRequest.GetHashCode();
      if (exchangeMetadataRequest_ != null) hash ^= ExchangeMetadataRequest.GetHashCode();
      if (instrumentGroupBySecuritiesRequest_ != null) hash ^= InstrumentGroupBySecuritiesRequest.GetHashCode();
      if (instrumentGroupByExchangeRequest_ != null) hash ^= InstrumentGroupByExchangeRequest.GetHashCode();
      if (exchangeSecuritiesRequest_ != null) hash ^= ExchangeSecuritiesRequest.GetHashCode();
      if (careAutoActivationParametersRequest_ != null) hash ^= CareAutoActivationParametersRequest.GetHashCode();
      if (accountRiskParametersRequest_ != null) hash ^= AccountRiskParametersRequest.GetHashCode();
      if (countryListRequest_ != null) hash ^= CountryListRequest.GetHashCode();
      if (calendarEventListRequest_ != null) hash ^= CalendarEventListRequest.GetHashCode();
      if (calendarEventProviderListRequest_ != null) hash ^= CalendarEventProviderListRequest.GetHashCode();
      if (calendarEventTypeListRequest_ != null) hash ^= CalendarEventTypeListRequest.GetHashCode();
      if (dialectMetadataRequest_ != null) hash ^= DialectMetadataRequest.GetHashCode();
      // Extensions and unknown fields are hashed only when their sets exist, mirroring Equals,
      // which compares them too.
      if (_extensions != null) {
        hash ^= _extensions.GetHashCode();
      }
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Renders a JSON diagnostic string through the library's JsonFormatter. The DebuggerDisplay
    /// attribute on the class shows this text in debuggers, so it serves for inspection, not as a
    /// wire format.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Passes the stream to WriteRawMessage, which writes this message through
    /// IBufferMessage.InternalWriteTo. Only field bytes are written, with no outer length prefix,
    /// so a reader must learn the total size another way, for example from CalculateSize.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes each present field in ascending field-number order as raw tag bytes followed by the
    /// value, then extensions, then unknown fields. Order follows numbers, not declarations: field
    /// 41 is written after 40 although its property sits near field 6. Every tag written here must
    /// match a case in InternalMergeFrom and the byte count added in CalculateSize.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Scalars are written only when their presence bit is set. Tag 8 is field 1 with wire type 0
      // (varint): 1 << 3 | 0.
      if (HasId) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (HasSubscribe) {
        // Tag 16 is field 2 with varint wire type: 2 << 3 | 0. WriteBool emits a single byte.
        output.WriteRawTag(16);
        output.WriteBool(Subscribe);
      }
      if (accountsRequest_ != null) {
        // 26 is field 3 with wire type 2. WriteMessage prefixes the sub-message with its length,
        // so a reader knows where it ends.
        output.WriteRawTag(26);
        output.WriteMessage(AccountsRequest);
      }
      if (symbolResolutionRequest_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(SymbolResolutionRequest);
      }
      if (lastStatementBalancesRequest_ != null) {
        // 42 is field 5 << 3 | 2.
        output.WriteRawTag(42);
        output.WriteMessage(LastStatementBalancesRequest);
      }
      if (currencyRatesRequest_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(CurrencyRatesRequest);
      }
      if (sessionInformationRequest_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(SessionInformationRequest);
      }
      if (historicalOrdersRequest_ != null) {
        // 106 is field 13 << 3 | 2, the first field after 7 in wire order.
        output.WriteRawTag(106);
        output.WriteMessage(HistoricalOrdersRequest);
      }
      if (optionMaturityListRequest_ != null) {
        output.WriteRawTag(114);
        output.WriteMessage(OptionMaturityListRequest);
      }
      if (instrumentGroupRequest_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(InstrumentGroupRequest);
      }
      if (atTheMoneyStrikeRequest_ != null) {
        // Two-byte varint of tag 130 (field 16, wire type 2): the low seven bits, 2, plus the
        // continuation bit 128 give 130, then 130 >> 7 = 1.
        output.WriteRawTag(130, 1);
        output.WriteMessage(AtTheMoneyStrikeRequest);
      }
      if (strategyDefinitionRequest_ != null) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(StrategyDefinitionRequest);
      }
      if (sessionTimerangeRequest_ != null) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(SessionTimerangeRequest);
      }
      if (tradingDayTimerangeRequest_ != null) {
        output.WriteRawTag(154, 1);
        output.WriteMessage(TradingDayTimerangeRequest);
      }
      if (orderEntitlementRequest_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(OrderEntitlementRequest);
      }
      if (symbolCategoryListRequest_ != null) {
        // Bytes 170, 1 encode tag 170 = 21 << 3 | 2.
        output.WriteRawTag(170, 1);
        output.WriteMessage(SymbolCategoryListRequest);
      }
      if (symbolListRequest_ != null) {
        output.WriteRawTag(178, 1);
        output.WriteMessage(SymbolListRequest);
      }
      if (symbolRequest_ != null) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(SymbolRequest);
      }
      if (contractMetadataRequest_ != null) {
        output.WriteRawTag(202, 1);
        output.WriteMessage(ContractMetadataRequest);
      }
      if (algoStrategyDefinitionRequest_ != null) {
        output.WriteRawTag(210, 1);
        output.WriteMessage(AlgoStrategyDefinitionRequest);
      }
      if (symbolCategoryRequest_ != null) {
        // symbolCategoryRequest (field 27) is written here, between fields 26 and 28, not beside
        // field 21 where it is declared.
        output.WriteRawTag(218, 1);
        output.WriteMessage(SymbolCategoryRequest);
      }
      if (contributorMetadataRequest_ != null) {
        output.WriteRawTag(226, 1);
        output.WriteMessage(ContributorMetadataRequest);
      }
      if (apiLimitRequest_ != null) {
        output.WriteRawTag(234, 1);
        output.WriteMessage(ApiLimitRequest);
      }
      if (brokerageTradingFeatureEntitlementRequest_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(BrokerageTradingFeatureEntitlementRequest);
      }
      if (orderStatusRequest_ != null) {
        output.WriteRawTag(250, 1);
        output.WriteMessage(OrderStatusRequest);
      }
      if (productSearchRequest_ != null) {
        // Field 32: tag 258, whose varint bytes are 258 & 127 | 128 = 130 and 258 >> 7 = 2.
        output.WriteRawTag(130, 2);
        output.WriteMessage(ProductSearchRequest);
      }
      if (symbolCategoryListByInstrumentTypeRequest_ != null) {
        // Field 33 follows 32: tag 266 as 138, 2.
        output.WriteRawTag(138, 2);
        output.WriteMessage(SymbolCategoryListByInstrumentTypeRequest);
      }
      if (marketStateMetadataRequest_ != null) {
        output.WriteRawTag(146, 2);
        output.WriteMessage(MarketStateMetadataRequest);
      }
      if (instrumentDefinitionRequest_ != null) {
        output.WriteRawTag(154, 2);
        output.WriteMessage(InstrumentDefinitionRequest);
      }
      if (exchangeMetadataRequest_ != null) {
        output.WriteRawTag(162, 2);
        output.WriteMessage(ExchangeMetadataRequest);
      }
      if (instrumentGroupBySecuritiesRequest_ != null) {
        output.WriteRawTag(170, 2);
        output.WriteMessage(InstrumentGroupBySecuritiesRequest);
      }
      if (instrumentGroupByExchangeRequest_ != null) {
        output.WriteRawTag(178, 2);
        output.WriteMessage(InstrumentGroupByExchangeRequest);
      }
      if (exchangeSecuritiesRequest_ != null) {
        output.WriteRawTag(186, 2);
        output.WriteMessage(ExchangeSecuritiesRequest);
      }
      if (careAutoActivationParametersRequest_ != null) {
        output.WriteRawTag(194, 2);
        output.WriteMessage(CareAutoActivationParametersRequest);
      }
      if (currencyRateSourcesRequest_ != null) {
        // currencyRateSources (field 41) is written here, between fields 40 and 42, which is why
        // it appears out of step with its declaration.
        output.WriteRawTag(202, 2);
        output.WriteMessage(CurrencyRateSourcesRequest);
      }
      if (accountRiskParametersRequest_ != null) {
        output.WriteRawTag(210, 2);
        output.WriteMessage(AccountRiskParametersRequest);
      }
      if (countryListRequest_ != null) {
        output.WriteRawTag(218, 2);
        output.WriteMessage(CountryListRequest);
      }
      if (calendarEventListRequest_ != null) {
        output.WriteRawTag(226, 2);
        output.WriteMessage(CalendarEventListRequest);
      }
      if (calendarEventProviderListRequest_ != null) {
        output.WriteRawTag(234, 2);
        output.WriteMessage(CalendarEventProviderListRequest);
      }
      if (calendarEventTypeListRequest_ != null) {
        output.WriteRawTag(242, 2);
        output.WriteMessage(CalendarEventTypeListRequest);
      }
      if (dialectMetadataRequest_ != null) {
        // Field 47: tag 378 as the bytes 250, 2, since 378 & 127 = 122, plus 128 gives 250, and
        // 378 >> 7 = 2.
        output.WriteRawTag(250, 2);
        output.WriteMessage(DialectMetadataRequest);
      }
      // Extensions and unknown fields go after all known fields, so kept data is re-emitted at the
      // end no matter where it occurred in the parsed input.
      if (_extensions != null) {
        _extensions.WriteTo(ref output);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Counts exactly the bytes InternalWriteTo produces. For each present field it adds the tag
    /// size, 1 byte for field numbers up to 15 and 2 for the higher ones here, plus the encoded
    /// value. Example: Id = 300 alone gives 1 + 2 = 3, since 300 needs two varint bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Running total; absent fields add nothing, so a message with nothing set has size 0.
      int size = 0;
      if (HasId) {
        // ComputeUInt32Size gives the varint length of Id: 1 byte below 128, up to 5 bytes for the
        // largest uint.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (HasSubscribe) {
        // One tag byte plus one byte for the bool, whatever its value.
        size += 1 + 1;
      }
      if (accountsRequest_ != null) {
        // One tag byte plus ComputeMessageSize, which adds the sub-message's length prefix to its
        // own size, matching what WriteMessage emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AccountsRequest);
      }
      if (symbolResolutionRequest_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SymbolResolutionRequest);
      }
      if (lastStatementBalancesRequest_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LastStatementBalancesRequest);
      }
      if (currencyRatesRequest_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurrencyRatesRequest);
      }
      // Field 41 needs 2 tag bytes, unlike the one-byte entries for fields 6 and 7 around it.
      if (currencyRateSourcesRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CurrencyRateSourcesRequest);
      }
      if (sessionInformationRequest_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SessionInformationRequest);
      }
      if (historicalOrdersRequest_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HistoricalOrdersRequest);
      }
      if (optionMaturityListRequest_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OptionMaturityListRequest);
      }
      if (instrumentGroupRequest_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(InstrumentGroupRequest);
      }
      // From field 16 on, every tag is two bytes, matching the two raw bytes written in
      // InternalWriteTo.
      if (atTheMoneyStrikeRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AtTheMoneyStrikeRequest);
      }
      if (strategyDefinitionRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(StrategyDefinitionRequest);
      }
      if (sessionTimerangeRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SessionTimerangeRequest);
      }
      if (tradingDayTimerangeRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TradingDayTimerangeRequest);
      }
      if (orderEntitlementRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(OrderEntitlementRequest);
      }
      if (symbolCategoryListRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SymbolCategoryListRequest);
      }
      if (symbolCategoryRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SymbolCategoryRequest);
      }
      if (symbolCategoryListByInstrumentTypeRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SymbolCategoryListByInstrumentTypeRequest);
      }
      if (symbolListRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SymbolListRequest);
      }
      if (symbolRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SymbolRequest);
      }
      if (contractMetadataRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ContractMetadataRequest);
      }
      if (algoStrategyDefinitionRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AlgoStrategyDefinitionRequest);
      }
      if (contributorMetadataRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ContributorMetadataRequest);
      }
      if (apiLimitRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ApiLimitRequest);
      }
      if (brokerageTradingFeatureEntitlementRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BrokerageTradingFeatureEntitlementRequest);
      }
      if (orderStatusRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(OrderStatusRequest);
      }
      if (productSearchRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ProductSearchRequest);
      }
      if (marketStateMetadataRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(MarketStateMetadataRequest);
      }
      if (instrumentDefinitionRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstrumentDefinitionRequest);
      }
      if (exchangeMetadataRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ExchangeMetadataRequest);
      }
      if (instrumentGroupBySecuritiesRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstrumentGroupBySecuritiesRequest);
      }
      if (instrumentGroupByExchangeRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstrumentGroupByExchangeRequest);
      }
      if (exchangeSecuritiesRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ExchangeSecuritiesRequest);
      }
      if (careAutoActivationParametersRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CareAutoActivationParametersRequest);
      }
      if (accountRiskParametersRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AccountRiskParametersRequest);
      }
      if (countryListRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CountryListRequest);
      }
      if (calendarEventListRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CalendarEventListRequest);
      }
      if (calendarEventProviderListRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CalendarEventProviderListRequest);
      }
      if (calendarEventTypeListRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CalendarEventTypeListRequest);
      }
      // Field 47 still fits in two tag bytes.
      if (dialectMetadataRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DialectMetadataRequest);
      }
      // Extension and unknown-field sizes are taken from their sets as they stand; their WriteTo
      // output includes their own tags, so nothing extra is added here.
      if (_extensions != null) {
        size += _extensions.CalculateSize();
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overlays other onto this message. Scalars are copied only when set in other, so an unset Id
    /// there never erases a value here. Each non-null sub-request is merged into this message's
    /// instance, which is created empty first if needed. Fields absent in other are left as they
    /// are, and a null other is a no-op.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(InformationRequest other) {
      if (other == null) {
        return;
      }
      if (other.HasId) {
        // Goes through the setter, so the presence bit is set here too. Example: this has Id 3 and
        // other has Id 9 set, so the result is 9; if other's Id is unset, the result stays 3.
        Id = other.Id;
      }
      if (other.HasSubscribe) {
        Subscribe = other.Subscribe;
      }
      if (other.accountsRequest_ != null) {
        // Creating an empty target and then merging, rather than assigning other's object, keeps
        // this message from sharing a sub-request instance with other.
        if (accountsRequest_ == null) {
          AccountsRequest = new global::TradingAccount2.AccountsRequest();
        }
        // Merges rather than replaces, so the existing sub-request's contents combine with other's
        // according to that type's MergeFrom.
        AccountsRequest.MergeFrom(other.AccountsRequest);
      }
      if (other.symbolResolutionRequest_ != null) {
        if (symbolResolutionRequest_ == null) {
          SymbolResolutionRequest = new global::Metadata2.SymbolResolutionRequest();
        }
        SymbolResolutionRequest.MergeFrom(other.SymbolResolutionRequest);
      }
      if (other.lastStatementBalancesRequest_ != null) {
        if (lastStatementBalancesRequest_ == null) {
          LastStatementBalancesRequest = new global::TradingAccount2.LastStatementBalancesRequest();
        }
        LastStatementBalancesRequest.MergeFrom(other.LastStatementBalancesRequest);
      }
      if (other.currencyRatesRequest_ != null) {
        if (currencyRatesRequest_ == null) {
          CurrencyRatesRequest = new global::TradingAccount2.CurrencyRatesRequest();
        }
        CurrencyRatesRequest.MergeFrom(other.CurrencyRatesRequest);
      }
      // Merged in declaration order here. Each field is handled on its own, so the position of
      // this block has no effect on the result.
      if (other.currencyRateSourcesRequest_ != null) {
        if (currencyRateSourcesRequest_ == null) {
          CurrencyRateSourcesRequest = new global::TradingAccount2.CurrencyRateSourcesRequest();
        }
        CurrencyRateSourcesRequest.MergeFrom(other.CurrencyRateSourcesRequest);
      }
      if (other.sessionInformationRequest_ != null) {
        if (sessionInformationRequest_ == null) {
          SessionInformationRequest = new global::TradingSession2.SessionInformationRequest();
        }
        SessionInformationRequest.MergeFrom(other.SessionInformationRequest);
      }
      if (other.historicalOrdersRequest_ != null) {
        if (historicalOrdersRequest_ == null) {
          HistoricalOrdersRequest = new global::TradeRouting2.HistoricalOrdersRequest();
        }
        HistoricalOrdersRequest.MergeFrom(other.HistoricalOrdersRequest);
      }
      if (other.optionMaturityListRequest_ != null) {
        if (optionMaturityListRequest_ == null) {
          OptionMaturityListRequest = new global::Metadata2.OptionMaturityListRequest();
        }
        OptionMaturityListRequest.MergeFrom(other.OptionMaturityListRequest);
      }
      if (other.instrumentGroupRequest_ != null) {
        if (instrumentGroupRequest_ == null) {
          InstrumentGroupRequest = new global::Metadata2.InstrumentGroupRequest();
        }
        InstrumentGroupRequest.MergeFrom(other.InstrumentGroupRequest);
      }
      if (other.atTheMoneyStrikeRequest_ != null) {
        if (atTheMoneyStrikeRequest_ == null) {
          AtTheMoneyStrikeRequest = new global::MarketData2.AtTheMoneyStrikeRequest();
        }
        AtTheMoneyStrikeRequest.MergeFrom(other.AtTheMoneyStrikeRequest);
      }
      if (other.strategyDefinitionRequest_ != null) {
        if (strategyDefinitionRequest_ == null) {
          StrategyDefinitionRequest = new global::Strategy2.StrategyDefinitionRequest();
        }
        StrategyDefinitionRequest.MergeFrom(other.StrategyDefinitionRequest);
      }
      if (other.sessionTimerangeRequest_ != null) {
        if (sessionTimerangeRequest_ == null) {
          SessionTimerangeRequest = new global::TradingSession2.SessionTimeRangeRequest();
        }
        SessionTimerangeRequest.MergeFrom(other.SessionTimerangeRequest);
      }
      if (other.tradingDayTimerangeRequest_ != null) {
        if (tradingDayTimerangeRequest_ == null) {
          TradingDayTimerangeRequest = new global::TradingSession2.TradingDayTimeRangeRequest();
        }
        TradingDayTimerangeRequest.MergeFrom(other.TradingDayTimerangeRequest);
      }
      if (other.orderEntitlementRequest_ != null) {
        if (orderEntitlementRequest_ == null) {
          OrderEntitlementRequest = new global::Order2.OrderEntitlementRequest();
        }
        OrderEntitlementRequest.MergeFrom(other.OrderEntitlementRequest);
      }
      if (other.symbolCategoryListRequest_ != null) {
        if (symbolCategoryListRequest_ == null) {
          SymbolCategoryListRequest = new global::SymbolBrowsing2.SymbolCategoryListRequest();
        }
        SymbolCategoryListRequest.MergeFrom(other.SymbolCategoryListRequest);
      }
      if (other.symbolCategoryRequest_ != null) {
        if (symbolCategoryRequest_ == null) {
          SymbolCategoryRequest = new global::SymbolBrowsing2.SymbolCategoryRequest();
        }
        SymbolCategoryRequest.MergeFrom(other.SymbolCategoryRequest);
      }
      if (other.symbolCategoryListByInstrumentTypeRequest_ != null) {
        if (symbolCategoryListByInstrumentTypeRequest_ == null) {
          SymbolCategoryListByInstrumentTypeRequest = new global::SymbolBrowsing2.SymbolCategoryListByInstrumentTypeRequest();
        }
        SymbolCategoryListByInstrumentTypeRequest.MergeFrom(other.SymbolCategoryListByInstrumentTypeRequest);
      }
      if (other.symbolListRequest_ != null) {
        if (symbolListRequest_ == null) {
          SymbolListRequest = new global::SymbolBrowsing2.SymbolListRequest();
        }
        SymbolListRequest.MergeFrom(other.SymbolListRequest);
      }
      if (other.symbolRequest_ != null) {
        if (symbolRequest_ == null) {
          SymbolRequest = new global::SymbolBrowsing2.SymbolRequest();
        }
        SymbolRequest.MergeFrom(other.SymbolRequest);
      }
      if (other.contractMetadataRequest_ != null) {
        if (contractMetadataRequest_ == null) {
          ContractMetadataRequest = new global::Metadata2.ContractMetadataRequest();
        }
        ContractMetadataRequest.MergeFrom(other.ContractMetadataRequest);
      }
      if (other.algoStrategyDefinitionRequest_ != null) {
        if (algoStrategyDefinitionRequest_ == null) {
          AlgoStrategyDefinitionRequest = new global::Strategy2.AlgoStrategyDefinitionRequest();
        }
        AlgoStrategyDefinitionRequest.MergeFrom(other.AlgoStrategyDefinitionRequest);
      }
      if (other.contributorMetadataRequest_ != null) {
        if (contributorMetadataRequest_ == null) {
          ContributorMetadataRequest = new global::Metadata2.ContributorMetadataRequest();
        }
        ContributorMetadataRequest.MergeFrom(other.ContributorMetadataRequest);
      }
      if (other.apiLimitRequest_ != null) {
        if (apiLimitRequest_ == null) {
          ApiLimitRequest = new global::ApiLimit2.ApiLimitRequest();
        }
        ApiLimitRequest.MergeFrom(other.ApiLimitRequest);
      }
      if (other.brokerageTradingFeatureEntitlementRequest_ != null) {
        if (brokerageTradingFeatureEntitlementRequest_ == null) {
          BrokerageTradingFeatureEntitlementRequest = new global::TradeRouting2.BrokerageTradingFeatureEntitlementRequest();
        }
        BrokerageTradingFeatureEntitlementRequest.MergeFrom(other.BrokerageTradingFeatureEntitlementRequest);
      }
      if (other.orderStatusRequest_ != null) {
        if (orderStatusRequest_ == null) {
          OrderStatusRequest = new global::Order2.OrderStatusRequest();
        }
        OrderStatusRequest.MergeFrom(other.OrderStatusRequest);
      }
      if (other.productSearchRequest_ != null) {
        if (productSearchRequest_ == null) {
          ProductSearchRequest = new global::SymbolBrowsing2.ProductSearchRequest();
        }
        ProductSearchRequest.MergeFrom(other.ProductSearchRequest);
      }
      if (other.marketStateMetadataRequest_ != null) {
        if (marketStateMetadataRequest_ == null) {
          MarketStateMetadataRequest = new global::Metadata2.MarketStateMetadataRequest();
        }
        MarketStateMetadataRequest.MergeFrom(other.MarketStateMetadataRequest);
      }
      if (other.instrumentDefinitionRequest_ != null) {
        if (instrumentDefinitionRequest_ == null) {
          InstrumentDefinitionRequest = new global::InstrumentDefinition2.InstrumentDefinitionRequest();
        }
        InstrumentDefinitionRequest.MergeFrom(other.InstrumentDefinitionRequest);
      }
      if (other.exchangeMetadataRequest_ != null) {
        if (exchangeMetadataRequest_ == null) {
          ExchangeMetadataRequest = new global::Metadata2.ExchangeMetadataRequest();
        }
        ExchangeMetadataRequest.MergeFrom(other.ExchangeMetadataRequest);
      }
      if (other.instrumentGroupBySecuritiesRequest_ != null) {
        if (instrumentGroupBySecuritiesRequest_ == null) {
          InstrumentGroupBySecuritiesRequest = new global::Metadata2.InstrumentGroupBySecuritiesRequest();
        }
        InstrumentGroupBySecuritiesRequest.MergeFrom(other.InstrumentGroupBySecuritiesRequest);
      }
      if (other.instrumentGroupByExchangeRequest_ != null) {
        if (instrumentGroupByExchangeRequest_ == null) {
          InstrumentGroupByExchangeRequest = new global::Metadata2.InstrumentGroupByExchangeRequest();
        }
        InstrumentGroupByExchangeRequest.MergeFrom(other.InstrumentGroupByExchangeRequest);
      }
      if (other.exchangeSecuritiesRequest_ != null) {
        if (exchangeSecuritiesRequest_ == null) {
          ExchangeSecuritiesRequest = new global::Metadata2.ExchangeSecuritiesRequest();
        }
        ExchangeSecuritiesRequest.MergeFrom(other.ExchangeSecuritiesRequest);
      }
      if (other.careAutoActivationParametersRequest_ != null) {
        if (careAutoActivationParametersRequest_ == null) {
          CareAutoActivationParametersRequest = new global::TradeRouting2.CareAutoActivationParametersRequest();
        }
        CareAutoActivationParametersRequest.MergeFrom(other.CareAutoActivationParametersRequest);
      }
      if (other.accountRiskParametersRequest_ != null) {
        if (accountRiskParametersRequest_ == null) {
          AccountRiskParametersRequest = new global::TradeRouting2.AccountRiskParametersRequest();
        }
        AccountRiskParametersRequest.MergeFrom(other.AccountRiskParametersRequest);
      }
      if (other.countryListRequest_ != null) {
        if (countryListRequest_ == null) {
          CountryListRequest = new global::Metadata2.CountryListRequest();
        }
        CountryListRequest.MergeFrom(other.CountryListRequest);
      }
      if (other.calendarEventListRequest_ != null) {
        if (calendarEventListRequest_ == null) {
          CalendarEventListRequest = new global::EconomicCalendar2.CalendarEventListRequest();
        }
        CalendarEventListRequest.MergeFrom(other.CalendarEventListRequest);
      }
      if (other.calendarEventProviderListRequest_ != null) {
        if (calendarEventProviderListRequest_ == null) {
          CalendarEventProviderListRequest = new global::EconomicCalendar2.CalendarEventProviderListRequest();
        }
        CalendarEventProviderListRequest.MergeFrom(other.CalendarEventProviderListRequest);
      }
      if (other.calendarEventTypeListRequest_ != null) {
        if (calendarEventTypeListRequest_ == null) {
          CalendarEventTypeListRequest = new global::EconomicCalendar2.CalendarEventTypeListRequest();
        }
        CalendarEventTypeListRequest.MergeFrom(other.CalendarEventTypeListRequest);
      }
      // Last known field; extension and unknown-field data follow.
      if (other.dialectMetadataRequest_ != null) {
        if (dialectMetadataRequest_ == null) {
          DialectMetadataRequest = new global::Metadata2.DialectMetadataRequest();
        }
        DialectMetadataRequest.MergeFrom(other.DialectMetadataRequest);
      }
      // Extensions and unknown fields from other are merged last. ExtensionSet.MergeFrom takes
      // _extensions by ref so it can replace the field, and the unknown-field merge returns the
      // set to keep.
      pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Decodes from a stream by handing off to ReadRawMessage, which drives InternalMergeFrom on
    /// this instance. Existing values are kept unless the input overrides them, so calling it on a
    /// populated message merges rather than resets.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Dispatches on the full decoded tag, meaning field number and wire type together. Scalar
    /// cases overwrite, so if field 1 appears twice the last value wins. Message cases merge into
    /// the existing instance, so repeated occurrences combine. A known field number arriving with
    /// an unexpected wire type matches no case and goes to the default branch.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input; 0 is not a valid tag because field number 0 is not
      // allowed, so it can serve as the loop's stop signal.
      while ((tag = input.ReadTag()) != 0) {
        // tag & 7 isolates the wire type in the low three bits; 4 closes a group, meaning this
        // message was nested inside one and its content has ended.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        // Each case constant is the full decoded tag (field number << 3 | wire type), not the raw
        // bytes as they appear on the wire.
        switch(tag) {
          default: {
            // Unmatched tags go to the extension set first and fall back to the unknown-field set.
            // Example: tag 10 is field 1 with wire type 2, matches no case, and is kept as unknown
            // while Id stays unset.
            if (!pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input)) {
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            }
            break;
          }
          case 8: {
            // Tag 8: field 1, varint. Assigning through Id sets its presence bit even when the
            // decoded value is 0.
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            // Tag 16: field 2, varint, decoded as a bool and marked present.
            Subscribe = input.ReadBool();
            break;
          }
          case 26: {
            // Creates the sub-request only the first time its tag is seen; a second occurrence of
            // tag 26 is read into the same object, merging the two payloads.
            if (accountsRequest_ == null) {
              AccountsRequest = new global::TradingAccount2.AccountsRequest();
            }
            // ReadMessage reads the length prefix and limits parsing of the sub-request to that
            // many bytes.
            input.ReadMessage(AccountsRequest);
            break;
          }
          case 34: {
            if (symbolResolutionRequest_ == null) {
              SymbolResolutionRequest = new global::Metadata2.SymbolResolutionRequest();
            }
            input.ReadMessage(SymbolResolutionRequest);
            break;
          }
          case 42: {
            if (lastStatementBalancesRequest_ == null) {
              LastStatementBalancesRequest = new global::TradingAccount2.LastStatementBalancesRequest();
            }
            input.ReadMessage(LastStatementBalancesRequest);
            break;
          }
          case 50: {
            if (currencyRatesRequest_ == null) {
              CurrencyRatesRequest = new global::TradingAccount2.CurrencyRatesRequest();
            }
            input.ReadMessage(CurrencyRatesRequest);
            break;
          }
          case 58: {
            if (sessionInformationRequest_ == null) {
              SessionInformationRequest = new global::TradingSession2.SessionInformationRequest();
            }
            input.ReadMessage(SessionInformationRequest);
            break;
          }
          // Tag 106: field 13.
          case 106: {
            if (historicalOrdersRequest_ == null) {
              HistoricalOrdersRequest = new global::TradeRouting2.HistoricalOrdersRequest();
            }
            input.ReadMessage(HistoricalOrdersRequest);
            break;
          }
          case 114: {
            if (optionMaturityListRequest_ == null) {
              OptionMaturityListRequest = new global::Metadata2.OptionMaturityListRequest();
            }
            input.ReadMessage(OptionMaturityListRequest);
            break;
          }
          case 122: {
            if (instrumentGroupRequest_ == null) {
              InstrumentGroupRequest = new global::Metadata2.InstrumentGroupRequest();
            }
            input.ReadMessage(InstrumentGroupRequest);
            break;
          }
          // The switch compares the decoded tag, so the two bytes 130, 1 written for field 16
          // arrive here as the single value 130.
          case 130: {
            if (atTheMoneyStrikeRequest_ == null) {
              AtTheMoneyStrikeRequest = new global::MarketData2.AtTheMoneyStrikeRequest();
            }
            input.ReadMessage(AtTheMoneyStrikeRequest);
            break;
          }
          case 138: {
            if (strategyDefinitionRequest_ == null) {
              StrategyDefinitionRequest = new global::Strategy2.StrategyDefinitionRequest();
            }
            input.ReadMessage(StrategyDefinitionRequest);
            break;
          }
          case 146: {
            if (sessionTimerangeRequest_ == null) {
              SessionTimerangeRequest = new global::TradingSession2.SessionTimeRangeRequest();
            }
            input.ReadMessage(SessionTimerangeRequest);
            break;
          }
          case 154: {
            if (tradingDayTimerangeRequest_ == null) {
              TradingDayTimerangeRequest = new global::TradingSession2.TradingDayTimeRangeRequest();
            }
            input.ReadMessage(TradingDayTimerangeRequest);
            break;
          }
          case 162: {
            if (orderEntitlementRequest_ == null) {
              OrderEntitlementRequest = new global::Order2.OrderEntitlementRequest();
            }
            input.ReadMessage(OrderEntitlementRequest);
            break;
          }
          case 170: {
            if (symbolCategoryListRequest_ == null) {
              SymbolCategoryListRequest = new global::SymbolBrowsing2.SymbolCategoryListRequest();
            }
            input.ReadMessage(SymbolCategoryListRequest);
            break;
          }
          case 178: {
            if (symbolListRequest_ == null) {
              SymbolListRequest = new global::SymbolBrowsing2.SymbolListRequest();
            }
            input.ReadMessage(SymbolListRequest);
            break;
          }
          case 186: {
            if (symbolRequest_ == null) {
              SymbolRequest = new global::SymbolBrowsing2.SymbolRequest();
            }
            input.ReadMessage(SymbolRequest);
            break;
          }
          case 202: {
            if (contractMetadataRequest_ == null) {
              ContractMetadataRequest = new global::Metadata2.ContractMetadataRequest();
            }
            input.ReadMessage(ContractMetadataRequest);
            break;
          }
          case 210: {
            if (algoStrategyDefinitionRequest_ == null) {
              AlgoStrategyDefinitionRequest = new global::Strategy2.AlgoStrategyDefinitionRequest();
            }
            input.ReadMessage(AlgoStrategyDefinitionRequest);
            break;
          }
          // Tag 218 is field 27, symbolCategoryRequest, placed between the cases for 26 and 28
          // because cases follow wire numbers.
          case 218: {
            if (symbolCategoryRequest_ == null) {
              SymbolCategoryRequest = new global::SymbolBrowsing2.SymbolCategoryRequest();
            }
            input.ReadMessage(SymbolCategoryRequest);
            break;
          }
          case 226: {
            if (contributorMetadataRequest_ == null) {
              ContributorMetadataRequest = new global::Metadata2.ContributorMetadataRequest();
            }
            input.ReadMessage(ContributorMetadataRequest);
            break;
          }
          case 234: {
            if (apiLimitRequest_ == null) {
              ApiLimitRequest = new global::ApiLimit2.ApiLimitRequest();
            }
            input.ReadMessage(ApiLimitRequest);
            break;
          }
          case 242: {
            if (brokerageTradingFeatureEntitlementRequest_ == null) {
              BrokerageTradingFeatureEntitlementRequest = new global::TradeRouting2.BrokerageTradingFeatureEntitlementRequest();
            }
            input.ReadMessage(BrokerageTradingFeatureEntitlementRequest);
            break;
          }
          case 250: {
            if (orderStatusRequest_ == null) {
              OrderStatusRequest = new global::Order2.OrderStatusRequest();
            }
            input.ReadMessage(OrderStatusRequest);
            break;
          }
          // Tag 258 is field 32 (32 << 3 | 2); the bytes on the wire were 130, 2.
          case 258: {
            if (productSearchRequest_ == null) {
              ProductSearchRequest = new global::SymbolBrowsing2.ProductSearchRequest();
            }
            input.ReadMessage(ProductSearchRequest);
            break;
          }
          // Tag 266 is field 33.
          case 266: {
            if (symbolCategoryListByInstrumentTypeRequest_ == null) {
              SymbolCategoryListByInstrumentTypeRequest = new global::SymbolBrowsing2.SymbolCategoryListByInstrumentTypeRequest();
            }
            input.ReadMessage(SymbolCategoryListByInstrumentTypeRequest);
            break;
          }
          case 274: {
            if (marketStateMetadataRequest_ == null) {
              MarketStateMetadataRequest = new global::Metadata2.MarketStateMetadataRequest();
            }
            input.ReadMessage(MarketStateMetadataRequest);
            break;
          }
          case 282: {
            if (instrumentDefinitionRequest_ == null) {
              InstrumentDefinitionRequest = new global::InstrumentDefinition2.InstrumentDefinitionRequest();
            }
            input.ReadMessage(InstrumentDefinitionRequest);
            break;
          }
          case 290: {
            if (exchangeMetadataRequest_ == null) {
              ExchangeMetadataRequest = new global::Metadata2.ExchangeMetadataRequest();
            }
            input.ReadMessage(ExchangeMetadataRequest);
            break;
          }
          case 298: {
            if (instrumentGroupBySecuritiesRequest_ == null) {
              InstrumentGroupBySecuritiesRequest = new global::Metadata2.InstrumentGroupBySecuritiesRequest();
            }
            input.ReadMessage(InstrumentGroupBySecuritiesRequest);
            break;
          }
          case 306: {
            if (instrumentGroupByExchangeRequest_ == null) {
              InstrumentGroupByExchangeRequest = new global::Metadata2.InstrumentGroupByExchangeRequest();
            }
            input.ReadMessage(InstrumentGroupByExchangeRequest);
            break;
          }
          case 314: {
            if (exchangeSecuritiesRequest_ == null) {
              ExchangeSecuritiesRequest = new global::Metadata2.ExchangeSecuritiesRequest();
            }
            input.ReadMessage(ExchangeSecuritiesRequest);
            break;
          }
          case 322: {
            if (careAutoActivationParametersRequest_ == null) {
              CareAutoActivationParametersRequest = new global::TradeRouting2.CareAutoActivationParametersRequest();
            }
            input.ReadMessage(CareAutoActivationParametersRequest);
            break;
          }
          // Tag 330 is field 41, currencyRateSources, reached here out of declaration order
          // because cases follow wire numbers.
          case 330: {
            if (currencyRateSourcesRequest_ == null) {
              CurrencyRateSourcesRequest = new global::TradingAccount2.CurrencyRateSourcesRequest();
            }
            input.ReadMessage(CurrencyRateSourcesRequest);
            break;
          }
          case 338: {
            if (accountRiskParametersRequest_ == null) {
              AccountRiskParametersRequest = new global::TradeRouting2.AccountRiskParametersRequest();
            }
            input.ReadMessage(AccountRiskParametersRequest);
            break;
          }
          case 346: {
            if (countryListRequest_ == null) {
              CountryListRequest = new global::Metadata2.CountryListRequest();
            }
            input.ReadMessage(CountryListRequest);
            break;
          }
          case 354: {
            if (calendarEventListRequest_ == null) {
              CalendarEventListRequest = new global::EconomicCalendar2.CalendarEventListRequest();
            }
            input.ReadMessage(CalendarEventListRequest);
            break;
          }
          case 362: {
            if (calendarEventProviderListRequest_ == null) {
              CalendarEventProviderListRequest = new global::EconomicCalendar2.CalendarEventProviderListRequest();
            }
            input.ReadMessage(CalendarEventProviderListRequest);
            break;
          }
          case 370: {
            if (calendarEventTypeListRequest_ == null) {
              CalendarEventTypeListRequest = new global::EconomicCalendar2.CalendarEventTypeListRequest();
            }
            input.ReadMessage(CalendarEventTypeListRequest);
            break;
          }
          // Tag 378 = 47 << 3 | 2, the last known field; anything higher falls to the default
          // branch.
          case 378: {
            if (dialectMetadataRequest_ == null) {
              DialectMetadataRequest = new global::Metadata2.DialectMetadataRequest();
            }
            input.ReadMessage(DialectMetadataRequest);
            break;
          }
        }
      }
    }

    #region Extensions
    /// <summary>
    /// All extension accessors delegate to static ExtensionSet helpers and pass _extensions by ref,
    /// so a helper that needs a set can assign one to this message's field directly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TValue GetExtension<TValue>(pb::Extension<InformationRequest, TValue> extension) {
      return pb::ExtensionSet.Get(ref _extensions, extension);
    }
    /// <summary>
    /// Repeated counterpart of GetExtension, returning the extension's values as a
    /// RepeatedField&lt;TValue&gt;.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<InformationRequest, TValue> extension) {
      return pb::ExtensionSet.Get(ref _extensions, extension);
    }
    /// <summary>
    /// Repeated-extension accessor that goes through ExtensionSet.GetOrInitialize instead of Get;
    /// both return a RepeatedField&lt;TValue&gt;.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<InformationRequest, TValue> extension) {
      return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension);
    }
    /// <summary>
    /// Stores value for the given extension. From then on, Equals, GetHashCode, CalculateSize and
    /// InternalWriteTo see it through _extensions.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void SetExtension<TValue>(pb::Extension<InformationRequest, TValue> extension, TValue value) {
      pb::ExtensionSet.Set(ref _extensions, extension, value);
    }
    /// <summary>
    /// Presence check for a single-valued extension, answered by ExtensionSet.Has from the current
    /// _extensions.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasExtension<TValue>(pb::Extension<InformationRequest, TValue> extension) {
      return pb::ExtensionSet.Has(ref _extensions, extension);
    }
    /// <summary>
    /// Removes a single-valued extension; the overload below takes a repeated extension.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearExtension<TValue>(pb::Extension<InformationRequest, TValue> extension) {
      pb::ExtensionSet.Clear(ref _extensions, extension);
    }
    /// <summary>
    /// Removes a repeated extension through the same ExtensionSet.Clear helper, with _extensions
    /// again passed by ref.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearExtension<TValue>(pb::RepeatedExtension<InformationRequest, TValue> extension) {
      pb::ExtensionSet.Clear(ref _extensions, extension);
    }
    #endregion

  }

  #endregion

}
