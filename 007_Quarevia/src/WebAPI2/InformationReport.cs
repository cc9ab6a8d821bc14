/*
 * Holds one response message that carries a request id, a completion flag, a numeric status code,
 * optional text and any number of 39 optional nested reports, and converts it to and from the
 * Protocol Buffers binary format. Presence is tracked three ways: the _hasBits0 bit mask for the
 * three scalars, null for the text, and a null reference for each nested report. Equals,
 * GetHashCode, InternalWriteTo, CalculateSize and both MergeFrom paths all use the same presence
 * tests. Parsing enters through Parser or MergeFrom(CodedInputStream) and reaches
 * InternalMergeFrom. Writing enters through WriteTo and reaches InternalWriteTo. Unrecognised
 * fields are kept so that a read followed by a write does not lose them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace WebAPI2 {

  #region Messages
  /// <summary>
  ///InformationReport is a reusable response to serve as a wrapper for all reports.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class InformationReport : pb::IExtendableMessage<InformationReport>, pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser instance serves every ParseFrom call made through Parser. Its factory
    /// lambda gives each parse a fresh, empty InformationReport, which InternalMergeFrom then fills
    /// from the input.
    /// </summary>
    private static readonly pb::MessageParser<InformationReport> _parser = new pb::MessageParser<InformationReport>(() => new InformationReport());
    /// <summary>
    /// Holds tag/value pairs that match neither a known field number nor a registered extension. It
    /// stays null until the first such field is parsed. It is written back at the end of
    /// InternalWriteTo and counted in CalculateSize, Equals and GetHashCode.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Holds extension values and stays null until an extension is set or parsed. The static
    /// ExtensionSet helpers take it by ref so they can allocate it lazily. This is why the
    /// extension methods near the end pass ref _extensions directly.
    /// </summary>
    private pb::ExtensionSet<global::WebAPI2.InformationReport> _extensions;
    private pb::ExtensionSet<global::WebAPI2.InformationReport> _Extensions { get { return _extensions; } }

    /// <summary>
    /// Decoding entry point: ParseFrom builds a new message from the factory in _parser and merges
    /// the input into it. Fields the input never mentions keep their defaults, so for example
    /// IsReportComplete reads true.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<InformationReport> Parser { get { return _parser; } }

    /// <summary>
    /// The reflection metadata is looked up by position: it is entry 3 of the MessageTypes list of
    /// the Webapi2Reflection file descriptor. The index must therefore match this message's place
    /// in that descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::WebAPI2.Webapi2Reflection.Descriptor.MessageTypes[3]; }
    }

    /// <summary>
    /// Explicit IMessage implementation that returns the same static descriptor. Code holding the
    /// message only as IMessage, such as JsonFormatter in ToString, reaches the field metadata
    /// through it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Creates an empty message. _hasBits0 is 0 and every reference field is null. Each Has
    /// property is false, each nested report getter returns null, and the scalar getters return 0,
    /// true, 0 and the empty string.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public InformationReport() {
    }

    /// <summary>
    /// Copy constructor used by Clone. Scalars and the presence mask are copied by value, and each
    /// non-null nested report is cloned so the copy never shares a sub-message with the source. The
    /// extension set and the unknown-field set are cloned too.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public InformationReport(InformationReport other) : this() {
      // The mask is copied along with the raw fields so presence is preserved. A source with Id
      // explicitly set to 0 still reports HasId true in the copy, while an unset Id stays unset
      // even though id_ holds 0 in both.
      _hasBits0 = other._hasBits0;
      id_ = other.id_;
      isReportComplete_ = other.isReportComplete_;
      statusCode_ = other.statusCode_;
      // The string reference is copied as is, including null, so a null keeps HasTextMessage false
      // in the copy. Sharing a non-null string is harmless because .NET strings cannot be changed
      // in place.
      textMessage_ = other.textMessage_;
      // Every nested report follows the same rule: null stays null (absent), otherwise Clone makes
      // an independent copy. Later edits to a report inside the copy therefore do not show through
      // in the source, and the reverse also holds.
      accountsReport_ = other.accountsReport_ != null ? other.accountsReport_.Clone() : null;
      symbolResolutionReport_ = other.symbolResolutionReport_ != null ? other.symbolResolutionReport_.Clone() : null;
      lastStatementBalancesReport_ = other.lastStatementBalancesReport_ != null ? other.lastStatementBalancesReport_.Clone() : null;
      currencyRatesReport_ = other.currencyRatesReport_ != null ? other.currencyRatesReport_.Clone() : null;
      currencyRateSourcesReport_ = other.currencyRateSourcesReport_ != null ? other.currencyRateSourcesReport_.Clone() : null;
      sessionInformationReport_ = other.sessionInformationReport_ != null ? other.sessionInformationReport_.Clone() : null;
      historicalOrdersReport_ = other.historicalOrdersReport_ != null ? other.historicalOrdersReport_.Clone() : null;
      optionMaturityListReport_ = other.optionMaturityListReport_ != null ? other.optionMaturityListReport_.Clone() : null;
      instrumentGroupReport_ = other.instrumentGroupReport_ != null ? other.instrumentGroupReport_.Clone() : null;
      atTheMoneyStrikeReport_ = other.atTheMoneyStrikeReport_ != null ? other.atTheMoneyStrikeReport_.Clone() : null;
      strategyDefinitionReport_ = other.strategyDefinitionReport_ != null ? other.strategyDefinitionReport_.Clone() : null;
      sessionTimerangeReport_ = other.sessionTimerangeReport_ != null ? other.sessionTimerangeReport_.Clone() : null;
      tradingDayTimerangeReport_ = other.tradingDayTimerangeReport_ != null ? other.tradingDayTimerangeReport_.Clone() : null;
      orderEntitlementReport_ = other.orderEntitlementReport_ != null ? other.orderEntitlementReport_.Clone() : null;
      symbolCategoryListReport_ = other.symbolCategoryListReport_ != null ? other.symbolCategoryListReport_.Clone() : null;
      symbolCategoryReport_ = other.symbolCategoryReport_ != null ? other.symbolCategoryReport_.Clone() : null;
      symbolCategoryListByInstrumentTypeReport_ = other.symbolCategoryListByInstrumentTypeReport_ != null ? other.symbolCategoryListByInstrumentTypeReport_.Clone() : null;
      symbolListReport_ = other.symbolListReport_ != null ? other.symbolListReport_.Clone() : null;
      symbolReport_ = other.symbolReport_ != null ? other.symbolReport_.Clone() : null;
      contractMetadataReport_ = other.contractMetadataReport_ != null ? other.contractMetadataReport_.Clone() : null;
      algoStrategyDefinitionReport_ = other.algoStrategyDefinitionReport_ != null ? other.algoStrategyDefinitionReport_.Clone() : null;
      contributorMetadataReport_ = other.contributorMetadataReport_ != null ? other.contributorMetadataReport_.Clone() : null;
      apiLimitReport_ = other.apiLimitReport_ != null ? other.apiLimitReport_.Clone() : null;
      brokerageTradingFeatureEntitlementReport_ = other.brokerageTradingFeatureEntitlementReport_ != null ? other.brokerageTradingFeatureEntitlementReport_.Clone() : null;
      orderStatusReport_ = other.orderStatusReport_ != null ? other.orderStatusReport_.Clone() : null;
      productSearchReport_ = other.productSearchReport_ != null ? other.productSearchReport_.Clone() : null;
      marketStateMetadataReport_ = other.marketStateMetadataReport_ != null ? other.marketStateMetadataReport_.Clone() : null;
      instrumentDefinitionReport_ = other.instrumentDefinitionReport_ != null ? other.instrumentDefinitionReport_.Clone() : null;
      exchangeMetadataReport_ = other.exchangeMetadataReport_ != null ? other.exchangeMetadataReport_.Clone() : null;
      instrumentGroupBySecuritiesReport_ = other.instrumentGroupBySecuritiesReport_ != null ? other.instrumentGroupBySecuritiesReport_.Clone() : null;
      instrumentGroupByExchangeReport_ = other.instrumentGroupByExchangeReport_ != null ? other.instrumentGroupByExchangeReport_.Clone() : null;
      exchangeSecuritiesReport_ = other.exchangeSecuritiesReport_ != null ? other.exchangeSecuritiesReport_.Clone() : null;
      careAutoActivationParametersReport_ = other.careAutoActivationParametersReport_ != null ? other.careAutoActivationParametersReport_.Clone() : null;
      accountRiskParametersReport_ = other.accountRiskParametersReport_ != null ? other.accountRiskParametersReport_.Clone() : null;
      countryListReport_ = other.countryListReport_ != null ? other.countryListReport_.Clone() : null;
      calendarEventListReport_ = other.calendarEventListReport_ != null ? other.calendarEventListReport_.Clone() : null;
      calendarEventProviderListReport_ = other.calendarEventProviderListReport_ != null ? other.calendarEventProviderListReport_.Clone() : null;
      calendarEventTypeListReport_ = other.calendarEventTypeListReport_ != null ? other.calendarEventTypeListReport_.Clone() : null;
      dialectMetadataResult_ = other.dialectMetadataResult_ != null ? other.dialectMetadataResult_.Clone() : null;
      // UnknownFieldSet.Clone returns null for null. A source without unknown fields therefore
      // yields a copy without them, which keeps the lazy-null convention that InternalMergeFrom
      // and InternalWriteTo rely on.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      // ExtensionSet.Clone likewise returns null for a null set, so extension values are
      // deep-copied only when the source actually has some.
      _extensions = pb::ExtensionSet.Clone(other._extensions);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public InformationReport Clone() {
      // Deep copy through the copy constructor. Mutating the result, including any of its nested
      // reports, leaves this instance unchanged.
      return new InformationReport(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// This is the value the Id getter reports while bit 1 of _hasBits0 is clear. Equals also
    /// compares against it for an unset Id.
    /// </summary>
    private readonly static uint IdDefaultValue = 0;

    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Id {
      // The getter reads through the presence bit, not id_ alone. After ClearId, the stale value
      // in id_ is ignored and 0 is returned.
      get { if ((_hasBits0 & 1) != 0) { return id_; } else { return IdDefaultValue; } }
      set {
        // Any assignment marks the field present, including 0. Id = 0 makes HasId true, and the
        // field is then written as tag byte 8 followed by the one-byte varint 0.
        _hasBits0 |= 1;
        id_ = value;
      }
    }
    /// <summary>Gets whether the "id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasId {
      // InternalWriteTo, CalculateSize, GetHashCode and MergeFrom all use this presence test to
      // decide whether Id takes part.
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearId() {
      // Only bit 1 is cleared; bits 2 and 4 for the other scalars are untouched. id_ keeps its old
      // value, but the getter hides it and it is not serialized.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "is_report_complete" field.</summary>
    public const int IsReportCompleteFieldNumber = 2;
    /// <summary>
    /// An unset completion flag reads as true, not false. A message parsed from input that never
    /// carries field 2 reports IsReportComplete true. Only an explicit false on the wire (tag 16,
    /// then byte 0) makes it false.
    /// </summary>
    private readonly static bool IsReportCompleteDefaultValue = true;

    private bool isReportComplete_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsReportComplete {
      // Example: new InformationReport().IsReportComplete is true while HasIsReportComplete is
      // false. After IsReportComplete = false, the mask gains bit 2 and the getter returns false.
      get { if ((_hasBits0 & 2) != 0) { return isReportComplete_; } else { return IsReportCompleteDefaultValue; } }
      set {
        // Assigning true still sets bit 2. An explicit true is therefore serialized as the two
        // bytes 16 and 1, even though it equals the default.
        _hasBits0 |= 2;
        isReportComplete_ = value;
      }
    }
    /// <summary>Gets whether the "is_report_complete" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIsReportComplete {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "is_report_complete" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIsReportComplete() {
      // Only bit 2 is dropped, so the getter falls back to the true default instead of the last
      // stored value.
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "status_code" field.</summary>
    public const int StatusCodeFieldNumber = 3;
    /// <summary>
    /// This is the status code reported while bit 4 is clear. The field is a plain uint, so any
    /// number read from the wire is accepted, including numbers with no member in the nested
    /// StatusCode enum.
    /// </summary>
    private readonly static uint StatusCodeDefaultValue = 0;

    private uint statusCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint StatusCode {
      // Same presence pattern as Id, using bit 4 of _hasBits0 instead of bit 1.
      get { if ((_hasBits0 & 4) != 0) { return statusCode_; } else { return StatusCodeDefaultValue; } }
      set {
        _hasBits0 |= 4;
        // As with Id, storing 0 still sets the bit, so a success code of 0 set explicitly is
        // written to the wire as tag 24 followed by byte 0.
        statusCode_ = value;
      }
    }
    /// <summary>Gets whether the "status_code" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStatusCode {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "status_code" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStatusCode() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "text_message" field.</summary>
    public const int TextMessageFieldNumber = 4;
    /// <summary>
    /// Returned while textMessage_ is null. Equals compares through the getter, so an absent text
    /// and a text set to the empty string compare as equal.
    /// </summary>
    private readonly static string TextMessageDefaultValue = "";

    private string textMessage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string TextMessage {
      // Text presence is tracked by null rather than by a bit in _hasBits0, and the
      // null-coalescing fallback means the getter never returns null.
      get { return textMessage_ ?? TextMessageDefaultValue; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so assigning null cannot unset the
        // field. ClearTextMessage is the way to remove the text.
        textMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "text_message" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTextMessage {
      // True for any non-null value, including the empty string. TextMessage = "" is therefore
      // still serialized, as tag 34 followed by a zero length byte.
      get { return textMessage_ != null; }
    }
    /// <summary>Clears the value of the "text_message" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTextMessage() {
      // Resetting to null makes HasTextMessage false, and the getter then returns the empty
      // default.
      textMessage_ = null;
    }

    /// <summary>Field number for the "accounts_report" field.</summary>
    public const int AccountsReportFieldNumber = 5;
    /// <summary>
    /// Nested report at field number 5, written as tag byte 42: (5 &lt;&lt; 3) | 2, where wire type
    /// 2 means length-delimited. Null means absent. The setter stores the given reference without
    /// copying and accepts null to remove the report.
    /// </summary>
    private global::TradingAccount2.AccountsReport accountsReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradingAccount2.AccountsReport AccountsReport {
      get { return accountsReport_; }
      set {
        accountsReport_ = value;
      }
    }

    /// <summary>Field number for the "symbol_resolution_report" field.</summary>
    public const int SymbolResolutionReportFieldNumber = 6;
    /// <summary>
    /// Field 6, tag byte 50. Assigning an instance shares it. A later MergeFrom or parse into this
    /// message changes that same object, so a caller that keeps the reference sees the change.
    /// </summary>
    private global::Metadata2.SymbolResolutionReport symbolResolutionReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.SymbolResolutionReport SymbolResolutionReport {
      get { return symbolResolutionReport_; }
      set {
        symbolResolutionReport_ = value;
      }
    }

    /// <summary>Field number for the "last_statement_balances_report" field.</summary>
    public const int LastStatementBalancesReportFieldNumber = 7;
    /// <summary>
    /// Field 7, tag 58. Nested reports have no Has or Clear members; the null check is the whole
    /// presence test, so assign null to drop the report.
    /// </summary>
    private global::TradingAccount2.LastStatementBalancesReport lastStatementBalancesReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradingAccount2.LastStatementBalancesReport LastStatementBalancesReport {
      get { return lastStatementBalancesReport_; }
      set {
        lastStatementBalancesReport_ = value;
      }
    }

    /// <summary>Field number for the "currency_rates_report" field.</summary>
    public const int CurrencyRatesReportFieldNumber = 8;
    /// <summary>
    /// Field 8, tag 66, which is (8 &lt;&lt; 3) | 2.
    /// </summary>
    private global::TradingAccount2.CurrencyRatesReport currencyRatesReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradingAccount2.CurrencyRatesReport CurrencyRatesReport {
      get { return currencyRatesReport_; }
      set {
        currencyRatesReport_ = value;
      }
    }

    /// <summary>Field number for the "currency_rate_sources_report" field.</summary>
    public const int CurrencyRateSourcesReportFieldNumber = 43;
    /// <summary>
    /// Declared beside the other currency report but numbered 43, so the wire-level methods treat
    /// it by number. Its tag value is 43 * 8 + 2 = 346, written as bytes 218, 2. It costs 2 tag
    /// bytes in CalculateSize, and InternalWriteTo emits it right after field 42.
    /// </summary>
    private global::TradingAccount2.CurrencyRateSourcesReport currencyRateSourcesReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradingAccount2.CurrencyRateSourcesReport CurrencyRateSourcesReport {
      get { return currencyRateSourcesReport_; }
      set {
        currencyRateSourcesReport_ = value;
      }
    }

    /// <summary>Field number for the "session_information_report" field.</summary>
    public const int SessionInformationReportFieldNumber = 9;
    /// <summary>
    /// Field 9, tag 74, which is (9 &lt;&lt; 3) | 2.
    /// </summary>
    private global::TradingSession2.SessionInformationReport sessionInformationReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradingSession2.SessionInformationReport SessionInformationReport {
      get { return sessionInformationReport_; }
      set {
        sessionInformationReport_ = value;
      }
    }

    /// <summary>Field number for the "historical_orders_report" field.</summary>
    public const int HistoricalOrdersReportFieldNumber = 15;
    /// <summary>
    /// Field 15 is the largest field number whose tag still fits in one byte: (15 &lt;&lt; 3) | 2 =
    /// 122, which is below 128. CalculateSize therefore adds 1 for its tag.
    /// </summary>
    private global::TradeRouting2.HistoricalOrdersReport historicalOrdersReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradeRouting2.HistoricalOrdersReport HistoricalOrdersReport {
      get { return historicalOrdersReport_; }
      set {
        historicalOrdersReport_ = value;
      }
    }

    /// <summary>Field number for the "option_maturity_list_report" field.</summary>
    public const int OptionMaturityListReportFieldNumber = 16;
    /// <summary>
    /// Field 16 is the first that needs a two-byte tag. (16 &lt;&lt; 3) | 2 = 130, which
    /// varint-encodes as 130, 1: the low seven bits 2 with the continuation bit set, then 1.
    /// InternalMergeFrom matches it as the decoded value 130.
    /// </summary>
    private global::Metadata2.OptionMaturityListReport optionMaturityListReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.OptionMaturityListReport OptionMaturityListReport {
      get { return optionMaturityListReport_; }
      set {
        optionMaturityListReport_ = value;
      }
    }

    /// <summary>Field number for the "instrument_group_report" field.</summary>
    public const int InstrumentGroupReportFieldNumber = 17;
    /// <summary>
    /// Field 17: tag value 138, written as bytes 138, 1.
    /// </summary>
    private global::Metadata2.InstrumentGroupReport instrumentGroupReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.InstrumentGroupReport InstrumentGroupReport {
      get { return instrumentGroupReport_; }
      set {
        instrumentGroupReport_ = value;
      }
    }

    /// <summary>Field number for the "at_the_money_strike_report" field.</summary>
    public const int AtTheMoneyStrikeReportFieldNumber = 18;
    /// <summary>
    /// Field 18: tag value 146, written as bytes 146, 1, and created lazily in InternalMergeFrom
    /// like every other nested report.
    /// </summary>
    private global::MarketData2.AtTheMoneyStrikeReport atTheMoneyStrikeReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::MarketData2.AtTheMoneyStrikeReport AtTheMoneyStrikeReport {
      get { return atTheMoneyStrikeReport_; }
      set {
        atTheMoneyStrikeReport_ = value;
      }
    }

    /// <summary>Field number for the "strategy_definition_report" field.</summary>
    public const int StrategyDefinitionReportFieldNumber = 19;
    /// <summary>
    /// Field 19: tag value 154, written as bytes 154, 1.
    /// </summary>
    private global::Strategy2.StrategyDefinitionReport strategyDefinitionReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Strategy2.StrategyDefinitionReport StrategyDefinitionReport {
      get { return strategyDefinitionReport_; }
      set {
        strategyDefinitionReport_ = value;
      }
    }

    /// <summary>Field number for the "session_timerange_report" field.</summary>
    public const int SessionTimerangeReportFieldNumber = 20;
    /// <summary>
    /// Field 20: tag value 162, written as bytes 162, 1.
    /// </summary>
    private global::TradingSession2.SessionTimeRangeReport sessionTimerangeReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradingSession2.SessionTimeRangeReport SessionTimerangeReport {
      get { return sessionTimerangeReport_; }
      set {
        sessionTimerangeReport_ = value;
      }
    }

    /// <summary>Field number for the "trading_day_timerange_report" field.</summary>
    public const int TradingDayTimerangeReportFieldNumber = 21;
    /// <summary>
    /// Field 21: tag value 170, written as bytes 170, 1.
    /// </summary>
    private global::TradingSession2.TradingDayTimeRangeReport tradingDayTimerangeReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradingSession2.TradingDayTimeRangeReport TradingDayTimerangeReport {
      get { return tradingDayTimerangeReport_; }
      set {
        tradingDayTimerangeReport_ = value;
      }
    }

    /// <summary>Field number for the "order_entitlement_report" field.</summary>
    public const int OrderEntitlementReportFieldNumber = 22;
    /// <summary>
    /// Field 22: tag value 178, written as bytes 178, 1.
    /// </summary>
    private global::Order2.OrderEntitlementReport orderEntitlementReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Order2.OrderEntitlementReport OrderEntitlementReport {
      get { return orderEntitlementReport_; }
      set {
        orderEntitlementReport_ = value;
      }
    }

    /// <summary>Field number for the "symbol_category_list_report" field.</summary>
    public const int SymbolCategoryListReportFieldNumber = 23;
    /// <summary>
    /// Field 23: tag value 186, written as bytes 186, 1.
    /// </summary>
    private global::SymbolBrowsing2.SymbolCategoryListReport symbolCategoryListReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::SymbolBrowsing2.SymbolCategoryListReport SymbolCategoryListReport {
      get { return symbolCategoryListReport_; }
      set {
        symbolCategoryListReport_ = value;
      }
    }

    /// <summary>Field number for the "symbol_category_report" field.</summary>
    public const int SymbolCategoryReportFieldNumber = 29;
    /// <summary>
    /// Numbered 29 although declared before fields 24 and 25. InternalWriteTo therefore emits it
    /// between fields 28 and 30, with bytes 234, 1 (29 * 8 + 2 = 234).
    /// </summary>
    private global::SymbolBrowsing2.SymbolCategoryReport symbolCategoryReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::SymbolBrowsing2.SymbolCategoryReport SymbolCategoryReport {
      get { return symbolCategoryReport_; }
      set {
        symbolCategoryReport_ = value;
      }
    }

    /// <summary>Field number for the "symbol_category_list_by_instrument_type_report" field.</summary>
    public const int SymbolCategoryListByInstrumentTypeReportFieldNumber = 35;
    /// <summary>
    /// Field 35, also declared out of number order. Its tag value is 282: 282 - 256 = 26, 26 + 128
    /// = 154, then 282 &gt;&gt; 7 = 2, giving bytes 154, 2. It is written between fields 34 and 36.
    /// </summary>
    private global::SymbolBrowsing2.SymbolCategoryListByInstrumentTypeReport symbolCategoryListByInstrumentTypeReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::SymbolBrowsing2.SymbolCategoryListByInstrumentTypeReport SymbolCategoryListByInstrumentTypeReport {
      get { return symbolCategoryListByInstrumentTypeReport_; }
      set {
        symbolCategoryListByInstrumentTypeReport_ = value;
      }
    }

    /// <summary>Field number for the "symbol_list_report" field.</summary>
    public const int SymbolListReportFieldNumber = 24;
    /// <summary>
    /// Field 24: tag value 194, written as bytes 194, 1, directly after field 23 on the wire.
    /// </summary>
    private global::SymbolBrowsing2.SymbolListReport symbolListReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::SymbolBrowsing2.SymbolListReport SymbolListReport {
      get { return symbolListReport_; }
      set {
        symbolListReport_ = value;
      }
    }

    /// <summary>Field number for the "symbol_report" field.</summary>
    public const int SymbolReportFieldNumber = 25;
    /// <summary>
    /// Field 25: tag value 202, written as bytes 202, 1.
    /// </summary>
    private global::SymbolBrowsing2.SymbolReport symbolReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::SymbolBrowsing2.SymbolReport SymbolReport {
      get { return symbolReport_; }
      set {
        symbolReport_ = value;
      }
    }

    /// <summary>Field number for the "contract_metadata_report" field.</summary>
    public const int ContractMetadataReportFieldNumber = 27;
    /// <summary>
    /// Field 27: tag value 218, written as bytes 218, 1.
    /// </summary>
    private global::Metadata2.ContractMetadataReport contractMetadataReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.ContractMetadataReport ContractMetadataReport {
      get { return contractMetadataReport_; }
      set {
        contractMetadataReport_ = value;
      }
    }

    /// <summary>Field number for the "algo_strategy_definition_report" field.</summary>
    public const int AlgoStrategyDefinitionReportFieldNumber = 28;
    /// <summary>
    /// Field 28: tag value 226, written as bytes 226, 1.
    /// </summary>
    private global::Strategy2.AlgoStrategyDefinitionReport algoStrategyDefinitionReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Strategy2.AlgoStrategyDefinitionReport AlgoStrategyDefinitionReport {
      get { return algoStrategyDefinitionReport_; }
      set {
        algoStrategyDefinitionReport_ = value;
      }
    }

    /// <summary>Field number for the "contributor_metadata_report" field.</summary>
    public const int ContributorMetadataReportFieldNumber = 30;
    /// <summary>
    /// Field 30: tag value 242, written as bytes 242, 1.
    /// </summary>
    private global::Metadata2.ContributorMetadataReport contributorMetadataReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.ContributorMetadataReport ContributorMetadataReport {
      get { return contributorMetadataReport_; }
      set {
        contributorMetadataReport_ = value;
      }
    }

    /// <summary>Field number for the "api_limit_report" field.</summary>
    public const int ApiLimitReportFieldNumber = 31;
    /// <summary>
    /// Field 31: tag value 250, the last tag whose second byte is 1. Field 32 rolls over to 258,
    /// written as bytes 130, 2.
    /// </summary>
    private global::ApiLimit2.ApiLimitReport apiLimitReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ApiLimit2.ApiLimitReport ApiLimitReport {
      get { return apiLimitReport_; }
      set {
        apiLimitReport_ = value;
      }
    }

    /// <summary>Field number for the "brokerage_trading_feature_entitlement_report" field.</summary>
    public const int BrokerageTradingFeatureEntitlementReportFieldNumber = 32;
    /// <summary>
    /// Field 32: tag value 258 = 2 * 128 + 2, so the bytes are 130 (2 with the continuation bit)
    /// and then 2.
    /// </summary>
    private global::TradeRouting2.BrokerageTradingFeatureEntitlementReport brokerageTradingFeatureEntitlementReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradeRouting2.BrokerageTradingFeatureEntitlementReport BrokerageTradingFeatureEntitlementReport {
      get { return brokerageTradingFeatureEntitlementReport_; }
      set {
        brokerageTradingFeatureEntitlementReport_ = value;
      }
    }

    /// <summary>Field number for the "order_status_report" field.</summary>
    public const int OrderStatusReportFieldNumber = 33;
    /// <summary>
    /// Field 33: tag value 266, written as bytes 138, 2.
    /// </summary>
    private global::Order2.OrderStatusReport orderStatusReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Order2.OrderStatusReport OrderStatusReport {
      get { return orderStatusReport_; }
      set {
        orderStatusReport_ = value;
      }
    }

    /// <summary>Field number for the "product_search_report" field.</summary>
    public const int ProductSearchReportFieldNumber = 34;
    /// <summary>
    /// Field 34: tag value 274, written as bytes 146, 2.
    /// </summary>
    private global::SymbolBrowsing2.ProductSearchReport productSearchReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::SymbolBrowsing2.ProductSearchReport ProductSearchReport {
      get { return productSearchReport_; }
      set {
        productSearchReport_ = value;
      }
    }

    /// <summary>Field number for the "market_state_metadata_report" field.</summary>
    public const int MarketStateMetadataReportFieldNumber = 36;
    /// <summary>
    /// Field 36: tag value 290, written as bytes 162, 2.
    /// </summary>
    private global::Metadata2.MarketStateMetadataReport marketStateMetadataReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.MarketStateMetadataReport MarketStateMetadataReport {
      get { return marketStateMetadataReport_; }
      set {
        marketStateMetadataReport_ = value;
      }
    }

    /// <summary>Field number for the "instrument_definition_report" field.</summary>
    public const int InstrumentDefinitionReportFieldNumber = 37;
    /// <summary>
    /// Field 37: tag value 298, written as bytes 170, 2.
    /// </summary>
    private global::InstrumentDefinition2.InstrumentDefinitionReport instrumentDefinitionReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::InstrumentDefinition2.InstrumentDefinitionReport InstrumentDefinitionReport {
      get { return instrumentDefinitionReport_; }
      set {
        instrumentDefinitionReport_ = value;
      }
    }

    /// <summary>Field number for the "exchange_metadata_report" field.</summary>
    public const int ExchangeMetadataReportFieldNumber = 38;
    /// <summary>
    /// Field 38: tag value 306, written as bytes 178, 2.
    /// </summary>
    private global::Metadata2.ExchangeMetadataReport exchangeMetadataReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.ExchangeMetadataReport ExchangeMetadataReport {
      get { return exchangeMetadataReport_; }
      set {
        exchangeMetadataReport_ = value;
      }
    }

    /// <summary>Field number for the "instrument_group_by_securities_report" field.</summary>
    public const int InstrumentGroupBySecuritiesReportFieldNumber = 39;
    /// <summary>
    /// Field 39: tag value 314, written as bytes 186, 2.
    /// </summary>
    private global::Metadata2.InstrumentGroupBySecuritiesReport instrumentGroupBySecuritiesReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.InstrumentGroupBySecuritiesReport InstrumentGroupBySecuritiesReport {
      get { return instrumentGroupBySecuritiesReport_; }
      set {
        instrumentGroupBySecuritiesReport_ = value;
      }
    }

    /// <summary>Field number for the "instrument_group_by_exchange_report" field.</summary>
    public const int InstrumentGroupByExchangeReportFieldNumber = 40;
    /// <summary>
    /// Field 40: tag value 322, written as bytes 194, 2.
    /// </summary>
    private global::Metadata2.InstrumentGroupByExchangeReport instrumentGroupByExchangeReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.InstrumentGroupByExchangeReport InstrumentGroupByExchangeReport {
      get { return instrumentGroupByExchangeReport_; }
      set {
        instrumentGroupByExchangeReport_ = value;
      }
    }

    /// <summary>Field number for the "exchange_securities_report" field.</summary>
    public const int ExchangeSecuritiesReportFieldNumber = 41;
    /// <summary>
    /// Field 41: tag value 330, written as bytes 202, 2.
    /// </summary>
    private global::Metadata2.ExchangeSecuritiesReport exchangeSecuritiesReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.ExchangeSecuritiesReport ExchangeSecuritiesReport {
      get { return exchangeSecuritiesReport_; }
      set {
        exchangeSecuritiesReport_ = value;
      }
    }

    /// <summary>Field number for the "care_auto_activation_parameters_report" field.</summary>
    public const int CareAutoActivationParametersReportFieldNumber = 42;
    /// <summary>
    /// Field 42: tag value 338, written as bytes 210, 2. Field 43 (CurrencyRateSourcesReport)
    /// follows it on the wire.
    /// </summary>
    private global::TradeRouting2.CareAutoActivationParametersReport careAutoActivationParametersReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradeRouting2.CareAutoActivationParametersReport CareAutoActivationParametersReport {
      get { return careAutoActivationParametersReport_; }
      set {
        careAutoActivationParametersReport_ = value;
      }
    }

    /// <summary>Field number for the "account_risk_parameters_report" field.</summary>
    public const int AccountRiskParametersReportFieldNumber = 44;
    /// <summary>
    /// Field 44: tag value 354, written as bytes 226, 2.
    /// </summary>
    private global::TradeRouting2.AccountRiskParametersReport accountRiskParametersReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TradeRouting2.AccountRiskParametersReport AccountRiskParametersReport {
      get { return accountRiskParametersReport_; }
      set {
        accountRiskParametersReport_ = value;
      }
    }

    /// <summary>Field number for the "country_list_report" field.</summary>
    public const int CountryListReportFieldNumber = 45;
    /// <summary>
    /// Field 45: tag value 362, written as bytes 234, 2.
    /// </summary>
    private global::Metadata2.CountryListReport countryListReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.CountryListReport CountryListReport {
      get { return countryListReport_; }
      set {
        countryListReport_ = value;
      }
    }

    /// <summary>Field number for the "calendar_event_list_report" field.</summary>
    public const int CalendarEventListReportFieldNumber = 46;
    /// <summary>
    /// Field 46: tag value 370, written as bytes 242, 2.
    /// </summary>
    private global::EconomicCalendar2.CalendarEventListReport calendarEventListReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::EconomicCalendar2.CalendarEventListReport CalendarEventListReport {
      get { return calendarEventListReport_; }
      set {
        calendarEventListReport_ = value;
      }
    }

    /// <summary>Field number for the "calendar_event_provider_list_report" field.</summary>
    public const int CalendarEventProviderListReportFieldNumber = 47;
    /// <summary>
    /// Field 47: tag value 378, written as bytes 250, 2.
    /// </summary>
    private global::EconomicCalendar2.CalendarEventProviderListReport calendarEventProviderListReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::EconomicCalendar2.CalendarEventProviderListReport CalendarEventProviderListReport {
      get { return calendarEventProviderListReport_; }
      set {
        calendarEventProviderListReport_ = value;
      }
    }

    /// <summary>Field number for the "calendar_event_type_list_report" field.</summary>
    public const int CalendarEventTypeListReportFieldNumber = 48;
    /// <summary>
    /// Field 48: tag value 386 = 3 * 128 + 2, so the second byte becomes 3 and the bytes are 130,
    /// 3.
    /// </summary>
    private global::EconomicCalendar2.CalendarEventTypeListReport calendarEventTypeListReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::EconomicCalendar2.CalendarEventTypeListReport CalendarEventTypeListReport {
      get { return calendarEventTypeListReport_; }
      set {
        calendarEventTypeListReport_ = value;
      }
    }

    /// <summary>Field number for the "dialect_metadata_result" field.</summary>
    public const int DialectMetadataResultFieldNumber = 49;
    /// <summary>
    /// Field 49 is the highest field number here: tag value 394, written as bytes 138, 3. Any
    /// larger tag reaching InternalMergeFrom falls to the extension or unknown-field path.
    /// </summary>
    private global::Metadata2.DialectMetadataResult dialectMetadataResult_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.DialectMetadataResult DialectMetadataResult {
      get { return dialectMetadataResult_; }
      set {
        dialectMetadataResult_ = value;
      }
    }

    /// <summary>
    /// For any other type the as cast yields null, and the typed Equals then returns false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as InformationReport);
    }

    /// <summary>
    /// Two messages are equal when every field reads the same through its getter, nested reports
    /// are equal by their own Equals, and the extension and unknown-field sets match. Scalars are
    /// compared through the getters, so an unset field equals one set to its default. For example,
    /// an unset Id equals Id = 0, and an unset IsReportComplete equals true.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(InformationReport other) {
      // Comparing with null gives false rather than throwing.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance short-circuits the field-by-field walk.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The comparison stops at the first field that differs. The order of the checks only affects
      // speed, not the result.
      if (Id != other.Id) return false;
      if (IsReportComplete != other.IsReportComplete) return false;
      if (StatusCode != other.StatusCode) return false;
      // String == compares contents ordinally. Both sides go through the getter, so a null text is
      // compared as the empty string.
      if (TextMessage != other.TextMessage) return false;
      // object.Equals treats two nulls as equal and null versus an instance as different. An
      // absent report and a present but empty report are therefore not equal.
      if (!object.Equals(AccountsReport, other.AccountsReport)) return false;
      if (!object.Equals(SymbolResolutionReport, other.SymbolResolutionReport)) return false;
      if (!object.Equals(LastStatementBalancesReport, other.LastStatementBalancesReport)) return false;
      if (!object.Equals(CurrencyRatesReport, other.CurrencyRatesReport)) return false;
      if (!object.Equals(CurrencyRateSourcesReport, other.CurrencyRateSourcesReport)) return false;
      if (!object.Equals(SessionInformationReport, other.SessionInformationReport)) return false;
      if (!object.Equals(HistoricalOrdersReport, other.HistoricalOrdersReport)) return false;
      if (!object.Equals(OptionMaturityListReport, other.OptionMaturityListReport)) return false;
      if (!object.Equals(InstrumentGroupReport, other.InstrumentGroupReport)) return false;
      if (!object.Equals(AtTheMoneyStrikeReport, other.AtTheMoneyStrikeReport)) return false;
      if (!object.Equals(StrategyDefinitionReport, other.StrategyDefinitionReport)) return false;
      if (!object.Equals(SessionTimerangeReport, other.SessionTimerangeReport)) return false;
      if (!object.Equals(TradingDayTimerangeReport, other.TradingDayTimerangeReport)) return false;
      if (!object.Equals(OrderEntitlementReport, other.OrderEntitlementReport)) return false;
      if (!object.Equals(SymbolCategoryListReport, other.SymbolCategoryListReport)) return false;
      if (!object.Equals(SymbolCategoryReport, other.SymbolCategoryReport)) return false;
      if (!object.Equals(SymbolCategoryListByInstrumentTypeReport, other.SymbolCategoryListByInstrumentTypeReport)) return false;
      if (!object.Equals(SymbolListReport, other.SymbolListReport)) return false;
      if (!object.Equals(SymbolReport, other.SymbolReport)) return false;
      if (!object.Equals(ContractMetadataReport, other.ContractMetadataReport)) return false;
      if (!object.Equals(AlgoStrategyDefinitionReport, other.AlgoStrategyDefinitionReport)) return false;
      if (!object.Equals(ContributorMetadataReport, other.ContributorMetadataReport)) return false;
      if (!object.Equals(ApiLimitReport, other.ApiLimitReport)) return false;
      if (!object.Equals(BrokerageTradingFeatureEntitlementReport, other.BrokerageTradingFeatureEntitlementReport)) return false;
      if (!object.Equals(OrderStatusReport, other.OrderStatusReport)) return false;
      if (!object.Equals(ProductSearchReport, other.ProductSearchReport)) return false;
      if (!object.Equals(MarketStateMetadataReport, other.MarketStateMetadataReport)) return false;
      if (!object.Equals(InstrumentDefinitionReport, other.InstrumentDefinitionReport)) return false;
      if (!object.Equals(ExchangeMetadataReport, other.ExchangeMetadataReport)) return false;
      if (!object.Equals(InstrumentGroupBySecuritiesReport, other.InstrumentGroupBySecuritiesReport)) return false;
      if (!object.Equals(InstrumentGroupByExchangeReport, other.InstrumentGroupByExchangeReport)) return false;
      if (!object.Equals(ExchangeSecuritiesReport, other.ExchangeSecuritiesReport)) return false;
      if (!object.Equals(CareAutoActivationParametersReport, other.CareAutoActivationParametersReport)) return false;
      if (!object.Equals(AccountRiskParametersReport, other.AccountRiskParametersReport)) return false;
      if (!object.Equals(CountryListReport, other.CountryListReport)) return false;
      if (!object.Equals(CalendarEventListReport, other.CalendarEventListReport)) return false;
      if (!object.Equals(CalendarEventProviderListReport, other.CalendarEventProviderListReport)) return false;
      if (!object.Equals(CalendarEventTypeListReport, other.CalendarEventTypeListReport)) return false;
      if (!object.Equals(DialectMetadataResult, other.DialectMetadataResult)) return false;
      // With two arguments this call resolves to the static object.Equals. Two null sets count as
      // equal; otherwise the set's own Equals decides.
      if (!Equals(_extensions, other._extensions)) {
        return false;
      }
      // Unknown fields are compared the same way and are the last condition, so their result is
      // the result of the whole method.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Only present fields contribute: scalars through their Has tests, nested reports when the
    /// field is non-null, and the extension and unknown-field sets when allocated. XOR makes the
    /// result independent of the order of the terms. With nothing set, the hash stays at its seed
    /// of 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Example: with only Id = 5 set, uint.GetHashCode returns 5, so the hash is 1 ^ 5 = 4.
      if (HasId) hash ^= Id.GetHashCode();
      if (HasIsReportComplete) hash ^= IsReportComplete.GetHashCode();
      if (HasStatusCode) hash ^= StatusCode.GetHashCode();
      if (HasTextMessage) hash ^= TextMessage.GetHashCode();
      // The field is tested and the property is read; for nested reports these are the same
      // reference, so each present report adds the hash of its own contents.
      if (accountsReport_ != null) hash ^= AccountsReport.GetHashCode();
      if (symbolResolutionReport_ != null) hash ^= SymbolResolutionReport.GetHashCode();
      if (lastStatementBalancesReport_ != null) hash ^= LastStatementBalancesReport.GetHashCode();
      if (currencyRatesReport_ != null) hash ^= CurrencyRatesReport.GetHashCode();
      if (currencyRateSourcesReport_ != null) hash ^= CurrencyRateSourcesReport.GetHashCode();
      if (sessionInformationReport_ != null) hash ^= SessionInformationReport.GetHashCode();
      if (historicalOrdersReport_ != null) hash ^= HistoricalOrdersReport.GetHashCode();
      if (optionMaturityListReport_ != null) hash ^= OptionMaturityListReport.GetHashCode();
      if (instrumentGroupReport_ != null) hash ^= InstrumentGroupReport.GetHashCode();
      if (atTheMoneyStrikeReport_ != null) hash ^= AtTheMoneyStrikeReport.GetHashCode();
      if (strategyDefinitionReport_ != null) hash ^= StrategyDefinitionReport.GetHashCode();
      if (sessionTimerangeReport_ != null) hash ^= SessionTimerangeReport.GetHashCode();
      if (tradingDayTimerangeReport_ != null) hash ^= TradingDayTimerangeReport.GetHashCode();
      if (orderEntitlementReport_ != null) hash ^= OrderEntitlementReport.GetHashCode();
      if (symbolCategoryListReport_ != null) hash ^= SymbolCategoryListReport.GetHashCode();
      if (symbolCategoryReport_ != null) hash ^= SymbolCategoryReport.GetHashCode();
      if (symbolCategoryListByInstrumentTypeReport_ != null) hash ^= SymbolCategoryListByInstrumentTypeReport.GetHashCode();
      if (symbolListReport_ != null) hash ^= SymbolListReport.GetHashCode();
      if (symbolReport_ != null) hash ^= SymbolReport.GetHashCode();
      if (contractMetadataReport_ != null) hash ^= ContractMetadataReport.GetHashCode();
      if (algoStrategyDefinitionReport_ != null) hash ^= AlgoStrategyDefinitionReport.GetHashCode();
      if (contributorMetadataReport_ != null) hash ^= ContributorMetadataReport.GetHashCode();
      if (apiLimitReport_ != null) hash ^= ApiLimitReport.GetHashCode();
      if (brokerageTradingFeatureEntitlementReport_ != null) hash ^= BrokerageTradingFeatureEntitlementReport.GetHashCode();
      if (orderStatusReport_ != null) hash ^= OrderStatusReport.GetHashCode();
      if (productSearchReport_ != null) hash ^= ProductSearchReport.GetHashCode();
      if (marketStateMetadataReport_ != null) hash ^= MarketStateMetadataReport.GetHashCode();
      if (instrumentDefinitionReport_ != null) hash ^= InstrumentDefinitionReport.GetHashCode();
      if (exchangeMetadataReport_ != null) hash ^= ExchangeMetadataReport.GetHashCode();
      if (instrumentGroupBySecuritiesReport_ != null) hash ^= InstrumentGroupBySecuritiesReport.GetHashCode();
      if (instrumentGroupByExchangeReport_ != null) hash ^= InstrumentGroupByExchangeReport.GetHashCode();
      if (exchangeSecuritiesReport_ != null) hash ^= ExchangeSecuritiesReport.GetHashCode();
      if (careAutoActivationParametersReport_ != null) hash ^= CareAutoActivationParametersReport.GetHashCode();
      if (accountRiskParametersReport_ != null) hash ^= AccountRiskParametersReport.GetHashCode();
      if (countryListReport_ != null) hash ^= CountryListReport.GetHashCode();
      if (calendarEventListReport_ != null) hash ^= CalendarEventListReport.GetHashCode();
      if (calendarEventProviderListReport_ != null) hash ^= CalendarEventProviderListReport.GetHashCode();
      if (calendarEventTypeListReport_ != null) hash ^= CalendarEventTypeListReport.GetHashCode();
      if (dialectMetadataResult_ != null) hash ^= DialectMetadataResult.GetHashCode();
      // An allocated extension set adds its content hash.
      if (_extensions != null) {
        hash ^= _extensions.GetHashCode();
      }
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces a JSON rendering through JsonFormatter.ToDiagnosticString. The DebuggerDisplay
      // attribute on the class calls ToString, so the debugger shows this JSON.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage sets up a write context on the stream and calls InternalWriteTo, so all
      // field logic lives in that method.
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes present fields in ascending field-number order, not declaration order, each as its
    /// tag bytes followed by its value. The bytes produced must total CalculateSize, because length
    /// prefixes for this message are computed from it. Adding or renumbering a field means changing
    /// this method, CalculateSize and InternalMergeFrom together.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Scalars are written only when their presence bit is set. An unset IsReportComplete is
      // absent from the output, and a reader falls back to the true default again.
      if (HasId) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      // Tag 16 is (2 << 3) | 0, the varint wire type; the bool follows as a single byte 0 or 1.
      if (HasIsReportComplete) {
        output.WriteRawTag(16);
        output.WriteBool(IsReportComplete);
      }
      // Tag 24 is (3 << 3) | 0; the status code follows as a varint of one to five bytes,
      // depending on its size.
      if (HasStatusCode) {
        output.WriteRawTag(24);
        output.WriteUInt32(StatusCode);
      }
      // Tag 34 is (4 << 3) | 2. WriteString emits the UTF-8 byte length as a varint and then the
      // bytes.
      if (HasTextMessage) {
        output.WriteRawTag(34);
        output.WriteString(TextMessage);
      }
      // Each nested report is written as its tag, a varint length, then the report's body.
      // WriteMessage takes the length from the report's CalculateSize.
      if (accountsReport_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(AccountsReport);
      }
      if (symbolResolutionReport_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(SymbolResolutionReport);
      }
      if (lastStatementBalancesReport_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(LastStatementBalancesReport);
      }
      if (currencyRatesReport_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(CurrencyRatesReport);
      }
      if (sessionInformationReport_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(SessionInformationReport);
      }
      // Field 15 keeps a one-byte tag (122). From field 16 on, every tag written here takes two
      // bytes.
      if (historicalOrdersReport_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(HistoricalOrdersReport);
      }
      // The two-byte tag 130, 1 is the varint encoding of 130 = (16 << 3) | 2.
      if (optionMaturityListReport_ != null) {
        output.WriteRawTag(130, 1);
        output.WriteMessage(OptionMaturityListReport);
      }
      if (instrumentGroupReport_ != null) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(InstrumentGroupReport);
      }
      if (atTheMoneyStrikeReport_ != null) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(AtTheMoneyStrikeReport);
      }
      if (strategyDefinitionReport_ != null) {
        output.WriteRawTag(154, 1);
        output.WriteMessage(StrategyDefinitionReport);
      }
      if (sessionTimerangeReport_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(SessionTimerangeReport);
      }
      if (tradingDayTimerangeReport_ != null) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(TradingDayTimerangeReport);
      }
      if (orderEntitlementReport_ != null) {
        output.WriteRawTag(178, 1);
        output.WriteMessage(OrderEntitlementReport);
      }
      if (symbolCategoryListReport_ != null) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(SymbolCategoryListReport);
      }
      // Field 24 follows field 23 here, even though SymbolCategoryReport (29) and the
      // instrument-type list (35) are declared between them. Wire order follows the field number.
      if (symbolListReport_ != null) {
        output.WriteRawTag(194, 1);
        output.WriteMessage(SymbolListReport);
      }
      if (symbolReport_ != null) {
        output.WriteRawTag(202, 1);
        output.WriteMessage(SymbolReport);
      }
      if (contractMetadataReport_ != null) {
        output.WriteRawTag(218, 1);
        output.WriteMessage(ContractMetadataReport);
      }
      if (algoStrategyDefinitionReport_ != null) {
        output.WriteRawTag(226, 1);
        output.WriteMessage(AlgoStrategyDefinitionReport);
      }
      // Field 29 is placed between fields 28 and 30, matching its number rather than where its
      // property is declared.
      if (symbolCategoryReport_ != null) {
        output.WriteRawTag(234, 1);
        output.WriteMessage(SymbolCategoryReport);
      }
      if (contributorMetadataReport_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(ContributorMetadataReport);
      }
      if (apiLimitReport_ != null) {
        output.WriteRawTag(250, 1);
        output.WriteMessage(ApiLimitReport);
      }
      // The second varint byte becomes 2 from field 32 on: 32 * 8 + 2 = 258 = 2 * 128 + 2, giving
      // bytes 130, 2.
      if (brokerageTradingFeatureEntitlementReport_ != null) {
        output.WriteRawTag(130, 2);
        output.WriteMessage(BrokerageTradingFeatureEntitlementReport);
      }
      if (orderStatusReport_ != null) {
        output.WriteRawTag(138, 2);
        output.WriteMessage(OrderStatusReport);
      }
      if (productSearchReport_ != null) {
        output.WriteRawTag(146, 2);
        output.WriteMessage(ProductSearchReport);
      }
      // Field 35 is written between fields 34 and 36.
      if (symbolCategoryListByInstrumentTypeReport_ != null) {
        output.WriteRawTag(154, 2);
        output.WriteMessage(SymbolCategoryListByInstrumentTypeReport);
      }
      if (marketStateMetadataReport_ != null) {
        output.WriteRawTag(162, 2);
        output.WriteMessage(MarketStateMetadataReport);
      }
      if (instrumentDefinitionReport_ != null) {
        output.WriteRawTag(170, 2);
        output.WriteMessage(InstrumentDefinitionReport);
      }
      if (exchangeMetadataReport_ != null) {
        output.WriteRawTag(178, 2);
        output.WriteMessage(ExchangeMetadataReport);
      }
      if (instrumentGroupBySecuritiesReport_ != null) {
        output.WriteRawTag(186, 2);
        output.WriteMessage(InstrumentGroupBySecuritiesReport);
      }
      if (instrumentGroupByExchangeReport_ != null) {
        output.WriteRawTag(194, 2);
        output.WriteMessage(InstrumentGroupByExchangeReport);
      }
      if (exchangeSecuritiesReport_ != null) {
        output.WriteRawTag(202, 2);
        output.WriteMessage(ExchangeSecuritiesReport);
      }
      if (careAutoActivationParametersReport_ != null) {
        output.WriteRawTag(210, 2);
        output.WriteMessage(CareAutoActivationParametersReport);
      }
      // Field 43 is written here, after field 42, although its property sits near the top of the
      // class.
      if (currencyRateSourcesReport_ != null) {
        output.WriteRawTag(218, 2);
        output.WriteMessage(CurrencyRateSourcesReport);
      }
      if (accountRiskParametersReport_ != null) {
        output.WriteRawTag(226, 2);
        output.WriteMessage(AccountRiskParametersReport);
      }
      if (countryListReport_ != null) {
        output.WriteRawTag(234, 2);
        output.WriteMessage(CountryListReport);
      }
      if (calendarEventListReport_ != null) {
        output.WriteRawTag(242, 2);
        output.WriteMessage(CalendarEventListReport);
      }
      if (calendarEventProviderListReport_ != null) {
        output.WriteRawTag(250, 2);
        output.WriteMessage(CalendarEventProviderListReport);
      }
      // Field 48: 48 * 8 + 2 = 386 = 3 * 128 + 2, so the bytes are 130, 3.
      if (calendarEventTypeListReport_ != null) {
        output.WriteRawTag(130, 3);
        output.WriteMessage(CalendarEventTypeListReport);
      }
      if (dialectMetadataResult_ != null) {
        output.WriteRawTag(138, 3);
        output.WriteMessage(DialectMetadataResult);
      }
      // Extensions and then unknown fields are appended after every known field. Bytes kept during
      // parsing are therefore emitted again on the next write.
      if (_extensions != null) {
        _extensions.WriteTo(ref output);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Returns the exact length InternalWriteTo produces: for each present field, its tag bytes
      // plus the encoded size of its value. Field numbers 1 to 15 cost one tag byte and 16 to 49
      // cost two. That is why CurrencyRateSourcesReport (43) adds 2 although it is checked among
      // the one-byte fields.
      int size = 0;
      if (HasId) {
        // Example: Id = 300 needs a two-byte varint, so this adds 1 + 2 = 3. Id = 5 adds 1 + 1 =
        // 2.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (HasIsReportComplete) {
        // One tag byte plus one byte for the bool, whichever value it holds.
        size += 1 + 1;
      }
      if (HasStatusCode) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StatusCode);
      }
      if (HasTextMessage) {
        // ComputeStringSize covers the length prefix and the UTF-8 bytes. "abc" gives 1 + 3 = 4,
        // so the whole field costs 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TextMessage);
      }
      if (accountsReport_ != null) {
        // ComputeMessageSize includes the length prefix. A nested report of 10 bytes costs 1 (tag)
        // + 1 (length) + 10 = 12 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AccountsReport);
      }
      if (symbolResolutionReport_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SymbolResolutionReport);
      }
      if (lastStatementBalancesReport_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LastStatementBalancesReport);
      }
      if (currencyRatesReport_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurrencyRatesReport);
      }
      if (currencyRateSourcesReport_ != null) {
        // Adds 2, not 1, because field 43 has the two-byte tag 218, 2, matching what
        // InternalWriteTo emits.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CurrencyRateSourcesReport);
      }
      if (sessionInformationReport_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SessionInformationReport);
      }
      if (historicalOrdersReport_ != null) {
        // Field 15 still has a one-byte tag, so it adds 1.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HistoricalOrdersReport);
      }
      if (optionMaturityListReport_ != null) {
        // From field 16 on, each tag costs 2 bytes.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(OptionMaturityListReport);
      }
      if (instrumentGroupReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstrumentGroupReport);
      }
      if (atTheMoneyStrikeReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AtTheMoneyStrikeReport);
      }
      if (strategyDefinitionReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(StrategyDefinitionReport);
      }
      if (sessionTimerangeReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SessionTimerangeReport);
      }
      if (tradingDayTimerangeReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TradingDayTimerangeReport);
      }
      if (orderEntitlementReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(OrderEntitlementReport);
      }
      if (symbolCategoryListReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SymbolCategoryListReport);
      }
      if (symbolCategoryReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SymbolCategoryReport);
      }
      if (symbolCategoryListByInstrumentTypeReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SymbolCategoryListByInstrumentTypeReport);
      }
      if (symbolListReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SymbolListReport);
      }
      if (symbolReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SymbolReport);
      }
      if (contractMetadataReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ContractMetadataReport);
      }
      if (algoStrategyDefinitionReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AlgoStrategyDefinitionReport);
      }
      if (contributorMetadataReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ContributorMetadataReport);
      }
      if (apiLimitReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ApiLimitReport);
      }
      if (brokerageTradingFeatureEntitlementReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BrokerageTradingFeatureEntitlementReport);
      }
      if (orderStatusReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(OrderStatusReport);
      }
      if (productSearchReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ProductSearchReport);
      }
      if (marketStateMetadataReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(MarketStateMetadataReport);
      }
      if (instrumentDefinitionReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstrumentDefinitionReport);
      }
      if (exchangeMetadataReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ExchangeMetadataReport);
      }
      if (instrumentGroupBySecuritiesReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstrumentGroupBySecuritiesReport);
      }
      if (instrumentGroupByExchangeReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstrumentGroupByExchangeReport);
      }
      if (exchangeSecuritiesReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ExchangeSecuritiesReport);
      }
      if (careAutoActivationParametersReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CareAutoActivationParametersReport);
      }
      if (accountRiskParametersReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AccountRiskParametersReport);
      }
      if (countryListReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CountryListReport);
      }
      if (calendarEventListReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CalendarEventListReport);
      }
      if (calendarEventProviderListReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CalendarEventProviderListReport);
      }
      if (calendarEventTypeListReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CalendarEventTypeListReport);
      }
      if (dialectMetadataResult_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DialectMetadataResult);
      }
      // Extension and unknown-field sizes come from their own CalculateSize, matching the bytes
      // appended at the end of InternalWriteTo.
      if (_extensions != null) {
        size += _extensions.CalculateSize();
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      // With nothing set and no extra fields the result is 0, and InternalWriteTo then writes no
      // bytes.
      return size;
    }

    /// <summary>
    /// Merges another message into this one. Scalars present in other overwrite this message's
    /// values and set their presence bits. Nested reports present in other are merged field by
    /// field into this message's report. Fields absent from other leave this message untouched, and
    /// other is only read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(InformationReport other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Scalars are copied through the setters, so a value present in other becomes present here
      // even when it equals the default. For example, other.Id explicitly 0 overwrites Id = 7 with
      // 0.
      if (other.HasId) {
        Id = other.Id;
      }
      // An explicit false in other overrides this message's flag. An unset flag in other leaves
      // the flag unchanged rather than resetting it to true.
      if (other.HasIsReportComplete) {
        IsReportComplete = other.IsReportComplete;
      }
      if (other.HasStatusCode) {
        StatusCode = other.StatusCode;
      }
      // The string reference is copied; an empty but present text in other still replaces this
      // message's text.
      if (other.HasTextMessage) {
        TextMessage = other.TextMessage;
      }
      // Merges rather than replaces. When both messages have an accounts report, fields set in
      // other's report overwrite or extend the existing one, and fields that only this report has
      // are kept.
      if (other.accountsReport_ != null) {
        // An empty report is created first so MergeFrom has a target. Other's instance is never
        // stored here, so later changes to other do not reach this message through this field.
        if (accountsReport_ == null) {
          AccountsReport = new global::TradingAccount2.AccountsReport();
        }
        // This changes the existing report object in place. If that object was assigned through
        // the setter from elsewhere, whoever holds that reference sees the change too.
        AccountsReport.MergeFrom(other.AccountsReport);
      }
      if (other.symbolResolutionReport_ != null) {
        if (symbolResolutionReport_ == null) {
          SymbolResolutionReport = new global::Metadata2.SymbolResolutionReport();
        }
        SymbolResolutionReport.MergeFrom(other.SymbolResolutionReport);
      }
      if (other.lastStatementBalancesReport_ != null) {
        if (lastStatementBalancesReport_ == null) {
          LastStatementBalancesReport = new global::TradingAccount2.LastStatementBalancesReport();
        }
        LastStatementBalancesReport.MergeFrom(other.LastStatementBalancesReport);
      }
      if (other.currencyRatesReport_ != null) {
        if (currencyRatesReport_ == null) {
          CurrencyRatesReport = new global::TradingAccount2.CurrencyRatesReport();
        }
        CurrencyRatesReport.MergeFrom(other.CurrencyRatesReport);
      }
      if (other.currencyRateSourcesReport_ != null) {
        if (currencyRateSourcesReport_ == null) {
          CurrencyRateSourcesReport = new global::TradingAccount2.CurrencyRateSourcesReport();
        }
        CurrencyRateSourcesReport.MergeFrom(other.CurrencyRateSourcesReport);
      }
      if (other.sessionInformationReport_ != null) {
        if (sessionInformationReport_ == null) {
          SessionInformationReport = new global::TradingSession2.SessionInformationReport();
        }
        SessionInformationReport.MergeFrom(other.SessionInformationReport);
      }
      if (other.historicalOrdersReport_ != null) {
        if (historicalOrdersReport_ == null) {
          HistoricalOrdersReport = new global::TradeRouting2.HistoricalOrdersReport();
        }
        HistoricalOrdersReport.MergeFrom(other.HistoricalOrdersReport);
      }
      if (other.optionMaturityListReport_ != null) {
        if (optionMaturityListReport_ == null) {
          OptionMaturityListReport = new global::Metadata2.OptionMaturityListReport();
        }
        OptionMaturityListReport.MergeFrom(other.OptionMaturityListReport);
      }
      if (other.instrumentGroupReport_ != null) {
        if (instrumentGroupReport_ == null) {
          InstrumentGroupReport = new global::Metadata2.InstrumentGroupReport();
        }
        InstrumentGroupReport.MergeFrom(other.InstrumentGroupReport);
      }
      if (other.atTheMoneyStrikeReport_ != null) {
        if (atTheMoneyStrikeReport_ == null) {
          AtTheMoneyStrikeReport = new global::MarketData2.AtTheMoneyStrikeReport();
        }
        AtTheMoneyStrikeReport.MergeFrom(other.AtTheMoneyStrikeReport);
      }
      if (other.strategyDefinitionReport_ != null) {
        if (strategyDefinitionReport_ == null) {
          StrategyDefinitionReport = new global::Strategy2.StrategyDefinitionReport();
        }
        StrategyDefinitionReport.MergeFrom(other.StrategyDefinitionReport);
      }
      if (other.sessionTimerangeReport_ != null) {
        if (sessionTimerangeReport_ == null) {
          SessionTimerangeReport = new global::TradingSession2.SessionTimeRangeReport();
        }
        SessionTimerangeReport.MergeFrom(other.SessionTimerangeReport);
      }
      if (other.tradingDayTimerangeReport_ != null) {
        if (tradingDayTimerangeReport_ == null) {
          TradingDayTimerangeReport = new global::TradingSession2.TradingDayTimeRangeReport();
        }
        TradingDayTimerangeReport.MergeFrom(other.TradingDayTimerangeReport);
      }
      if (other.orderEntitlementReport_ != null) {
        if (orderEntitlementReport_ == null) {
          OrderEntitlementReport = new global::Order2.OrderEntitlementReport();
        }
        OrderEntitlementReport.MergeFrom(other.OrderEntitlementReport);
      }
      if (other.symbolCategoryListReport_ != null) {
        if (symbolCategoryListReport_ == null) {
          SymbolCategoryListReport = new global::SymbolBrowsing2.SymbolCategoryListReport();
        }
        SymbolCategoryListReport.MergeFrom(other.SymbolCategoryListReport);
      }
      if (other.symbolCategoryReport_ != null) {
        if (symbolCategoryReport_ == null) {
          SymbolCategoryReport = new global::SymbolBrowsing2.SymbolCategoryReport();
        }
        SymbolCategoryReport.MergeFrom(other.SymbolCategoryReport);
      }
      if (other.symbolCategoryListByInstrumentTypeReport_ != null) {
        if (symbolCategoryListByInstrumentTypeReport_ == null) {
          SymbolCategoryListByInstrumentTypeReport = new global::SymbolBrowsing2.SymbolCategoryListByInstrumentTypeReport();
        }
        SymbolCategoryListByInstrumentTypeReport.MergeFrom(other.SymbolCategoryListByInstrumentTypeReport);
      }
      if (other.symbolListReport_ != null) {
        if (symbolListReport_ == null) {
          SymbolListReport = new global::SymbolBrowsing2.SymbolListReport();
        }
        SymbolListReport.MergeFrom(other.SymbolListReport);
      }
      if (other.symbolReport_ != null) {
        if (symbolReport_ == null) {
          SymbolReport = new global::SymbolBrowsing2.SymbolReport();
        }
        SymbolReport.MergeFrom(other.SymbolReport);
      }
      if (other.contractMetadataReport_ != null) {
        if (contractMetadataReport_ == null) {
          ContractMetadataReport = new global::Metadata2.ContractMetadataReport();
        }
        ContractMetadataReport.MergeFrom(other.ContractMetadataReport);
      }
      if (other.algoStrategyDefinitionReport_ != null) {
        if (algoStrategyDefinitionReport_ == null) {
          AlgoStrategyDefinitionReport = new global::Strategy2.AlgoStrategyDefinitionReport();
        }
        AlgoStrategyDefinitionReport.MergeFrom(other.AlgoStrategyDefinitionReport);
      }
      if (other.contributorMetadataReport_ != null) {
        if (contributorMetadataReport_ == null) {
          ContributorMetadataReport = new global::Metadata2.ContributorMetadataReport();
        }
        ContributorMetadataReport.MergeFrom(other.ContributorMetadataReport);
      }
      if (other.apiLimitReport_ != null) {
        if (apiLimitReport_ == null) {
          ApiLimitReport = new global::ApiLimit2.ApiLimitReport();
        }
        ApiLimitReport.MergeFrom(other.ApiLimitReport);
      }
      if (other.brokerageTradingFeatureEntitlementReport_ != null) {
        if (brokerageTradingFeatureEntitlementReport_ == null) {
          BrokerageTradingFeatureEntitlementReport = new global::TradeRouting2.BrokerageTradingFeatureEntitlementReport();
        }
        BrokerageTradingFeatureEntitlementReport.MergeFrom(other.BrokerageTradingFeatureEntitlementReport);
      }
      if (other.orderStatusReport_ != null) {
        if (orderStatusReport_ == null) {
          OrderStatusReport = new global::Order2.OrderStatusReport();
        }
        OrderStatusReport.MergeFrom(other.OrderStatusReport);
      }
      if (other.productSearchReport_ != null) {
        if (productSearchReport_ == null) {
          ProductSearchReport = new global::SymbolBrowsing2.ProductSearchReport();
        }
        ProductSearchReport.MergeFrom(other.ProductSearchReport);
      }
      if (other.marketStateMetadataReport_ != null) {
        if (marketStateMetadataReport_ == null) {
          MarketStateMetadataReport = new global::Metadata2.MarketStateMetadataReport();
        }
        MarketStateMetadataReport.MergeFrom(other.MarketStateMetadataReport);
      }
      if (other.instrumentDefinitionReport_ != null) {
        if (instrumentDefinitionReport_ == null) {
          InstrumentDefinitionReport = new global::InstrumentDefinition2.InstrumentDefinitionReport();
        }
        InstrumentDefinitionReport.MergeFrom(other.InstrumentDefinitionReport);
      }
      if (other.exchangeMetadataReport_ != null) {
        if (exchangeMetadataReport_ == null) {
          ExchangeMetadataReport = new global::Metadata2.ExchangeMetadataReport();
        }
        ExchangeMetadataReport.MergeFrom(other.ExchangeMetadataReport);
      }
      if (other.instrumentGroupBySecuritiesReport_ != null) {
        if (instrumentGroupBySecuritiesReport_ == null) {
          InstrumentGroupBySecuritiesReport = new global::Metadata2.InstrumentGroupBySecuritiesReport();
        }
        InstrumentGroupBySecuritiesReport.MergeFrom(other.InstrumentGroupBySecuritiesReport);
      }
      if (other.instrumentGroupByExchangeReport_ != null) {
        if (instrumentGroupByExchangeReport_ == null) {
          InstrumentGroupByExchangeReport = new global::Metadata2.InstrumentGroupByExchangeReport();
        }
        InstrumentGroupByExchangeReport.MergeFrom(other.InstrumentGroupByExchangeReport);
      }
      if (other.exchangeSecuritiesReport_ != null) {
        if (exchangeSecuritiesReport_ == null) {
          ExchangeSecuritiesReport = new global::Metadata2.ExchangeSecuritiesReport();
        }
        ExchangeSecuritiesReport.MergeFrom(other.ExchangeSecuritiesReport);
      }
      if (other.careAutoActivationParametersReport_ != null) {
        if (careAutoActivationParametersReport_ == null) {
          CareAutoActivationParametersReport = new global::TradeRouting2.CareAutoActivationParametersReport();
        }
        CareAutoActivationParametersReport.MergeFrom(other.CareAutoActivationParametersReport);
      }
      if (other.accountRiskParametersReport_ != null) {
        if (accountRiskParametersReport_ == null) {
          AccountRiskParametersReport = new global::TradeRouting2.AccountRiskParametersReport();
        }
        AccountRiskParametersReport.MergeFrom(other.AccountRiskParametersReport);
      }
      if (other.countryListReport_ != null) {
        if (countryListReport_ == null) {
          CountryListReport = new global::Metadata2.CountryListReport();
        }
        CountryListReport.MergeFrom(other.CountryListReport);
      }
      if (other.calendarEventListReport_ != null) {
        if (calendarEventListReport_ == null) {
          CalendarEventListReport = new global::EconomicCalendar2.CalendarEventListReport();
        }
        CalendarEventListReport.MergeFrom(other.CalendarEventListReport);
      }
      if (other.calendarEventProviderListReport_ != null) {
        if (calendarEventProviderListReport_ == null) {
          CalendarEventProviderListReport = new global::EconomicCalendar2.CalendarEventProviderListReport();
        }
        CalendarEventProviderListReport.MergeFrom(other.CalendarEventProviderListReport);
      }
      if (other.calendarEventTypeListReport_ != null) {
        if (calendarEventTypeListReport_ == null) {
          CalendarEventTypeListReport = new global::EconomicCalendar2.CalendarEventTypeListReport();
        }
        CalendarEventTypeListReport.MergeFrom(other.CalendarEventTypeListReport);
      }
      if (other.dialectMetadataResult_ != null) {
        if (dialectMetadataResult_ == null) {
          DialectMetadataResult = new global::Metadata2.DialectMetadataResult();
        }
        DialectMetadataResult.MergeFrom(other.DialectMetadataResult);
      }
      // ExtensionSet.MergeFrom takes _extensions by ref so it can allocate the set when this
      // message had none.
      pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
      // UnknownFieldSet.MergeFrom returns the resulting set, which may be a new one, so its result
      // must be stored back.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Hands off to InternalMergeFrom through ReadRawMessage. Fields already set here remain
      // unless the input sets them too, so calling this on a used message merges rather than
      // replaces.
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Reads tags until the end of input and dispatches on the whole tag value, which combines
    /// field number and wire type. Scalars overwrite through their setters, so when a field
    /// repeats, the last value wins. Nested reports are created on first sight, and later
    /// occurrences merge into the same instance. A known field number arriving with an unexpected
    /// wire type matches no case and goes to default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of this message's data, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 (tag & 7 == 4) marks the end of a group. Seeing one stops reading this message
      // at once, leaving the remaining input to the caller.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // Case labels are decoded tag values, so field 16 is matched as 130, field 32 as 258 and
      // field 49 as 394. They are not the raw byte pairs written by InternalWriteTo.
      switch (tag) {
          default:
            // Unrecognised tags are first offered to the extension set. TryMergeFieldFrom takes
            // _extensions by ref so it can allocate it, and returns true only when a registered
            // extension claims the field.
            if (pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input)) {
              continue;
            }
            // Otherwise the field is kept as an unknown field and written back later, so fields
            // this type does not know survive a read followed by a write.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // Reading through the setter marks Id present even when the wire value is 0.
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            // A bool read from the wire also sets bit 2, so an explicit false replaces the true
            // default.
            IsReportComplete = input.ReadBool();
            break;
          }
          case 24: {
            // Any uint is accepted here, whether or not it matches a member of the nested
            // StatusCode enum.
            StatusCode = input.ReadUInt32();
            break;
          }
          case 34: {
            // ReadString decodes the length-prefixed UTF-8 text. The result is never null, so
            // HasTextMessage becomes true.
            TextMessage = input.ReadString();
            break;
          }
          case 42: {
            // Created lazily on first occurrence. A second occurrence of tag 42 reuses the same
            // instance, so its fields merge into the first.
            if (accountsReport_ == null) {
              AccountsReport = new global::TradingAccount2.AccountsReport();
            }
            // ReadMessage reads the length prefix and limits the nested parse to that many bytes
            // before returning to this loop.
            input.ReadMessage(AccountsReport);
            break;
          }
          case 50: {
            if (symbolResolutionReport_ == null) {
              SymbolResolutionReport = new global::Metadata2.SymbolResolutionReport();
            }
            input.ReadMessage(SymbolResolutionReport);
            break;
          }
          case 58: {
            if (lastStatementBalancesReport_ == null) {
              LastStatementBalancesReport = new global::TradingAccount2.LastStatementBalancesReport();
            }
            input.ReadMessage(LastStatementBalancesReport);
            break;
          }
          case 66: {
            if (currencyRatesReport_ == null) {
              CurrencyRatesReport = new global::TradingAccount2.CurrencyRatesReport();
            }
            input.ReadMessage(CurrencyRatesReport);
            break;
          }
          case 74: {
            if (sessionInformationReport_ == null) {
              SessionInformationReport = new global::TradingSession2.SessionInformationReport();
            }
            input.ReadMessage(SessionInformationReport);
            break;
          }
          // 122 is field 15, the largest one-byte tag.
          case 122: {
            if (historicalOrdersReport_ == null) {
              HistoricalOrdersReport = new global::TradeRouting2.HistoricalOrdersReport();
            }
            input.ReadMessage(HistoricalOrdersReport);
            break;
          }
          // 130 is the decoded tag for field 16, the first two-byte tag.
          case 130: {
            if (optionMaturityListReport_ == null) {
              OptionMaturityListReport = new global::Metadata2.OptionMaturityListReport();
            }
            input.ReadMessage(OptionMaturityListReport);
            break;
          }
          case 138: {
            if (instrumentGroupReport_ == null) {
              InstrumentGroupReport = new global::Metadata2.InstrumentGroupReport();
            }
            input.ReadMessage(InstrumentGroupReport);
            break;
          }
          case 146: {
            if (atTheMoneyStrikeReport_ == null) {
              AtTheMoneyStrikeReport = new global::MarketData2.AtTheMoneyStrikeReport();
            }
            input.ReadMessage(AtTheMoneyStrikeReport);
            break;
          }
          case 154: {
            if (strategyDefinitionReport_ == null) {
              StrategyDefinitionReport = new global::Strategy2.StrategyDefinitionReport();
            }
            input.ReadMessage(StrategyDefinitionReport);
            break;
          }
          case 162: {
            if (sessionTimerangeReport_ == null) {
              SessionTimerangeReport = new global::TradingSession2.SessionTimeRangeReport();
            }
            input.ReadMessage(SessionTimerangeReport);
            break;
          }
          case 170: {
            if (tradingDayTimerangeReport_ == null) {
              TradingDayTimerangeReport = new global::TradingSession2.TradingDayTimeRangeReport();
            }
            input.ReadMessage(TradingDayTimerangeReport);
            break;
          }
          case 178: {
            if (orderEntitlementReport_ == null) {
              OrderEntitlementReport = new global::Order2.OrderEntitlementReport();
            }
            input.ReadMessage(OrderEntitlementReport);
            break;
          }
          case 186: {
            if (symbolCategoryListReport_ == null) {
              SymbolCategoryListReport = new global::SymbolBrowsing2.SymbolCategoryListReport();
            }
            input.ReadMessage(SymbolCategoryListReport);
            break;
          }
          case 194: {
            if (symbolListReport_ == null) {
              SymbolListReport = new global::SymbolBrowsing2.SymbolListReport();
            }
            input.ReadMessage(SymbolListReport);
            break;
          }
          case 202: {
            if (symbolReport_ == null) {
              SymbolReport = new global::SymbolBrowsing2.SymbolReport();
            }
            input.ReadMessage(SymbolReport);
            break;
          }
          case 218: {
            if (contractMetadataReport_ == null) {
              ContractMetadataReport = new global::Metadata2.ContractMetadataReport();
            }
            input.ReadMessage(ContractMetadataReport);
            break;
          }
          case 226: {
            if (algoStrategyDefinitionReport_ == null) {
              AlgoStrategyDefinitionReport = new global::Strategy2.AlgoStrategyDefinitionReport();
            }
            input.ReadMessage(AlgoStrategyDefinitionReport);
            break;
          }
          case 234: {
            if (symbolCategoryReport_ == null) {
              SymbolCategoryReport = new global::SymbolBrowsing2.SymbolCategoryReport();
            }
            input.ReadMessage(SymbolCategoryReport);
            break;
          }
          case 242: {
            if (contributorMetadataReport_ == null) {
              ContributorMetadataReport = new global::Metadata2.ContributorMetadataReport();
            }
            input.ReadMessage(ContributorMetadataReport);
            break;
          }
          case 250: {
            if (apiLimitReport_ == null) {
              ApiLimitReport = new global::ApiLimit2.ApiLimitReport();
            }
            input.ReadMessage(ApiLimitReport);
            break;
          }
          // 258 = (32 << 3) | 2.
          case 258: {
            if (brokerageTradingFeatureEntitlementReport_ == null) {
              BrokerageTradingFeatureEntitlementReport = new global::TradeRouting2.BrokerageTradingFeatureEntitlementReport();
            }
            input.ReadMessage(BrokerageTradingFeatureEntitlementReport);
            break;
          }
          case 266: {
            if (orderStatusReport_ == null) {
              OrderStatusReport = new global::Order2.OrderStatusReport();
            }
            input.ReadMessage(OrderStatusReport);
            break;
          }
          case 274: {
            if (productSearchReport_ == null) {
              ProductSearchReport = new global::SymbolBrowsing2.ProductSearchReport();
            }
            input.ReadMessage(ProductSearchReport);
            break;
          }
          case 282: {
            if (symbolCategoryListByInstrumentTypeReport_ == null) {
              SymbolCategoryListByInstrumentTypeReport = new global::SymbolBrowsing2.SymbolCategoryListByInstrumentTypeReport();
            }
            input.ReadMessage(SymbolCategoryListByInstrumentTypeReport);
            break;
          }
          case 290: {
            if (marketStateMetadataReport_ == null) {
              MarketStateMetadataReport = new global::Metadata2.MarketStateMetadataReport();
            }
            input.ReadMessage(MarketStateMetadataReport);
            break;
          }
          case 298: {
            if (instrumentDefinitionReport_ == null) {
              InstrumentDefinitionReport = new global::InstrumentDefinition2.InstrumentDefinitionReport();
            }
            input.ReadMessage(InstrumentDefinitionReport);
            break;
          }
          case 306: {
            if (exchangeMetadataReport_ == null) {
              ExchangeMetadataReport = new global::Metadata2.ExchangeMetadataReport();
            }
            input.ReadMessage(ExchangeMetadataReport);
            break;
          }
          case 314: {
            if (instrumentGroupBySecuritiesReport_ == null) {
              InstrumentGroupBySecuritiesReport = new global::Metadata2.InstrumentGroupBySecuritiesReport();
            }
            input.ReadMessage(InstrumentGroupBySecuritiesReport);
            break;
          }
          case 322: {
            if (instrumentGroupByExchangeReport_ == null) {
              InstrumentGroupByExchangeReport = new global::Metadata2.InstrumentGroupByExchangeReport();
            }
            input.ReadMessage(InstrumentGroupByExchangeReport);
            break;
          }
          case 330: {
            if (exchangeSecuritiesReport_ == null) {
              ExchangeSecuritiesReport = new global::Metadata2.ExchangeSecuritiesReport();
            }
            input.ReadMessage(ExchangeSecuritiesReport);
            break;
          }
          case 338: {
            if (careAutoActivationParametersReport_ == null) {
              CareAutoActivationParametersReport = new global::TradeRouting2.CareAutoActivationParametersReport();
            }
            input.ReadMessage(CareAutoActivationParametersReport);
            break;
          }
          // 346 = (43 << 3) | 2. The case sits in numeric order, not where the property is
          // declared.
          case 346: {
            if (currencyRateSourcesReport_ == null) {
              CurrencyRateSourcesReport = new global::TradingAccount2.CurrencyRateSourcesReport();
            }
            input.ReadMessage(CurrencyRateSourcesReport);
            break;
          }
          case 354: {
            if (accountRiskParametersReport_ == null) {
              AccountRiskParametersReport = new global::TradeRouting2.AccountRiskParametersReport();
            }
            input.ReadMessage(AccountRiskParametersReport);
            break;
          }
          case 362: {
            if (countryListReport_ == null) {
              CountryListReport = new global::Metadata2.CountryListReport();
            }
            input.ReadMessage(CountryListReport);
            break;
          }
          case 370: {
            if (calendarEventListReport_ == null) {
              CalendarEventListReport = new global::EconomicCalendar2.CalendarEventListReport();
            }
            input.ReadMessage(CalendarEventListReport);
            break;
          }
          case 378: {
            if (calendarEventProviderListReport_ == null) {
              CalendarEventProviderListReport = new global::EconomicCalendar2.CalendarEventProviderListReport();
            }
            input.ReadMessage(CalendarEventProviderListReport);
            break;
          }
          case 386: {
            if (calendarEventTypeListReport_ == null) {
              CalendarEventTypeListReport = new global::EconomicCalendar2.CalendarEventTypeListReport();
            }
            input.ReadMessage(CalendarEventTypeListReport);
            break;
          }
          // 394 = (49 << 3) | 2, the highest tag this message knows. Anything above it goes to the
          // default branch.
          case 394: {
            if (dialectMetadataResult_ == null) {
              DialectMetadataResult = new global::Metadata2.DialectMetadataResult();
            }
            input.ReadMessage(DialectMetadataResult);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Reads a single-valued extension; an extension that is not set yields that extension's
    /// default value.
    /// </summary>
    public TValue GetExtension<TValue>(pb::Extension<InformationReport, TValue> extension) {
      return pb::ExtensionSet.Get(ref _extensions, extension);
    }
    /// <summary>
    /// Reads a repeated extension from the set, which is passed by ref like in the other helpers.
    /// </summary>
    public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<InformationReport, TValue> extension) {
      return pb::ExtensionSet.Get(ref _extensions, extension);
    }
    /// <summary>
    /// Creates and stores an empty list when the extension is absent, so items added to the
    /// returned list become part of the message and are written by InternalWriteTo.
    /// </summary>
    public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<InformationReport, TValue> extension) {
      return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension);
    }
    /// <summary>
    /// Stores the value, allocating the extension set on first use.
    /// </summary>
    public void SetExtension<TValue>(pb::Extension<InformationReport, TValue> extension, TValue value) {
      pb::ExtensionSet.Set(ref _extensions, extension, value);
    }
    /// <summary>
    /// Presence test for a single-valued extension.
    /// </summary>
    public bool HasExtension<TValue>(pb::Extension<InformationReport, TValue> extension) {
      return pb::ExtensionSet.Has(ref _extensions, extension);
    }
    /// <summary>
    /// Removes the extension's value, so it is no longer written, sized or compared.
    /// </summary>
    public void ClearExtension<TValue>(pb::Extension<InformationReport, TValue> extension) {
      pb::ExtensionSet.Clear(ref _extensions, extension);
    }
    /// <summary>
    /// Repeated variant: removes the whole list for that extension.
    /// </summary>
    public void ClearExtension<TValue>(pb::RepeatedExtension<InformationReport, TValue> extension) {
      pb::ExtensionSet.Clear(ref _extensions, extension);
    }

    /// <summary>
    /// Presence bits for the three scalar fields: 1 for Id, 2 for IsReportComplete, 4 for
    /// StatusCode. The text and the nested reports use null instead. Example: after setting Id and
    /// StatusCode the mask is 1 | 4 = 5, and ClearId then leaves 4.
    /// </summary>
    private int _hasBits0;

    /// <summary>Container for nested types declared in the InformationReport message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Named status codes: one block runs from 0 to 4, and the failure-named values start at 101.
      /// The StatusCode property stores a raw uint, so moving between it and this enum takes a cast
      /// by the caller.
      /// </summary>
      public enum StatusCode {
        /// <summary>
        /// OriginalName keeps the schema spelling of each value, such as STATUS_CODE_SUCCESS, for
        /// reflection-based formatting. C# code sees the shortened member name.
        /// </summary>
        [pbr::OriginalName("STATUS_CODE_SUCCESS")] Success = 0,
        [pbr::OriginalName("STATUS_CODE_SUBSCRIBED")] Subscribed = 1,
        [pbr::OriginalName("STATUS_CODE_DROPPED")] Dropped = 2,
        [pbr::OriginalName("STATUS_CODE_UPDATE")] Update = 3,
        [pbr::OriginalName("STATUS_CODE_DISCONNECTED")] Disconnected = 4,
        /// <summary>
        /// The failure-named codes begin at 101 after a gap following 4, so code that tests ranges
        /// of these values has to account for the gap.
        /// </summary>
        [pbr::OriginalName("STATUS_CODE_FAILURE")] Failure = 101,
        [pbr::OriginalName("STATUS_CODE_INVALID_PARAMS")] InvalidParams = 102,
        [pbr::OriginalName("STATUS_CODE_NOT_FOUND")] NotFound = 104,
        [pbr::OriginalName("STATUS_CODE_REQUEST_RATE_LIMIT_VIOLATION")] RequestRateLimitViolation = 105,
        [pbr::OriginalName("STATUS_CODE_SUBSCRIPTION_LIMIT_VIOLATION")] SubscriptionLimitViolation = 106,
        [pbr::OriginalName("STATUS_CODE_ACTIVE_REQUESTS_LIMIT_VIOLATION")] ActiveRequestsLimitViolation = 107,
        [pbr::OriginalName("STATUS_CODE_TOO_LARGE_RESPONSE")] TooLargeResponse = 108,
      }
    }

  }
  #endregion

}

#endregion Designer generated code
