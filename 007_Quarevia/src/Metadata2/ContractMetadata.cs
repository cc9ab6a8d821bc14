/*
 * Holds one contract's metadata as a protocol buffer message with explicit field presence, and
 * converts it to and from the wire format. Presence is tracked three ways: scalar fields set bits
 * in _hasBits0 and _hasBits1, string fields use a null backing value to mean unset, and
 * sub-message fields use null. Repeated fields are always-present lists. Parsing enters through
 * Parser or MergeFrom(CodedInputStream) and ends in InternalMergeFrom; serialisation enters
 * through WriteTo and ends in InternalWriteTo, and CalculateSize must report exactly the bytes
 * that method writes. The copy constructor, Equals, GetHashCode and MergeFrom(ContractMetadata)
 * each walk the same field list, so a field added to one must be added to all of them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {
#region Messages
/// <summary>
/// Implements both IMessage and IBufferMessage. The public WriteTo and MergeFrom(CodedInputStream)
/// entry points hand the stream to the library, which calls back into the explicit InternalWriteTo
/// and InternalMergeFrom members further down. The debugger display calls ToString, so inspecting
/// an instance shows its diagnostic JSON; the nq specifier drops the surrounding quotes.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class ContractMetadata : pb::IExtendableMessage<global::Metadata2.ContractMetadata>, pb::IMessage<ContractMetadata>, pb::IMessage
    , pb::IBufferMessage
{
    /// <summary>
    /// The factory lambda hands the parser a fresh instance from the parameterless constructor for
    /// every parse. A parse therefore starts with both presence masks at zero and empty lists, and
    /// never shares state with an earlier result.
    /// </summary>
    private static readonly pb::MessageParser<ContractMetadata> _parser = new pb::MessageParser<ContractMetadata>(() => new ContractMetadata());
    /// <summary>
    /// Stays null until a tag is read or merged that matches no known field and no registered
    /// extension. InternalWriteTo emits these raw fields after all known fields, so content this
    /// class cannot interpret survives a parse-and-write round trip, although it moves to the end
    /// of the output.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Null until an extension is set, parsed or merged. Every ExtensionSet helper at the bottom of
    /// the class takes this field by ref, so the helper can create the set on first use and store
    /// it back here.
    /// </summary>
    private pb::ExtensionSet<global::Metadata2.ContractMetadata> _extensions;
    /// <summary>
    /// Reads the extension set without creating it, so it yields null while no extension has been
    /// touched.
    /// </summary>
    private pb::ExtensionSet<global::Metadata2.ContractMetadata> _Extensions { get { return _extensions; } }
    /// <summary>
    /// Presence bits for 32 non-string scalar fields, one bit each. The bits run from value 1
    /// (ContractId) to the sign bit (MarketStateGroupId), and each of the 32 bits is already
    /// assigned, so any further scalar field has to take a bit in _hasBits1. A getter returns its
    /// field's stored value only while that field's bit is set.
    /// </summary>
    private int _hasBits0;
    /// <summary>
    /// Continues the presence bits for 16 more scalar fields, with values 1 (SettlementMethod)
    /// through 32768 (IsLocateIdAllowed). Bits above 32768 are unassigned. The copy constructor
    /// copies both masks as whole ints, so it needs no change when a bit is taken.
    /// </summary>
    private int _hasBits1;

    #region Nested types
    /// <summary>Container for nested types declared in the ContractMetadata message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
        /// <summary>
        /// The values start at 1 and there is no zero member, so a default-initialised variable of
        /// this type holds 0, which names no member. The MarginStyle property below is a uint, not
        /// this enum, so moving between the two needs an explicit cast: for example,
        /// (uint)Types.MarginStyle.Premium gives 2.
        /// </summary>
        public enum MarginStyle {
            /// <summary>
            /// OriginalName records the schema spelling of each value. The library's reflection and
            /// JSON formatting use that spelling instead of the C# member name.
            /// </summary>
            [pbr::OriginalName("MARGIN_STYLE_FUTURE")] Future = 1,
            [pbr::OriginalName("MARGIN_STYLE_PREMIUM")] Premium = 2,
        }
    }
    #endregion

    /// <summary>
    /// The shared parser for this type. For example, ContractMetadata.Parser.ParseFrom(bytes)
    /// returns a new instance filled by InternalMergeFrom.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ContractMetadata> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Resolved by position: this takes entry 7, the eighth message, of the file descriptor built
      // in Metadata2Reflection. Reflection, JSON formatting and ToString all go through the
      // descriptor returned here.
      get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[7]; }
    }

    /// <summary>
    /// Explicit interface member. Code that only holds an IMessage reaches the same static
    /// descriptor through it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field unset. Both presence masks are zero, strings and sub-messages are null,
    /// and each repeated field is the empty list created by its field initialiser. Every getter
    /// therefore returns its default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ContractMetadata() {
    }

    /// <summary>
    /// Deep copy. Copying the two masks first gives the copy the same Has results as the source,
    /// even for fields whose stored value equals the default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ContractMetadata(ContractMetadata other) : this() {
      _hasBits0 = other._hasBits0;
      _hasBits1 = other._hasBits1;
      // Value-type backing fields are copied as raw values even when their presence bit is clear.
      // The getters check the copied bit before returning the value, so a leftover value in a
      // cleared field stays hidden in the copy as well.
      contractId_ = other.contractId_;
      // Strings are immutable, so sharing the reference gives the copy its own value. A null
      // reference stays null, which keeps the field unset in the copy.
      contractSymbol_ = other.contractSymbol_;
      correctPriceScale_ = other.correctPriceScale_;
      displayPriceScale_ = other.displayPriceScale_;
      description_ = other.description_;
      extendedDescription_ = other.extendedDescription_;
      title_ = other.title_;
      dialectId_ = other.dialectId_;
      dialectContractSymbol_ = other.dialectContractSymbol_;
      dialectDescription_ = other.dialectDescription_;
      dialectTitle_ = other.dialectTitle_;
      tickSize_ = other.tickSize_;
      currency_ = other.currency_;
      tickValue_ = other.tickValue_;
      cfiCode_ = other.cfiCode_;
      isMostActive_ = other.isMostActive_;
      firstTradingDate_ = other.firstTradingDate_;
      lastTradingDate2_ = other.lastTradingDate2_;
      expirationDate_ = other.expirationDate_;
      // Sub-messages are cloned rather than shared, so changing the copy's timestamp leaves the
      // source untouched. A null source stays null, which keeps the field absent from the copy's
      // output.
      expirationUtcTimestamp_ = other.expirationUtcTimestamp_ != null ? other.expirationUtcTimestamp_.Clone() : null;
      firstNoticeDate_ = other.firstNoticeDate_;
      underlyingContractSymbol_ = other.underlyingContractSymbol_;
      marginStyle_ = other.marginStyle_;
      instrumentGroupName_ = other.instrumentGroupName_;
      dialectInstrumentGroupName_ = other.dialectInstrumentGroupName_;
      sessionInfoId_ = other.sessionInfoId_;
      mic_ = other.mic_;
      micDescription_ = other.micDescription_;
      marketDataDelay_ = other.marketDataDelay_;
      endOfDayDelay_ = other.endOfDayDelay_;
      shortInstrumentGroupName_ = other.shortInstrumentGroupName_;
      instrumentGroupDescription_ = other.instrumentGroupDescription_;
      // RepeatedField.Clone returns a new list, so adding to or removing from the copy's list does
      // not change the source's list.
      tickSizesByPrice_ = other.tickSizesByPrice_.Clone();
      strike_ = other.strike_;
      strikePrice_ = other.strikePrice_;
      strikePriceScale_ = other.strikePriceScale_;
      countryCode_ = other.countryCode_;
      // Cloned in the same way as the timestamp. The conditional keeps an absent strategy absent
      // instead of creating an empty one, which would change the output, the hash and Equals.
      strategyDefinition_ = other.strategyDefinition_ != null ? other.strategyDefinition_.Clone() : null;
      contractSize_ = other.contractSize_;
      positionTracking_ = other.positionTracking_;
      speculationTypeRequired_ = other.speculationTypeRequired_;
      maturityMonthYear_ = other.maturityMonthYear_;
      maturityDate_ = other.maturityDate_;
      priceDisplayMode_ = other.priceDisplayMode_;
      foreignCurrency_ = other.foreignCurrency_;
      // The obsolete VolumeScale is still deep-copied, so it round-trips through Clone just like
      // the current fields.
      volumeScale_ = other.volumeScale_ != null ? other.volumeScale_.Clone() : null;
      volumeDisplayExponent_ = other.volumeDisplayExponent_;
      tradeSizeIncrement_ = other.tradeSizeIncrement_ != null ? other.tradeSizeIncrement_.Clone() : null;
      hasInvertedPriceLadder_ = other.hasInvertedPriceLadder_;
      domLadderCompressionRatio_ = other.domLadderCompressionRatio_;
      expectOffTickPrices_ = other.expectOffTickPrices_;
      hasExchangeVolume_ = other.hasExchangeVolume_;
      hasYields_ = other.hasYields_;
      isin_ = other.isin_;
      initialMargin_ = other.initialMargin_;
      maintenanceMargin_ = other.maintenanceMargin_;
      contractSizeInUnits_ = other.contractSizeInUnits_ != null ? other.contractSizeInUnits_.Clone() : null;
      contractSizeUnit_ = other.contractSizeUnit_ != null ? other.contractSizeUnit_.Clone() : null;
      lastDeliveryDate_ = other.lastDeliveryDate_;
      // Repeated message fields are cloned like tickSizesByPrice_, so the copy and the source can
      // grow or shrink their lists independently.
      contributorParameters_ = other.contributorParameters_.Clone();
      listingPeriodType_ = other.listingPeriodType_;
      listingPeriodValue_ = other.listingPeriodValue_;
      symbolId_ = other.symbolId_;
      deleted_ = other.deleted_;
      contributorGroupId_ = other.contributorGroupId_;
      sourceContractId_ = other.sourceContractId_;
      issuer_ = other.issuer_;
      optionMaturityId_ = other.optionMaturityId_;
      conversionMetadata_ = other.conversionMetadata_ != null ? other.conversionMetadata_.Clone() : null;
      marketStateGroupId_ = other.marketStateGroupId_;
      settlementMethod_ = other.settlementMethod_;
      exerciseStyle_ = other.exerciseStyle_;
      pricingConvention_ = other.pricingConvention_;
      isUserDefinedInstrument_ = other.isUserDefinedInstrument_;
      // Elements are plain uints, so the cloned list holds equal values with no shared state.
      barBuildingTickTypes_ = other.barBuildingTickTypes_.Clone();
      quotedIn_ = other.quotedIn_;
      productSymbolId_ = other.productSymbolId_;
      hedgeWithContractId_ = other.hedgeWithContractId_;
      actualFutureContractId_ = other.actualFutureContractId_;
      exchangeId_ = other.exchangeId_;
      supportsContinuation_ = other.supportsContinuation_;
      instrumentBusinessTypeId_ = other.instrumentBusinessTypeId_;
      closeSources_ = other.closeSources_.Clone();
      openCloseType_ = other.openCloseType_;
      isSynthetic_ = other.isSynthetic_;
      moniker_ = other.moniker_;
      allowedExtendedSides_ = other.allowedExtendedSides_.Clone();
      isLocateIdAllowed_ = other.isLocateIdAllowed_;
      // Unknown fields and extensions are cloned as well, so the copy writes the same bytes as the
      // source, including content this class does not interpret.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      _extensions = pb::ExtensionSet.Clone(other._extensions);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ContractMetadata Clone() {
      // Returns a deep copy through the copy constructor. The result compares equal to this
      // instance under Equals until either one is changed.
      return new ContractMetadata(this);
    }

    /// <summary>Field number for the "contract_id" field.</summary>
    public const int ContractIdFieldNumber = 1;
    /// <summary>
    /// The default returned by the getter while bit value 1 of _hasBits0 is clear.
    /// </summary>
    private readonly static uint ContractIdDefaultValue = 0;
    private uint contractId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint ContractId {
      // Returns 0 while bit value 1 of _hasBits0 is clear, so an unset ContractId and an explicit
      // 0 read the same; only HasContractId tells them apart. Field 1 is a varint and uses tag 8
      // (1 × 8 + 0).
      get { if ((_hasBits0 & 1) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
      set {
        // The setter sets the bit even when the value is 0, so an explicit 0 is still written to
        // the wire and still counts as present.
        _hasBits0 |= 1;
        contractId_ = value;
      }
    }
    /// <summary>Gets whether the "contract_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasContractId {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "contract_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearContractId() {
      // Clearing drops only the presence bit; contractId_ keeps its old number. The getter then
      // returns the default, and InternalWriteTo and CalculateSize skip the field because they
      // test the bit, not the value.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "contract_symbol" field.</summary>
    public const int ContractSymbolFieldNumber = 70;
    /// <summary>
    /// Field 70 is length-delimited, so its tag is 562 (70 × 8 + 2). That is written as the two
    /// varint bytes 178, 4: 562 = 4 × 128 + 50, and 50 plus the continuation bit 128 gives 178.
    /// </summary>
    private readonly static string ContractSymbolDefaultValue = "";
    private string contractSymbol_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ContractSymbol {
      // A null backing string means unset. The getter turns null into the empty default, so
      // HasContractSymbol is the only way to tell an unset symbol from an explicit empty string.
      get { return contractSymbol_ ?? ContractSymbolDefaultValue; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so assigning null cannot unset the
        // field; ClearContractSymbol is the way back to unset.
        contractSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "contract_symbol" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasContractSymbol {
      get { return contractSymbol_ != null; }
    }
    /// <summary>Clears the value of the "contract_symbol" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearContractSymbol() {
      // Nulling the backing string removes the field from InternalWriteTo, CalculateSize and
      // GetHashCode. Equals still compares it as the empty string.
      contractSymbol_ = null;
    }

    /// <summary>Field number for the "correct_price_scale" field.</summary>
    public const int CorrectPriceScaleFieldNumber = 3;
    private readonly static double CorrectPriceScaleDefaultValue = 0D;
    private double correctPriceScale_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double CorrectPriceScale {
      // Uses bit value 2 of _hasBits0. Field 3 is a double sent as a fixed 64-bit value with tag
      // 25 (3 × 8 + 1), which is why CalculateSize adds a flat 1 + 8 bytes for it whatever the
      // value.
      get { if ((_hasBits0 & 2) != 0) { return correctPriceScale_; } else { return CorrectPriceScaleDefaultValue; } }
      set {
        _hasBits0 |= 2;
        correctPriceScale_ = value;
      }
    }
    /// <summary>Gets whether the "correct_price_scale" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCorrectPriceScale {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "correct_price_scale" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCorrectPriceScale() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "display_price_scale" field.</summary>
    public const int DisplayPriceScaleFieldNumber = 4;
    private readonly static uint DisplayPriceScaleDefaultValue = 0;
    private uint displayPriceScale_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint DisplayPriceScale {
      // Uses bit value 4. Field 4 is a varint uint32 with tag 32 (4 × 8): a DisplayPriceScale of 2
      // costs two bytes on the wire, while 200 needs a second value byte because it is above 127.
      get { if ((_hasBits0 & 4) != 0) { return displayPriceScale_; } else { return DisplayPriceScaleDefaultValue; } }
      set {
        _hasBits0 |= 4;
        displayPriceScale_ = value;
      }
    }
    /// <summary>Gets whether the "display_price_scale" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDisplayPriceScale {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "display_price_scale" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDisplayPriceScale() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "description" field.</summary>
    public const int DescriptionFieldNumber = 89;
    private readonly static string DescriptionDefaultValue = "";
    private string description_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Description {
      // Field 89 uses tag 714 (89 × 8 + 2), written as the bytes 202, 5: 714 = 5 × 128 + 74, and
      // 74 + 128 = 202. It is declared early but written late, because InternalWriteTo writes
      // fields in field-number order.
      get { return description_ ?? DescriptionDefaultValue; }
      set {
        // Same rule as every string setter here: null throws, so ClearDescription is the only way
        // to remove the field.
        description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "description" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDescription {
      get { return description_ != null; }
    }
    /// <summary>Clears the value of the "description" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDescription() {
      description_ = null;
    }

    /// <summary>Field number for the "extended_description" field.</summary>
    public const int ExtendedDescriptionFieldNumber = 43;
    private readonly static string ExtendedDescriptionDefaultValue = "";
    private string extendedDescription_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.ObsoleteAttribute]
    public string ExtendedDescription {
      // Field 43 uses tag 346 (43 × 8 + 2), written as 218, 2 because 346 = 2 × 128 + 90 and 90 +
      // 128 = 218.
      get { return extendedDescription_ ?? ExtendedDescriptionDefaultValue; }
      set {
        extendedDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "extended_description" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.ObsoleteAttribute]
    public bool HasExtendedDescription {
      get { return extendedDescription_ != null; }
    }
    /// <summary>Clears the value of the "extended_description" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.ObsoleteAttribute]
    public void ClearExtendedDescription() {
      extendedDescription_ = null;
    }

    /// <summary>Field number for the "title" field.</summary>
    public const int TitleFieldNumber = 90;
    private readonly static string TitleDefaultValue = "";
    private string title_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Title {
      // Field 90 uses tag 722 (90 × 8 + 2), written as 210, 5: 722 − 640 = 82, and 82 + 128 = 210.
      get { return title_ ?? TitleDefaultValue; }
      set {
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "title" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTitle {
      get { return title_ != null; }
    }
    /// <summary>Clears the value of the "title" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTitle() {
      title_ = null;
    }

    /// <summary>Field number for the "dialect_id" field.</summary>
    public const int DialectIdFieldNumber = 28;
    private readonly static string DialectIdDefaultValue = "";
    private string dialectId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DialectId {
      // Field 28 uses tag 226 (28 × 8 + 2). It is written as 226, 1: the low seven bits are 98,
      // and adding the continuation bit gives 226 again, followed by 1 for the 128 that was
      // carried.
      get { return dialectId_ ?? DialectIdDefaultValue; }
      set {
        dialectId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "dialect_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDialectId {
      get { return dialectId_ != null; }
    }
    /// <summary>Clears the value of the "dialect_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDialectId() {
      dialectId_ = null;
    }

    /// <summary>Field number for the "dialect_contract_symbol" field.</summary>
    public const int DialectContractSymbolFieldNumber = 2;
    private readonly static string DialectContractSymbolDefaultValue = "";
    private string dialectContractSymbol_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DialectContractSymbol {
      // Field 2 uses tag 18 (2 × 8 + 2), a single byte, which is why CalculateSize adds only 1 for
      // its tag. It is the second field on the wire because InternalWriteTo writes in field-number
      // order.
      get { return dialectContractSymbol_ ?? DialectContractSymbolDefaultValue; }
      set {
        dialectContractSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "dialect_contract_symbol" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDialectContractSymbol {
      get { return dialectContractSymbol_ != null; }
    }
    /// <summary>Clears the value of the "dialect_contract_symbol" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDialectContractSymbol() {
      dialectContractSymbol_ = null;
    }

    /// <summary>Field number for the "dialect_description" field.</summary>
    public const int DialectDescriptionFieldNumber = 5;
    private readonly static string DialectDescriptionDefaultValue = "";
    private string dialectDescription_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DialectDescription {
      // Field 5 uses the one-byte tag 42 (5 × 8 + 2).
      get { return dialectDescription_ ?? DialectDescriptionDefaultValue; }
      set {
        dialectDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "dialect_description" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDialectDescription {
      get { return dialectDescription_ != null; }
    }
    /// <summary>Clears the value of the "dialect_description" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDialectDescription() {
      dialectDescription_ = null;
    }

    /// <summary>Field number for the "dialect_title" field.</summary>
    public const int DialectTitleFieldNumber = 6;
    private readonly static string DialectTitleDefaultValue = "";
    private string dialectTitle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DialectTitle {
      // Field 6 uses the one-byte tag 50 (6 × 8 + 2).
      get { return dialectTitle_ ?? DialectTitleDefaultValue; }
      set {
        dialectTitle_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "dialect_title" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDialectTitle {
      get { return dialectTitle_ != null; }
    }
    /// <summary>Clears the value of the "dialect_title" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDialectTitle() {
      dialectTitle_ = null;
    }

    /// <summary>Field number for the "tick_size" field.</summary>
    public const int TickSizeFieldNumber = 7;
    private readonly static double TickSizeDefaultValue = 0D;
    private double tickSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double TickSize {
      // Uses bit value 8 of _hasBits0. Field 7 is a fixed 64-bit double with tag 57 (7 × 8 + 1),
      // so it always costs 9 bytes when present.
      get { if ((_hasBits0 & 8) != 0) { return tickSize_; } else { return TickSizeDefaultValue; } }
      set {
        _hasBits0 |= 8;
        tickSize_ = value;
      }
    }
    /// <summary>Gets whether the "tick_size" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTickSize {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "tick_size" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTickSize() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "currency" field.</summary>
    public const int CurrencyFieldNumber = 8;
    private readonly static string CurrencyDefaultValue = "";
    private string currency_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Currency {
      // Field 8 uses tag 66 (8 × 8 + 2). Like the other strings, its size is the tag, a varint
      // byte count, then the UTF-8 bytes.
      get { return currency_ ?? CurrencyDefaultValue; }
      set {
        currency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "currency" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCurrency {
      get { return currency_ != null; }
    }
    /// <summary>Clears the value of the "currency" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCurrency() {
      currency_ = null;
    }

    /// <summary>Field number for the "tick_value" field.</summary>
    public const int TickValueFieldNumber = 9;
    private readonly static double TickValueDefaultValue = 0D;
    private double tickValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double TickValue {
      // Uses bit value 16 of _hasBits0. Field 9 is a fixed 64-bit double with tag 73 (9 × 8 + 1).
      get { if ((_hasBits0 & 16) != 0) { return tickValue_; } else { return TickValueDefaultValue; } }
      set {
        _hasBits0 |= 16;
        tickValue_ = value;
      }
    }
    /// <summary>Gets whether the "tick_value" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTickValue {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "tick_value" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTickValue() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "cfi_code" field.</summary>
    public const int CfiCodeFieldNumber = 10;
    private readonly static string CfiCodeDefaultValue = "";
    private string cfiCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string CfiCode {
      // Field 10 uses tag 82 (10 × 8 + 2).
      get { return cfiCode_ ?? CfiCodeDefaultValue; }
      set {
        cfiCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "cfi_code" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCfiCode {
      get { return cfiCode_ != null; }
    }
    /// <summary>Clears the value of the "cfi_code" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCfiCode() {
      cfiCode_ = null;
    }

    /// <summary>Field number for the "is_most_active" field.</summary>
    public const int IsMostActiveFieldNumber = 11;
    private readonly static bool IsMostActiveDefaultValue = false;
    private bool isMostActive_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsMostActive {
      // Uses bit value 32 of _hasBits0. Field 11 is a bool with tag 88 (11 × 8 + 0); the value is
      // one varint byte, 0 or 1, so CalculateSize adds 1 + 1.
      get { if ((_hasBits0 & 32) != 0) { return isMostActive_; } else { return IsMostActiveDefaultValue; } }
      set {
        _hasBits0 |= 32;
        isMostActive_ = value;
      }
    }
    /// <summary>Gets whether the "is_most_active" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIsMostActive {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "is_most_active" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIsMostActive() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "first_trading_date" field.</summary>
    public const int FirstTradingDateFieldNumber = 92;
    private readonly static long FirstTradingDateDefaultValue = 0L;
    private long firstTradingDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long FirstTradingDate {
      // Its presence bit is in _hasBits1 (value 8192, bit 13), not _hasBits0, even though it is
      // declared among the early fields. Field 92 is a zigzag sint64 with tag 736, written as 224,
      // 5 (736 = 5 × 128 + 96, and 96 + 128 = 224).
      get { if ((_hasBits1 & 8192) != 0) { return firstTradingDate_; } else { return FirstTradingDateDefaultValue; } }
      set {
        _hasBits1 |= 8192;
        firstTradingDate_ = value;
      }
    }
    /// <summary>Gets whether the "first_trading_date" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFirstTradingDate {
      get { return (_hasBits1 & 8192) != 0; }
    }
    /// <summary>Clears the value of the "first_trading_date" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFirstTradingDate() {
      // Clears bit 13 of _hasBits1 only; a stale firstTradingDate_ stays in memory but is never
      // read while the bit is clear.
      _hasBits1 &= ~8192;
    }

    /// <summary>Field number for the "last_trading_date_2" field.</summary>
    public const int LastTradingDate2FieldNumber = 93;
    private readonly static long LastTradingDate2DefaultValue = 0L;
    private long lastTradingDate2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long LastTradingDate2 {
      // Uses _hasBits1 value 16384 (bit 14). Field 93 is a zigzag sint64 with tag 744, written as
      // 232, 5.
      get { if ((_hasBits1 & 16384) != 0) { return lastTradingDate2_; } else { return LastTradingDate2DefaultValue; } }
      set {
        _hasBits1 |= 16384;
        lastTradingDate2_ = value;
      }
    }
    /// <summary>Gets whether the "last_trading_date_2" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLastTradingDate2 {
      get { return (_hasBits1 & 16384) != 0; }
    }
    /// <summary>Clears the value of the "last_trading_date_2" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLastTradingDate2() {
      _hasBits1 &= ~16384;
    }

    /// <summary>Field number for the "expiration_date" field.</summary>
    public const int ExpirationDateFieldNumber = 12;
    private readonly static long ExpirationDateDefaultValue = 0L;
    private long expirationDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long ExpirationDate {
      // Uses bit value 64 of _hasBits0. Field 12 is sent as a zigzag sint64 with tag 96: −1
      // encodes as 1 and 1 as 2, so small values of either sign take one byte, where a plain int64
      // would need ten bytes for any negative value.
      get { if ((_hasBits0 & 64) != 0) { return expirationDate_; } else { return ExpirationDateDefaultValue; } }
      set {
        _hasBits0 |= 64;
        expirationDate_ = value;
      }
    }
    /// <summary>Gets whether the "expiration_date" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasExpirationDate {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "expiration_date" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearExpirationDate() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "expiration_utc_timestamp" field.</summary>
    public const int ExpirationUtcTimestampFieldNumber = 94;
    /// <summary>
    /// Has no default constant, no presence bit and no Has or Clear members; the reference itself
    /// is the presence marker.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp expirationUtcTimestamp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp ExpirationUtcTimestamp {
      // Returns null when absent rather than an empty Timestamp, so callers must check for null
      // before reading its members.
      get { return expirationUtcTimestamp_; }
      set {
        // Accepts null without a check; assigning null removes the field from the output, from the
        // hash and from size calculation.
        expirationUtcTimestamp_ = value;
      }
    }

    /// <summary>Field number for the "first_notice_date" field.</summary>
    public const int FirstNoticeDateFieldNumber = 13;
    private readonly static long FirstNoticeDateDefaultValue = 0L;
    private long firstNoticeDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long FirstNoticeDate {
      // Uses bit value 128 of _hasBits0. Field 13 is a zigzag sint64 with tag 104 (13 × 8).
      get { if ((_hasBits0 & 128) != 0) { return firstNoticeDate_; } else { return FirstNoticeDateDefaultValue; } }
      set {
        _hasBits0 |= 128;
        firstNoticeDate_ = value;
      }
    }
    /// <summary>Gets whether the "first_notice_date" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFirstNoticeDate {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "first_notice_date" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFirstNoticeDate() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "underlying_contract_symbol" field.</summary>
    public const int UnderlyingContractSymbolFieldNumber = 14;
    private readonly static string UnderlyingContractSymbolDefaultValue = "";
    private string underlyingContractSymbol_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string UnderlyingContractSymbol {
      // Field 14 uses tag 114 (14 × 8 + 2).
      get { return underlyingContractSymbol_ ?? UnderlyingContractSymbolDefaultValue; }
      set {
        underlyingContractSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "underlying_contract_symbol" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasUnderlyingContractSymbol {
      get { return underlyingContractSymbol_ != null; }
    }
    /// <summary>Clears the value of the "underlying_contract_symbol" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearUnderlyingContractSymbol() {
      underlyingContractSymbol_ = null;
    }

    /// <summary>Field number for the "margin_style" field.</summary>
    public const int MarginStyleFieldNumber = 15;
    private readonly static uint MarginStyleDefaultValue = 0;
    private uint marginStyle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint MarginStyle {
      // Uses bit value 256 of _hasBits0. Field 15 uses tag 120 (15 × 8), the last tag that fits
      // one byte; field 16 onward produce tags of 128 or more and need two. The value is a plain
      // uint, so any number can be stored, not only the members of Types.MarginStyle.
      get { if ((_hasBits0 & 256) != 0) { return marginStyle_; } else { return MarginStyleDefaultValue; } }
      set {
        _hasBits0 |= 256;
        marginStyle_ = value;
      }
    }
    /// <summary>Gets whether the "margin_style" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMarginStyle {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "margin_style" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMarginStyle() {
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "instrument_group_name" field.</summary>
    public const int InstrumentGroupNameFieldNumber = 16;
    private readonly static string InstrumentGroupNameDefaultValue = "";
    private string instrumentGroupName_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string InstrumentGroupName {
      // Field 16 is the first field with a two-byte tag: 130 = 16 × 8 + 2 is above 127, so it is
      // written as 130, 1, and CalculateSize adds 2 for the tag.
      get { return instrumentGroupName_ ?? InstrumentGroupNameDefaultValue; }
      set {
        instrumentGroupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "instrument_group_name" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasInstrumentGroupName {
      get { return instrumentGroupName_ != null; }
    }
    /// <summary>Clears the value of the "instrument_group_name" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearInstrumentGroupName() {
      instrumentGroupName_ = null;
    }

    /// <summary>Field number for the "dialect_instrument_group_name" field.</summary>
    public const int DialectInstrumentGroupNameFieldNumber = 91;
    private readonly static string DialectInstrumentGroupNameDefaultValue = "";
    private string dialectInstrumentGroupName_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DialectInstrumentGroupName {
      // Field 91 uses tag 730, written as 218, 5 (730 − 640 = 90, and 90 + 128 = 218).
      get { return dialectInstrumentGroupName_ ?? DialectInstrumentGroupNameDefaultValue; }
      set {
        dialectInstrumentGroupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "dialect_instrument_group_name" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDialectInstrumentGroupName {
      get { return dialectInstrumentGroupName_ != null; }
    }
    /// <summary>Clears the value of the "dialect_instrument_group_name" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDialectInstrumentGroupName() {
      dialectInstrumentGroupName_ = null;
    }

    /// <summary>Field number for the "session_info_id" field.</summary>
    public const int SessionInfoIdFieldNumber = 17;
    private readonly static int SessionInfoIdDefaultValue = 0;
    private int sessionInfoId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int SessionInfoId {
      // Uses bit value 512 of _hasBits0. Field 17 is a zigzag sint32 with tag 136, so −3 goes out
      // as 5, a single value byte.
      get { if ((_hasBits0 & 512) != 0) { return sessionInfoId_; } else { return SessionInfoIdDefaultValue; } }
      set {
        _hasBits0 |= 512;
        sessionInfoId_ = value;
      }
    }
    /// <summary>Gets whether the "session_info_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSessionInfoId {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "session_info_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSessionInfoId() {
      _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "mic" field.</summary>
    public const int MicFieldNumber = 18;
    private readonly static string MicDefaultValue = "";
    private string mic_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Mic {
      // Field 18 uses tag 146 (18 × 8 + 2), written as 146, 1.
      get { return mic_ ?? MicDefaultValue; }
      set {
        mic_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "mic" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMic {
      get { return mic_ != null; }
    }
    /// <summary>Clears the value of the "mic" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMic() {
      mic_ = null;
    }

    /// <summary>Field number for the "mic_description" field.</summary>
    public const int MicDescriptionFieldNumber = 44;
    private readonly static string MicDescriptionDefaultValue = "";
    private string micDescription_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string MicDescription {
      // Field 44 uses tag 354, written as 226, 2 (354 − 256 = 98, and 98 + 128 = 226).
      get { return micDescription_ ?? MicDescriptionDefaultValue; }
      set {
        micDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "mic_description" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMicDescription {
      get { return micDescription_ != null; }
    }
    /// <summary>Clears the value of the "mic_description" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMicDescription() {
      micDescription_ = null;
    }

    /// <summary>Field number for the "market_data_delay" field.</summary>
    public const int MarketDataDelayFieldNumber = 20;
    private readonly static long MarketDataDelayDefaultValue = 0L;
    private long marketDataDelay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long MarketDataDelay {
      // Uses bit value 1024 of _hasBits0. Field 20 is a zigzag sint64 with tag 160, written as
      // 160, 1.
      get { if ((_hasBits0 & 1024) != 0) { return marketDataDelay_; } else { return MarketDataDelayDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        marketDataDelay_ = value;
      }
    }
    /// <summary>Gets whether the "market_data_delay" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMarketDataDelay {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "market_data_delay" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMarketDataDelay() {
      _hasBits0 &= ~1024;
    }

    /// <summary>Field number for the "end_of_day_delay" field.</summary>
    public const int EndOfDayDelayFieldNumber = 59;
    private readonly static long EndOfDayDelayDefaultValue = 0L;
    private long endOfDayDelay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long EndOfDayDelay {
      // Uses bit value 67108864 (bit 26) of _hasBits0. Bits are not in field-number order: this
      // field 59 sits above bits taken by later-declared fields. Field 59 is a zigzag sint64 with
      // tag 472, written as 216, 3.
      get { if ((_hasBits0 & 67108864) != 0) { return endOfDayDelay_; } else { return EndOfDayDelayDefaultValue; } }
      set {
        _hasBits0 |= 67108864;
        endOfDayDelay_ = value;
      }
    }
    /// <summary>Gets whether the "end_of_day_delay" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasEndOfDayDelay {
      get { return (_hasBits0 & 67108864) != 0; }
    }
    /// <summary>Clears the value of the "end_of_day_delay" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearEndOfDayDelay() {
      _hasBits0 &= ~67108864;
    }

    /// <summary>Field number for the "short_instrument_group_name" field.</summary>
    public const int ShortInstrumentGroupNameFieldNumber = 21;
    private readonly static string ShortInstrumentGroupNameDefaultValue = "";
    private string shortInstrumentGroupName_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ShortInstrumentGroupName {
      // Field 21 uses tag 170, written as 170, 1.
      get { return shortInstrumentGroupName_ ?? ShortInstrumentGroupNameDefaultValue; }
      set {
        shortInstrumentGroupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "short_instrument_group_name" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasShortInstrumentGroupName {
      get { return shortInstrumentGroupName_ != null; }
    }
    /// <summary>Clears the value of the "short_instrument_group_name" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearShortInstrumentGroupName() {
      shortInstrumentGroupName_ = null;
    }

    /// <summary>Field number for the "instrument_group_description" field.</summary>
    public const int InstrumentGroupDescriptionFieldNumber = 22;
    private readonly static string InstrumentGroupDescriptionDefaultValue = "";
    private string instrumentGroupDescription_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string InstrumentGroupDescription {
      // Field 22 uses tag 178, written as 178, 1.
      get { return instrumentGroupDescription_ ?? InstrumentGroupDescriptionDefaultValue; }
      set {
        instrumentGroupDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "instrument_group_description" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasInstrumentGroupDescription {
      get { return instrumentGroupDescription_ != null; }
    }
    /// <summary>Clears the value of the "instrument_group_description" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearInstrumentGroupDescription() {
      instrumentGroupDescription_ = null;
    }

    /// <summary>Field number for the "tick_sizes_by_price" field.</summary>
    public const int TickSizesByPriceFieldNumber = 23;
    /// <summary>
    /// Ties tag 186 (23 × 8 + 2) to the TickSizeByPrice parser. The same codec drives reading,
    /// writing and sizing, so each element becomes its own length-prefixed entry with its own tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Metadata2.TickSizeByPrice> _repeated_tickSizesByPrice_codec
        = pb::FieldCodec.ForMessage(186, global::Metadata2.TickSizeByPrice.Parser);
    /// <summary>
    /// Created once and never replaced: the property exposes only a getter, so callers edit this
    /// list in place. A repeated field has no presence; an empty list writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<global::Metadata2.TickSizeByPrice> tickSizesByPrice_ = new pbc::RepeatedField<global::Metadata2.TickSizeByPrice>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Metadata2.TickSizeByPrice> TickSizesByPrice {
      get { return tickSizesByPrice_; }
    }

    /// <summary>Field number for the "strike" field.</summary>
    public const int StrikeFieldNumber = 26;
    private readonly static int StrikeDefaultValue = 0;
    private int strike_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Strike {
      // Uses bit value 2048 of _hasBits0. Field 26 is a zigzag sint32 with tag 208, written as
      // 208, 1.
      get { if ((_hasBits0 & 2048) != 0) { return strike_; } else { return StrikeDefaultValue; } }
      set {
        _hasBits0 |= 2048;
        strike_ = value;
      }
    }
    /// <summary>Gets whether the "strike" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStrike {
      get { return (_hasBits0 & 2048) != 0; }
    }
    /// <summary>Clears the value of the "strike" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStrike() {
      _hasBits0 &= ~2048;
    }

    /// <summary>Field number for the "strike_price" field.</summary>
    public const int StrikePriceFieldNumber = 27;
    private readonly static double StrikePriceDefaultValue = 0D;
    private double strikePrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double StrikePrice {
      // Uses bit value 4096 of _hasBits0. Field 27 is a fixed 64-bit double with tag 217 (27 × 8 +
      // 1), written as 217, 1, so CalculateSize adds 2 + 8.
      get { if ((_hasBits0 & 4096) != 0) { return strikePrice_; } else { return StrikePriceDefaultValue; } }
      set {
        _hasBits0 |= 4096;
        strikePrice_ = value;
      }
    }
    /// <summary>Gets whether the "strike_price" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStrikePrice {
      get { return (_hasBits0 & 4096) != 0; }
    }
    /// <summary>Clears the value of the "strike_price" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStrikePrice() {
      _hasBits0 &= ~4096;
    }

    /// <summary>Field number for the "strike_price_scale" field.</summary>
    public const int StrikePriceScaleFieldNumber = 86;
    private readonly static uint StrikePriceScaleDefaultValue = 0;
    private uint strikePriceScale_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint StrikePriceScale {
      // Uses _hasBits1 value 2048 (bit 11). Field 86 is a varint uint32 with tag 688, written as
      // 176, 5.
      get { if ((_hasBits1 & 2048) != 0) { return strikePriceScale_; } else { return StrikePriceScaleDefaultValue; } }
      set {
        _hasBits1 |= 2048;
        strikePriceScale_ = value;
      }
    }
    /// <summary>Gets whether the "strike_price_scale" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStrikePriceScale {
      get { return (_hasBits1 & 2048) != 0; }
    }
    /// <summary>Clears the value of the "strike_price_scale" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStrikePriceScale() {
      _hasBits1 &= ~2048;
    }

    /// <summary>Field number for the "country_code" field.</summary>
    public const int CountryCodeFieldNumber = 29;
    private readonly static string CountryCodeDefaultValue = "";
    private string countryCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string CountryCode {
      // Field 29 uses tag 234 (29 × 8 + 2), written as 234, 1.
      get { return countryCode_ ?? CountryCodeDefaultValue; }
      set {
        countryCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "country_code" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCountryCode {
      get { return countryCode_ != null; }
    }
    /// <summary>Clears the value of the "country_code" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCountryCode() {
      countryCode_ = null;
    }

    /// <summary>Field number for the "strategy_definition" field.</summary>
    public const int StrategyDefinitionFieldNumber = 30;
    /// <summary>
    /// A sub-message from the StrategyDefinition2 namespace; null means absent, and there is no Has
    /// or Clear member.
    /// </summary>
    private global::StrategyDefinition2.StrategyDefinition strategyDefinition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::StrategyDefinition2.StrategyDefinition StrategyDefinition {
      // Returns the stored instance itself, so changes made through the returned object change
      // this message directly.
      get { return strategyDefinition_; }
      set {
        strategyDefinition_ = value;
      }
    }

    /// <summary>Field number for the "contract_size" field.</summary>
    public const int ContractSizeFieldNumber = 31;
    private readonly static string ContractSizeDefaultValue = "";
    private string contractSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ContractSize {
      // A string despite the name, with field 31 and tag 250, written as 250, 1. The numeric size
      // lives separately in ContractSizeInUnits and ContractSizeUnit.
      get { return contractSize_ ?? ContractSizeDefaultValue; }
      set {
        contractSize_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "contract_size" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasContractSize {
      get { return contractSize_ != null; }
    }
    /// <summary>Clears the value of the "contract_size" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearContractSize() {
      contractSize_ = null;
    }

    /// <summary>Field number for the "position_tracking" field.</summary>
    public const int PositionTrackingFieldNumber = 32;
    private readonly static uint PositionTrackingDefaultValue = 0;
    private uint positionTracking_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint PositionTracking {
      // Uses bit value 8192 of _hasBits0. Field 32 has tag 256 = 2 × 128 + 0, so it is written as
      // 128, 2: the low seven bits are zero, and only the continuation bit is set in the first
      // byte.
      get { if ((_hasBits0 & 8192) != 0) { return positionTracking_; } else { return PositionTrackingDefaultValue; } }
      set {
        _hasBits0 |= 8192;
        positionTracking_ = value;
      }
    }
    /// <summary>Gets whether the "position_tracking" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPositionTracking {
      get { return (_hasBits0 & 8192) != 0; }
    }
    /// <summary>Clears the value of the "position_tracking" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPositionTracking() {
      _hasBits0 &= ~8192;
    }

    /// <summary>Field number for the "speculation_type_required" field.</summary>
    public const int SpeculationTypeRequiredFieldNumber = 33;
    private readonly static bool SpeculationTypeRequiredDefaultValue = false;
    private bool speculationTypeRequired_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool SpeculationTypeRequired {
      // Uses bit value 16384 of _hasBits0. Field 33 is a bool with tag 264, written as 136, 2.
      get { if ((_hasBits0 & 16384) != 0) { return speculationTypeRequired_; } else { return SpeculationTypeRequiredDefaultValue; } }
      set {
        _hasBits0 |= 16384;
        speculationTypeRequired_ = value;
      }
    }
    /// <summary>Gets whether the "speculation_type_required" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSpeculationTypeRequired {
      get { return (_hasBits0 & 16384) != 0; }
    }
    /// <summary>Clears the value of the "speculation_type_required" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSpeculationTypeRequired() {
      _hasBits0 &= ~16384;
    }

    /// <summary>Field number for the "maturity_month_year" field.</summary>
    public const int MaturityMonthYearFieldNumber = 34;
    private readonly static string MaturityMonthYearDefaultValue = "";
    private string maturityMonthYear_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string MaturityMonthYear {
      // Field 34 uses tag 274, written as 146, 2 (274 − 256 = 18, and 18 + 128 = 146).
      get { return maturityMonthYear_ ?? MaturityMonthYearDefaultValue; }
      set {
        maturityMonthYear_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "maturity_month_year" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMaturityMonthYear {
      get { return maturityMonthYear_ != null; }
    }
    /// <summary>Clears the value of the "maturity_month_year" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMaturityMonthYear() {
      maturityMonthYear_ = null;
    }

    /// <summary>Field number for the "maturity_date" field.</summary>
    public const int MaturityDateFieldNumber = 53;
    private readonly static long MaturityDateDefaultValue = 0L;
    private long maturityDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long MaturityDate {
      // Uses bit value 4194304 (bit 22) of _hasBits0. Field 53 is a zigzag sint64 with tag 424,
      // written as 168, 3.
      get { if ((_hasBits0 & 4194304) != 0) { return maturityDate_; } else { return MaturityDateDefaultValue; } }
      set {
        _hasBits0 |= 4194304;
        maturityDate_ = value;
      }
    }
    /// <summary>Gets whether the "maturity_date" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMaturityDate {
      get { return (_hasBits0 & 4194304) != 0; }
    }
    /// <summary>Clears the value of the "maturity_date" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMaturityDate() {
      _hasBits0 &= ~4194304;
    }

    /// <summary>Field number for the "price_display_mode" field.</summary>
    public const int PriceDisplayModeFieldNumber = 35;
    /// <summary>
    /// While the presence bit is clear, the getter returns PriceDisplayMode.Numerator, not a cast
    /// of 0.
    /// </summary>
    private readonly static global::Metadata2.PriceDisplayMode PriceDisplayModeDefaultValue = global::Metadata2.PriceDisplayMode.Numerator;
    private global::Metadata2.PriceDisplayMode priceDisplayMode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.PriceDisplayMode PriceDisplayMode {
      // Uses bit value 32768 of _hasBits0. Field 35 is an enum with tag 280, written as 152, 2;
      // the value goes out as its int via WriteEnum.
      get { if ((_hasBits0 & 32768) != 0) { return priceDisplayMode_; } else { return PriceDisplayModeDefaultValue; } }
      set {
        _hasBits0 |= 32768;
        priceDisplayMode_ = value;
      }
    }
    /// <summary>Gets whether the "price_display_mode" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPriceDisplayMode {
      get { return (_hasBits0 & 32768) != 0; }
    }
    /// <summary>Clears the value of the "price_display_mode" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPriceDisplayMode() {
      _hasBits0 &= ~32768;
    }

    /// <summary>Field number for the "foreign_currency" field.</summary>
    public const int ForeignCurrencyFieldNumber = 39;
    private readonly static string ForeignCurrencyDefaultValue = "";
    private string foreignCurrency_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ForeignCurrency {
      // Field 39 uses tag 314, written as 186, 2 (314 − 256 = 58, and 58 + 128 = 186).
      get { return foreignCurrency_ ?? ForeignCurrencyDefaultValue; }
      set {
        foreignCurrency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "foreign_currency" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasForeignCurrency {
      get { return foreignCurrency_ != null; }
    }
    /// <summary>Clears the value of the "foreign_currency" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearForeignCurrency() {
      foreignCurrency_ = null;
    }

    /// <summary>Field number for the "volume_scale" field.</summary>
    public const int VolumeScaleFieldNumber = 40;
    /// <summary>
    /// Obsolete sub-message. Like the other message fields, null means absent, and it is still
    /// merged, hashed and written whenever it is non-null.
    /// </summary>
    private global::Quarevia.Decimal volumeScale_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.ObsoleteAttribute]
    public global::Quarevia.Decimal VolumeScale {
      // Field 40 uses tag 322, written as 194, 2.
      get { return volumeScale_; }
      set {
        volumeScale_ = value;
      }
    }

    /// <summary>Field number for the "volume_display_exponent" field.</summary>
    public const int VolumeDisplayExponentFieldNumber = 41;
    private readonly static int VolumeDisplayExponentDefaultValue = 0;
    private int volumeDisplayExponent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int VolumeDisplayExponent {
      // Uses bit value 65536 of _hasBits0. Field 41 is a zigzag sint32 with tag 328, written as
      // 200, 2, so a negative exponent such as −2 costs one value byte (3).
      get { if ((_hasBits0 & 65536) != 0) { return volumeDisplayExponent_; } else { return VolumeDisplayExponentDefaultValue; } }
      set {
        _hasBits0 |= 65536;
        volumeDisplayExponent_ = value;
      }
    }
    /// <summary>Gets whether the "volume_display_exponent" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasVolumeDisplayExponent {
      get { return (_hasBits0 & 65536) != 0; }
    }
    /// <summary>Clears the value of the "volume_display_exponent" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearVolumeDisplayExponent() {
      _hasBits0 &= ~65536;
    }

    /// <summary>Field number for the "trade_size_increment" field.</summary>
    public const int TradeSizeIncrementFieldNumber = 42;
    private global::Quarevia.Decimal tradeSizeIncrement_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Quarevia.Decimal TradeSizeIncrement {
      // Field 42 is a sub-message with tag 338, written as 210, 2. Null means no increment was
      // sent.
      get { return tradeSizeIncrement_; }
      set {
        tradeSizeIncrement_ = value;
      }
    }

    /// <summary>Field number for the "has_inverted_price_ladder" field.</summary>
    public const int HasInvertedPriceLadderFieldNumber = 60;
    private readonly static bool HasInvertedPriceLadderDefaultValue = false;
    private bool hasInvertedPriceLadder_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasInvertedPriceLadder {
      // Uses bit value 134217728 (bit 27) of _hasBits0. Because the field name already begins with
      // Has, its presence test is HasHasInvertedPriceLadder. Field 60 is a bool with tag 480,
      // written as 224, 3.
      get { if ((_hasBits0 & 134217728) != 0) { return hasInvertedPriceLadder_; } else { return HasInvertedPriceLadderDefaultValue; } }
      set {
        _hasBits0 |= 134217728;
        hasInvertedPriceLadder_ = value;
      }
    }
    /// <summary>Gets whether the "has_inverted_price_ladder" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHasInvertedPriceLadder {
      get { return (_hasBits0 & 134217728) != 0; }
    }
    /// <summary>Clears the value of the "has_inverted_price_ladder" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHasInvertedPriceLadder() {
      _hasBits0 &= ~134217728;
    }

    /// <summary>Field number for the "dom_ladder_compression_ratio" field.</summary>
    public const int DomLadderCompressionRatioFieldNumber = 45;
    private readonly static uint DomLadderCompressionRatioDefaultValue = 0;
    private uint domLadderCompressionRatio_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint DomLadderCompressionRatio {
      // Uses bit value 131072 of _hasBits0. Field 45 is a varint with tag 360, written as 232, 2.
      get { if ((_hasBits0 & 131072) != 0) { return domLadderCompressionRatio_; } else { return DomLadderCompressionRatioDefaultValue; } }
      set {
        _hasBits0 |= 131072;
        domLadderCompressionRatio_ = value;
      }
    }
    /// <summary>Gets whether the "dom_ladder_compression_ratio" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDomLadderCompressionRatio {
      get { return (_hasBits0 & 131072) != 0; }
    }
    /// <summary>Clears the value of the "dom_ladder_compression_ratio" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDomLadderCompressionRatio() {
      _hasBits0 &= ~131072;
    }

    /// <summary>Field number for the "expect_off_tick_prices" field.</summary>
    public const int ExpectOffTickPricesFieldNumber = 46;
    private readonly static bool ExpectOffTickPricesDefaultValue = false;
    private bool expectOffTickPrices_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ExpectOffTickPrices {
      // Uses bit value 262144 of _hasBits0. Field 46 is a bool with tag 368, written as 240, 2.
      get { if ((_hasBits0 & 262144) != 0) { return expectOffTickPrices_; } else { return ExpectOffTickPricesDefaultValue; } }
      set {
        _hasBits0 |= 262144;
        expectOffTickPrices_ = value;
      }
    }
    /// <summary>Gets whether the "expect_off_tick_prices" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasExpectOffTickPrices {
      get { return (_hasBits0 & 262144) != 0; }
    }
    /// <summary>Clears the value of the "expect_off_tick_prices" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearExpectOffTickPrices() {
      _hasBits0 &= ~262144;
    }

    /// <summary>Field number for the "has_exchange_volume" field.</summary>
    public const int HasExchangeVolumeFieldNumber = 47;
    /// <summary>
    /// This is the only bool default here that is true. An unset HasExchangeVolume reads true, and
    /// ClearHasExchangeVolume makes it read true again.
    /// </summary>
    private readonly static bool HasExchangeVolumeDefaultValue = true;
    private bool hasExchangeVolume_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasExchangeVolume {
      // Uses bit value 524288 of _hasBits0. Because the default is true, an explicit false is the
      // only value that changes what readers see; HasHasExchangeVolume tells whether a value was
      // actually supplied. Field 47 uses tag 376, written as 248, 2.
      get { if ((_hasBits0 & 524288) != 0) { return hasExchangeVolume_; } else { return HasExchangeVolumeDefaultValue; } }
      set {
        _hasBits0 |= 524288;
        hasExchangeVolume_ = value;
      }
    }
    /// <summary>Gets whether the "has_exchange_volume" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHasExchangeVolume {
      get { return (_hasBits0 & 524288) != 0; }
    }
    /// <summary>Clears the value of the "has_exchange_volume" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHasExchangeVolume() {
      // After clearing, the field is skipped on write, so a receiver falls back to its own default
      // for this field.
      _hasBits0 &= ~524288;
    }

    /// <summary>Field number for the "has_yields" field.</summary>
    public const int HasYieldsFieldNumber = 61;
    private readonly static bool HasYieldsDefaultValue = false;
    private bool hasYields_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasYields {
      // Uses bit value 268435456 (bit 28) of _hasBits0. Field 61 is a bool with tag 488, written
      // as 232, 3.
      get { if ((_hasBits0 & 268435456) != 0) { return hasYields_; } else { return HasYieldsDefaultValue; } }
      set {
        _hasBits0 |= 268435456;
        hasYields_ = value;
      }
    }
    /// <summary>Gets whether the "has_yields" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHasYields {
      get { return (_hasBits0 & 268435456) != 0; }
    }
    /// <summary>Clears the value of the "has_yields" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHasYields() {
      _hasBits0 &= ~268435456;
    }

    /// <summary>Field number for the "isin" field.</summary>
    public const int IsinFieldNumber = 48;
    private readonly static string IsinDefaultValue = "";
    private string isin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Isin {
      // Field 48 uses tag 386, written as 130, 3: 386 − 384 = 2, and 2 + 128 = 130.
      get { return isin_ ?? IsinDefaultValue; }
      set {
        isin_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "isin" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIsin {
      get { return isin_ != null; }
    }
    /// <summary>Clears the value of the "isin" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIsin() {
      isin_ = null;
    }

    /// <summary>Field number for the "initial_margin" field.</summary>
    public const int InitialMarginFieldNumber = 82;
    private readonly static double InitialMarginDefaultValue = 0D;
    private double initialMargin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double InitialMargin {
      // Uses _hasBits1 value 256. Field 82 is a fixed 64-bit double with tag 657 (82 × 8 + 1),
      // written as 145, 5, so CalculateSize adds 2 + 8.
      get { if ((_hasBits1 & 256) != 0) { return initialMargin_; } else { return InitialMarginDefaultValue; } }
      set {
        _hasBits1 |= 256;
        initialMargin_ = value;
      }
    }
    /// <summary>Gets whether the "initial_margin" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasInitialMargin {
      get { return (_hasBits1 & 256) != 0; }
    }
    /// <summary>Clears the value of the "initial_margin" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearInitialMargin() {
      _hasBits1 &= ~256;
    }

    /// <summary>Field number for the "maintenance_margin" field.</summary>
    public const int MaintenanceMarginFieldNumber = 49;
    private readonly static double MaintenanceMarginDefaultValue = 0D;
    private double maintenanceMargin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double MaintenanceMargin {
      // Uses bit value 1048576 of _hasBits0. Field 49 is a fixed 64-bit double with tag 393 (49 ×
      // 8 + 1), written as 137, 3.
      get { if ((_hasBits0 & 1048576) != 0) { return maintenanceMargin_; } else { return MaintenanceMarginDefaultValue; } }
      set {
        _hasBits0 |= 1048576;
        maintenanceMargin_ = value;
      }
    }
    /// <summary>Gets whether the "maintenance_margin" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMaintenanceMargin {
      get { return (_hasBits0 & 1048576) != 0; }
    }
    /// <summary>Clears the value of the "maintenance_margin" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMaintenanceMargin() {
      _hasBits0 &= ~1048576;
    }

    /// <summary>Field number for the "contract_size_in_units" field.</summary>
    public const int ContractSizeInUnitsFieldNumber = 50;
    private global::Quarevia.Decimal contractSizeInUnits_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Quarevia.Decimal ContractSizeInUnits {
      // Field 50 is a Quarevia.Decimal sub-message with tag 402, written as 146, 3. Null means
      // absent.
      get { return contractSizeInUnits_; }
      set {
        contractSizeInUnits_ = value;
      }
    }

    /// <summary>Field number for the "contract_size_unit" field.</summary>
    public const int ContractSizeUnitFieldNumber = 51;
    private global::Shared1.Text contractSizeUnit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Shared1.Text ContractSizeUnit {
      // Field 51 is a Shared1.Text sub-message with tag 410, written as 154, 3.
      get { return contractSizeUnit_; }
      set {
        contractSizeUnit_ = value;
      }
    }

    /// <summary>Field number for the "last_delivery_date" field.</summary>
    public const int LastDeliveryDateFieldNumber = 52;
    private readonly static long LastDeliveryDateDefaultValue = 0L;
    private long lastDeliveryDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long LastDeliveryDate {
      // Uses bit value 2097152 of _hasBits0. Field 52 is a zigzag sint64 with tag 416, written as
      // 160, 3.
      get { if ((_hasBits0 & 2097152) != 0) { return lastDeliveryDate_; } else { return LastDeliveryDateDefaultValue; } }
      set {
        _hasBits0 |= 2097152;
        lastDeliveryDate_ = value;
      }
    }
    /// <summary>Gets whether the "last_delivery_date" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLastDeliveryDate {
      get { return (_hasBits0 & 2097152) != 0; }
    }
    /// <summary>Clears the value of the "last_delivery_date" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLastDeliveryDate() {
      _hasBits0 &= ~2097152;
    }

    /// <summary>Field number for the "contributor_parameters" field.</summary>
    public const int ContributorParametersFieldNumber = 54;
    /// <summary>
    /// Ties tag 434 (54 × 8 + 2) to the ContributorParameters parser from the MetadataAdmin2
    /// namespace; each element is written with tag bytes 178, 3 and its own length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::MetadataAdmin2.ContributorParameters> _repeated_contributorParameters_codec
        = pb::FieldCodec.ForMessage(434, global::MetadataAdmin2.ContributorParameters.Parser);
    /// <summary>
    /// Created once and exposed only through a getter, so callers change it in place. MergeFrom
    /// appends to it rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::MetadataAdmin2.ContributorParameters> contributorParameters_ = new pbc::RepeatedField<global::MetadataAdmin2.ContributorParameters>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::MetadataAdmin2.ContributorParameters> ContributorParameters {
      get { return contributorParameters_; }
    }

    /// <summary>Field number for the "listing_period_type" field.</summary>
    public const int ListingPeriodTypeFieldNumber = 55;
    private readonly static uint ListingPeriodTypeDefaultValue = 0;
    private uint listingPeriodType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint ListingPeriodType {
      // Uses bit value 8388608 of _hasBits0. Field 55 is a varint with tag 440, written as 184, 3.
      get { if ((_hasBits0 & 8388608) != 0) { return listingPeriodType_; } else { return ListingPeriodTypeDefaultValue; } }
      set {
        _hasBits0 |= 8388608;
        listingPeriodType_ = value;
      }
    }
    /// <summary>Gets whether the "listing_period_type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasListingPeriodType {
      get { return (_hasBits0 & 8388608) != 0; }
    }
    /// <summary>Clears the value of the "listing_period_type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearListingPeriodType() {
      _hasBits0 &= ~8388608;
    }

    /// <summary>Field number for the "listing_period_value" field.</summary>
    public const int ListingPeriodValueFieldNumber = 56;
    private readonly static uint ListingPeriodValueDefaultValue = 0;
    private uint listingPeriodValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint ListingPeriodValue {
      // Uses bit value 16777216 of _hasBits0. Field 56 is a varint with tag 448, written as 192,
      // 3.
      get { if ((_hasBits0 & 16777216) != 0) { return listingPeriodValue_; } else { return ListingPeriodValueDefaultValue; } }
      set {
        _hasBits0 |= 16777216;
        listingPeriodValue_ = value;
      }
    }
    /// <summary>Gets whether the "listing_period_value" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasListingPeriodValue {
      get { return (_hasBits0 & 16777216) != 0; }
    }
    /// <summary>Clears the value of the "listing_period_value" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearListingPeriodValue() {
      _hasBits0 &= ~16777216;
    }

    /// <summary>Field number for the "symbol_id" field.</summary>
    public const int SymbolIdFieldNumber = 57;
    private readonly static string SymbolIdDefaultValue = "";
    private string symbolId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string SymbolId {
      // Field 57 uses tag 458, written as 202, 3.
      get { return symbolId_ ?? SymbolIdDefaultValue; }
      set {
        symbolId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "symbol_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSymbolId {
      get { return symbolId_ != null; }
    }
    /// <summary>Clears the value of the "symbol_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSymbolId() {
      symbolId_ = null;
    }

    /// <summary>Field number for the "deleted" field.</summary>
    public const int DeletedFieldNumber = 58;
    private readonly static bool DeletedDefaultValue = false;
    private bool deleted_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Deleted {
      // Uses bit value 33554432 of _hasBits0. Field 58 is a bool with tag 464, written as 208, 3.
      // An explicit false is present, while an unset field also reads false, so HasDeleted is the
      // only way to tell them apart.
      get { if ((_hasBits0 & 33554432) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
      set {
        _hasBits0 |= 33554432;
        deleted_ = value;
      }
    }
    /// <summary>Gets whether the "deleted" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDeleted {
      get { return (_hasBits0 & 33554432) != 0; }
    }
    /// <summary>Clears the value of the "deleted" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDeleted() {
      _hasBits0 &= ~33554432;
    }

    /// <summary>Field number for the "contributor_group_id" field.</summary>
    public const int ContributorGroupIdFieldNumber = 62;
    private readonly static int ContributorGroupIdDefaultValue = 0;
    private int contributorGroupId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ContributorGroupId {
      // Uses bit value 536870912 (bit 29) of _hasBits0. Field 62 is a zigzag sint32 with tag 496,
      // written as 240, 3.
      get { if ((_hasBits0 & 536870912) != 0) { return contributorGroupId_; } else { return ContributorGroupIdDefaultValue; } }
      set {
        _hasBits0 |= 536870912;
        contributorGroupId_ = value;
      }
    }
    /// <summary>Gets whether the "contributor_group_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasContributorGroupId {
      get { return (_hasBits0 & 536870912) != 0; }
    }
    /// <summary>Clears the value of the "contributor_group_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearContributorGroupId() {
      _hasBits0 &= ~536870912;
    }

    /// <summary>Field number for the "source_contract_id" field.</summary>
    public const int SourceContractIdFieldNumber = 63;
    private readonly static uint SourceContractIdDefaultValue = 0;
    private uint sourceContractId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint SourceContractId {
      // Uses bit value 1073741824 (bit 30) of _hasBits0. Field 63 is a varint with tag 504,
      // written as 248, 3; 504 is the largest tag whose second byte is 3.
      get { if ((_hasBits0 & 1073741824) != 0) { return sourceContractId_; } else { return SourceContractIdDefaultValue; } }
      set {
        _hasBits0 |= 1073741824;
        sourceContractId_ = value;
      }
    }
    /// <summary>Gets whether the "source_contract_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSourceContractId {
      get { return (_hasBits0 & 1073741824) != 0; }
    }
    /// <summary>Clears the value of the "source_contract_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSourceContractId() {
      _hasBits0 &= ~1073741824;
    }

    /// <summary>Field number for the "issuer" field.</summary>
    public const int IssuerFieldNumber = 66;
    private readonly static string IssuerDefaultValue = "";
    private string issuer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Issuer {
      // Field 66 uses tag 530, written as 146, 4: 530 − 512 = 18, and 18 + 128 = 146.
      get { return issuer_ ?? IssuerDefaultValue; }
      set {
        issuer_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "issuer" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIssuer {
      get { return issuer_ != null; }
    }
    /// <summary>Clears the value of the "issuer" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIssuer() {
      issuer_ = null;
    }

    /// <summary>Field number for the "option_maturity_id" field.</summary>
    public const int OptionMaturityIdFieldNumber = 67;
    private readonly static string OptionMaturityIdDefaultValue = "";
    private string optionMaturityId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string OptionMaturityId {
      // Field 67 uses tag 538, written as 154, 4.
      get { return optionMaturityId_ ?? OptionMaturityIdDefaultValue; }
      set {
        optionMaturityId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "option_maturity_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasOptionMaturityId {
      get { return optionMaturityId_ != null; }
    }
    /// <summary>Clears the value of the "option_maturity_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearOptionMaturityId() {
      optionMaturityId_ = null;
    }

    /// <summary>Field number for the "conversion_metadata" field.</summary>
    public const int ConversionMetadataFieldNumber = 68;
    private global::Metadata2.ConversionMetadata conversionMetadata_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metadata2.ConversionMetadata ConversionMetadata {
      // Field 68 is a sub-message with tag 546, written as 162, 4. Null means absent, and the
      // setter takes null without a check.
      get { return conversionMetadata_; }
      set {
        conversionMetadata_ = value;
      }
    }

    /// <summary>Field number for the "market_state_group_id" field.</summary>
    public const int MarketStateGroupIdFieldNumber = 69;
    private readonly static int MarketStateGroupIdDefaultValue = 0;
    private int marketStateGroupId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int MarketStateGroupId {
      // Takes the sign bit of _hasBits0: the mask −2147483648 is 1 << 31 as an int. The test
      // compares the masked result with 0 rather than testing for a positive value, so it works
      // even though the masked value is negative. Field 69 is a zigzag sint32 with tag 552,
      // written as 168, 4.
      get { if ((_hasBits0 & -2147483648) != 0) { return marketStateGroupId_; } else { return MarketStateGroupIdDefaultValue; } }
      set {
        _hasBits0 |= -2147483648;
        marketStateGroupId_ = value;
      }
    }
    /// <summary>Gets whether the "market_state_group_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMarketStateGroupId {
      get { return (_hasBits0 & -2147483648) != 0; }
    }
    /// <summary>Clears the value of the "market_state_group_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMarketStateGroupId() {
      // int.MaxValue is 0x7FFFFFFF, the bitwise complement of the sign bit, so this clears bit 31
      // alone and leaves the other 31 presence bits untouched, the same mask that ~(-2147483648)
      // produces.
      _hasBits0 &= int.MaxValue;
    }

    /// <summary>Field number for the "settlement_method" field.</summary>
    public const int SettlementMethodFieldNumber = 71;
    private readonly static uint SettlementMethodDefaultValue = 0;
    private uint settlementMethod_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint SettlementMethod {
      // Uses _hasBits1 value 1, the first bit of the second mask. Field 71 is a varint with tag
      // 568, written as 184, 4.
      get { if ((_hasBits1 & 1) != 0) { return settlementMethod_; } else { return SettlementMethodDefaultValue; } }
      set {
        _hasBits1 |= 1;
        settlementMethod_ = value;
      }
    }
    /// <summary>Gets whether the "settlement_method" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSettlementMethod {
      get { return (_hasBits1 & 1) != 0; }
    }
    /// <summary>Clears the value of the "settlement_method" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSettlementMethod() {
      _hasBits1 &= ~1;
    }

    /// <summary>Field number for the "exercise_style" field.</summary>
    public const int ExerciseStyleFieldNumber = 72;
    private readonly static uint ExerciseStyleDefaultValue = 0;
    private uint exerciseStyle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint ExerciseStyle {
      // Uses _hasBits1 value 2. Field 72 is a varint with tag 576, written as 192, 4.
      get { if ((_hasBits1 & 2) != 0) { return exerciseStyle_; } else { return ExerciseStyleDefaultValue; } }
      set {
        _hasBits1 |= 2;
        exerciseStyle_ = value;
      }
    }
    /// <summary>Gets whether the "exercise_style" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasExerciseStyle {
      get { return (_hasBits1 & 2) != 0; }
    }
    /// <summary>Clears the value of the "exercise_style" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearExerciseStyle() {
      _hasBits1 &= ~2;
    }

    /// <summary>Field number for the "pricing_convention" field.</summary>
    public const int PricingConventionFieldNumber = 73;
    private readonly static uint PricingConventionDefaultValue = 0;
    private uint pricingConvention_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint PricingConvention {
      // Uses _hasBits1 value 4. Field 73 is a varint with tag 584, written as 200, 4.
      get { if ((_hasBits1 & 4) != 0) { return pricingConvention_; } else { return PricingConventionDefaultValue; } }
      set {
        _hasBits1 |= 4;
        pricingConvention_ = value;
      }
    }
    /// <summary>Gets whether the "pricing_convention" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPricingConvention {
      get { return (_hasBits1 & 4) != 0; }
    }
    /// <summary>Clears the value of the "pricing_convention" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPricingConvention() {
      _hasBits1 &= ~4;
    }

    /// <summary>Field number for the "is_user_defined_instrument" field.</summary>
    public const int IsUserDefinedInstrumentFieldNumber = 74;
    private readonly static bool IsUserDefinedInstrumentDefaultValue = false;
    private bool isUserDefinedInstrument_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsUserDefinedInstrument {
      // Uses _hasBits1 value 8. Field 74 is a bool with tag 592, written as 208, 4.
      get { if ((_hasBits1 & 8) != 0) { return isUserDefinedInstrument_; } else { return IsUserDefinedInstrumentDefaultValue; } }
      set {
        _hasBits1 |= 8;
        isUserDefinedInstrument_ = value;
      }
    }
    /// <summary>Gets whether the "is_user_defined_instrument" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIsUserDefinedInstrument {
      get { return (_hasBits1 & 8) != 0; }
    }
    /// <summary>Clears the value of the "is_user_defined_instrument" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIsUserDefinedInstrument() {
      _hasBits1 &= ~8;
    }

    /// <summary>Field number for the "bar_building_tick_types" field.</summary>
    public const int BarBuildingTickTypesFieldNumber = 75;
    /// <summary>
    /// The codec carries tag 600 (75 × 8 + 0), a varint tag, so writing emits each element with its
    /// own tag bytes 216, 4 rather than one packed run. For example, [1, 2] becomes 216, 4, 1, 216,
    /// 4, 2.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_barBuildingTickTypes_codec
        = pb::FieldCodec.ForUInt32(600);
    /// <summary>
    /// Holds plain uints and is exposed only through a getter; callers change it in place, and
    /// MergeFrom appends to it.
    /// </summary>
    private readonly pbc::RepeatedField<uint> barBuildingTickTypes_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<uint> BarBuildingTickTypes {
      get { return barBuildingTickTypes_; }
    }

    /// <summary>Field number for the "quoted_in" field.</summary>
    public const int QuotedInFieldNumber = 76;
    private readonly static string QuotedInDefaultValue = "";
    private string quotedIn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string QuotedIn {
      // Field 76 uses tag 610, written as 226, 4.
      get { return quotedIn_ ?? QuotedInDefaultValue; }
      set {
        quotedIn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "quoted_in" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasQuotedIn {
      get { return quotedIn_ != null; }
    }
    /// <summary>Clears the value of the "quoted_in" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearQuotedIn() {
      quotedIn_ = null;
    }

    /// <summary>Field number for the "product_symbol_id" field.</summary>
    public const int ProductSymbolIdFieldNumber = 77;
    private readonly static string ProductSymbolIdDefaultValue = "";
    private string productSymbolId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ProductSymbolId {
      // Field 77 uses tag 618, written as 234, 4.
      get { return productSymbolId_ ?? ProductSymbolIdDefaultValue; }
      set {
        productSymbolId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "product_symbol_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasProductSymbolId {
      get { return productSymbolId_ != null; }
    }
    /// <summary>Clears the value of the "product_symbol_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearProductSymbolId() {
      productSymbolId_ = null;
    }

    /// <summary>Field number for the "hedge_with_contract_id" field.</summary>
    public const int HedgeWithContractIdFieldNumber = 78;
    private readonly static uint HedgeWithContractIdDefaultValue = 0;
    private uint hedgeWithContractId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint HedgeWithContractId {
      // Uses _hasBits1 value 16. Field 78 is a varint with tag 624, written as 240, 4.
      get { if ((_hasBits1 & 16) != 0) { return hedgeWithContractId_; } else { return HedgeWithContractIdDefaultValue; } }
      set {
        _hasBits1 |= 16;
        hedgeWithContractId_ = value;
      }
    }
    /// <summary>Gets whether the "hedge_with_contract_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHedgeWithContractId {
      get { return (_hasBits1 & 16) != 0; }
    }
    /// <summary>Clears the value of the "hedge_with_contract_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHedgeWithContractId() {
      _hasBits1 &= ~16;
    }

    /// <summary>Field number for the "actual_future_contract_id" field.</summary>
    public const int ActualFutureContractIdFieldNumber = 79;
    private readonly static uint ActualFutureContractIdDefaultValue = 0;
    private uint actualFutureContractId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint ActualFutureContractId {
      // Uses _hasBits1 value 32. Field 79 is a varint with tag 632, written as 248, 4.
      get { if ((_hasBits1 & 32) != 0) { return actualFutureContractId_; } else { return ActualFutureContractIdDefaultValue; } }
      set {
        _hasBits1 |= 32;
        actualFutureContractId_ = value;
      }
    }
    /// <summary>Gets whether the "actual_future_contract_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasActualFutureContractId {
      get { return (_hasBits1 & 32) != 0; }
    }
    /// <summary>Clears the value of the "actual_future_contract_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearActualFutureContractId() {
      _hasBits1 &= ~32;
    }

    /// <summary>Field number for the "exchange_id" field.</summary>
    public const int ExchangeIdFieldNumber = 80;
    private readonly static int ExchangeIdDefaultValue = 0;
    private int exchangeId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ExchangeId {
      // Uses _hasBits1 value 64. Field 80 is a zigzag sint32 with tag 640 = 5 × 128 + 0, written
      // as 128, 5.
      get { if ((_hasBits1 & 64) != 0) { return exchangeId_; } else { return ExchangeIdDefaultValue; } }
      set {
        _hasBits1 |= 64;
        exchangeId_ = value;
      }
    }
    /// <summary>Gets whether the "exchange_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasExchangeId {
      get { return (_hasBits1 & 64) != 0; }
    }
    /// <summary>Clears the value of the "exchange_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearExchangeId() {
      _hasBits1 &= ~64;
    }

    /// <summary>Field number for the "supports_continuation" field.</summary>
    public const int SupportsContinuationFieldNumber = 81;
    private readonly static bool SupportsContinuationDefaultValue = false;
    private bool supportsContinuation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool SupportsContinuation {
      // Uses _hasBits1 value 128. Field 81 is a bool with tag 648, written as 136, 5.
      get { if ((_hasBits1 & 128) != 0) { return supportsContinuation_; } else { return SupportsContinuationDefaultValue; } }
      set {
        _hasBits1 |= 128;
        supportsContinuation_ = value;
      }
    }
    /// <summary>Gets whether the "supports_continuation" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSupportsContinuation {
      get { return (_hasBits1 & 128) != 0; }
    }
    /// <summary>Clears the value of the "supports_continuation" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSupportsContinuation() {
      _hasBits1 &= ~128;
    }

    /// <summary>Field number for the "instrument_business_type_id" field.</summary>
    public const int InstrumentBusinessTypeIdFieldNumber = 83;
    private readonly static uint InstrumentBusinessTypeIdDefaultValue = 0;
    private uint instrumentBusinessTypeId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint InstrumentBusinessTypeId {
      // Uses _hasBits1 value 512. Field 83 is a varint with tag 664, written as 152, 5.
      get { if ((_hasBits1 & 512) != 0) { return instrumentBusinessTypeId_; } else { return InstrumentBusinessTypeIdDefaultValue; } }
      set {
        _hasBits1 |= 512;
        instrumentBusinessTypeId_ = value;
      }
    }
    /// <summary>Gets whether the "instrument_business_type_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasInstrumentBusinessTypeId {
      get { return (_hasBits1 & 512) != 0; }
    }
    /// <summary>Clears the value of the "instrument_business_type_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearInstrumentBusinessTypeId() {
      _hasBits1 &= ~512;
    }

    /// <summary>Field number for the "close_sources" field.</summary>
    public const int CloseSourcesFieldNumber = 84;
    /// <summary>
    /// Tag 672 (84 × 8 + 0) is a varint tag, so elements are written one per tag, each preceded by
    /// 160, 5. The parser also accepts the packed form.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_closeSources_codec
        = pb::FieldCodec.ForUInt32(672);
    private readonly pbc::RepeatedField<uint> closeSources_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<uint> CloseSources {
      get { return closeSources_; }
    }

    /// <summary>Field number for the "open_close_type" field.</summary>
    public const int OpenCloseTypeFieldNumber = 85;
    private readonly static uint OpenCloseTypeDefaultValue = 0;
    private uint openCloseType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint OpenCloseType {
      // Uses _hasBits1 value 1024. Field 85 is a varint with tag 680, written as 168, 5.
      get { if ((_hasBits1 & 1024) != 0) { return openCloseType_; } else { return OpenCloseTypeDefaultValue; } }
      set {
        _hasBits1 |= 1024;
        openCloseType_ = value;
      }
    }
    /// <summary>Gets whether the "open_close_type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasOpenCloseType {
      get { return (_hasBits1 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "open_close_type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearOpenCloseType() {
      _hasBits1 &= ~1024;
    }

    /// <summary>Field number for the "is_synthetic" field.</summary>
    public const int IsSyntheticFieldNumber = 87;
    private readonly static bool IsSyntheticDefaultValue = false;
    private bool isSynthetic_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsSynthetic {
      // Uses _hasBits1 value 4096. Field 87 is a bool with tag 696, written as 184, 5.
      get { if ((_hasBits1 & 4096) != 0) { return isSynthetic_; } else { return IsSyntheticDefaultValue; } }
      set {
        _hasBits1 |= 4096;
        isSynthetic_ = value;
      }
    }
    /// <summary>Gets whether the "is_synthetic" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIsSynthetic {
      get { return (_hasBits1 & 4096) != 0; }
    }
    /// <summary>Clears the value of the "is_synthetic" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIsSynthetic() {
      _hasBits1 &= ~4096;
    }

    /// <summary>Field number for the "moniker" field.</summary>
    public const int MonikerFieldNumber = 88;
    private readonly static string MonikerDefaultValue = "";
    private string moniker_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Moniker {
      // Field 88 uses tag 706, written as 194, 5.
      get { return moniker_ ?? MonikerDefaultValue; }
      set {
        moniker_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "moniker" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMoniker {
      get { return moniker_ != null; }
    }
    /// <summary>Clears the value of the "moniker" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMoniker() {
      moniker_ = null;
    }

    /// <summary>Field number for the "allowed_extended_sides" field.</summary>
    public const int AllowedExtendedSidesFieldNumber = 95;
    /// <summary>
    /// Ties tag 762 (95 × 8 + 2), written as 250, 5, to the AllowedExtendedSide parser; each
    /// element is a separate length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Metadata2.AllowedExtendedSide> _repeated_allowedExtendedSides_codec
        = pb::FieldCodec.ForMessage(762, global::Metadata2.AllowedExtendedSide.Parser);
    private readonly pbc::RepeatedField<global::Metadata2.AllowedExtendedSide> allowedExtendedSides_ = new pbc::RepeatedField<global::Metadata2.AllowedExtendedSide>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Metadata2.AllowedExtendedSide> AllowedExtendedSides {
      get { return allowedExtendedSides_; }
    }

    /// <summary>Field number for the "is_locate_id_allowed" field.</summary>
    public const int IsLocateIdAllowedFieldNumber = 96;
    private readonly static bool IsLocateIdAllowedDefaultValue = false;
    private bool isLocateIdAllowed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsLocateIdAllowed {
      // Uses _hasBits1 value 32768, the highest bit assigned so far. Field 96 is a bool with tag
      // 768 = 6 × 128, written as 128, 6.
      get { if ((_hasBits1 & 32768) != 0) { return isLocateIdAllowed_; } else { return IsLocateIdAllowedDefaultValue; } }
      set {
        _hasBits1 |= 32768;
        isLocateIdAllowed_ = value;
      }
    }
    /// <summary>Gets whether the "is_locate_id_allowed" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIsLocateIdAllowed {
      get { return (_hasBits1 & 32768) != 0; }
    }
    /// <summary>Clears the value of the "is_locate_id_allowed" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIsLocateIdAllowed() {
      _hasBits1 &= ~32768;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast yields null for null or for any object of another type, and the typed overload
      // then returns false.
      return Equals(other as ContractMetadata);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ContractMetadata other) {
      // A null argument is never equal to this instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same reference is equal to itself at once, which skips the field-by-field walk.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the values the public getters return, not the presence bits. For scalar and
      // string fields, an unset field therefore equals one explicitly set to its default: an unset
      // ContractId equals ContractId = 0, and an unset HasExchangeVolume equals an explicit true.
      if (ContractId != other.ContractId) return false;
      // String != in C# compares values ordinally, so two distinct string instances with the same
      // characters are equal, and an unset symbol equals an explicit empty one.
      if (ContractSymbol != other.ContractSymbol) return false;
      // Doubles are compared by their bit patterns. A NaN with the same bits equals itself, which
      // == would reject, while 0.0 and −0.0 differ, although == treats them as equal.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CorrectPriceScale, other.CorrectPriceScale)) return false;
      if (DisplayPriceScale != other.DisplayPriceScale) return false;
      if (Description != other.Description) return false;
      if (ExtendedDescription != other.ExtendedDescription) return false;
      if (Title != other.Title) return false;
      if (DialectId != other.DialectId) return false;
      if (DialectContractSymbol != other.DialectContractSymbol) return false;
      if (DialectDescription != other.DialectDescription) return false;
      if (DialectTitle != other.DialectTitle) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TickSize, other.TickSize)) return false;
      if (Currency != other.Currency) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TickValue, other.TickValue)) return false;
      if (CfiCode != other.CfiCode) return false;
      if (IsMostActive != other.IsMostActive) return false;
      if (FirstTradingDate != other.FirstTradingDate) return false;
      if (LastTradingDate2 != other.LastTradingDate2) return false;
      if (ExpirationDate != other.ExpirationDate) return false;
      // The static object.Equals treats two nulls as equal and null against an empty Timestamp as
      // unequal. For sub-messages, absence does matter, unlike for scalars.
      if (!object.Equals(ExpirationUtcTimestamp, other.ExpirationUtcTimestamp)) return false;
      if (FirstNoticeDate != other.FirstNoticeDate) return false;
      if (UnderlyingContractSymbol != other.UnderlyingContractSymbol) return false;
      if (MarginStyle != other.MarginStyle) return false;
      if (InstrumentGroupName != other.InstrumentGroupName) return false;
      if (DialectInstrumentGroupName != other.DialectInstrumentGroupName) return false;
      if (SessionInfoId != other.SessionInfoId) return false;
      if (Mic != other.Mic) return false;
      if (MicDescription != other.MicDescription) return false;
      if (MarketDataDelay != other.MarketDataDelay) return false;
      if (EndOfDayDelay != other.EndOfDayDelay) return false;
      if (ShortInstrumentGroupName != other.ShortInstrumentGroupName) return false;
      if (InstrumentGroupDescription != other.InstrumentGroupDescription) return false;
      // RepeatedField equality needs the same count and equal elements in the same order, so [a,
      // b] and [b, a] differ.
      if(!tickSizesByPrice_.Equals(other.tickSizesByPrice_)) return false;
      if (Strike != other.Strike) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(StrikePrice, other.StrikePrice)) return false;
      if (StrikePriceScale != other.StrikePriceScale) return false;
      if (CountryCode != other.CountryCode) return false;
      if (!object.Equals(StrategyDefinition, other.StrategyDefinition)) return false;
      if (ContractSize != other.ContractSize) return false;
      if (PositionTracking != other.PositionTracking) return false;
      if (SpeculationTypeRequired != other.SpeculationTypeRequired) return false;
      if (MaturityMonthYear != other.MaturityMonthYear) return false;
      if (MaturityDate != other.MaturityDate) return false;
      if (PriceDisplayMode != other.PriceDisplayMode) return false;
      if (ForeignCurrency != other.ForeignCurrency) return false;
      // The obsolete VolumeScale still takes part in equality, so two messages differing only
      // there are unequal.
      if (!object.Equals(VolumeScale, other.VolumeScale)) return false;
      if (VolumeDisplayExponent != other.VolumeDisplayExponent) return false;
      if (!object.Equals(TradeSizeIncrement, other.TradeSizeIncrement)) return false;
      if (HasInvertedPriceLadder != other.HasInvertedPriceLadder) return false;
      if (DomLadderCompressionRatio != other.DomLadderCompressionRatio) return false;
      if (ExpectOffTickPrices != other.ExpectOffTickPrices) return false;
      // Because the getter defaults to true, a message with this field unset equals one where it
      // was explicitly set to true.
      if (HasExchangeVolume != other.HasExchangeVolume) return false;
      if (HasYields != other.HasYields) return false;
      if (Isin != other.Isin) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(InitialMargin, other.InitialMargin)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MaintenanceMargin, other.MaintenanceMargin)) return false;
      if (!object.Equals(ContractSizeInUnits, other.ContractSizeInUnits)) return false;
      if (!object.Equals(ContractSizeUnit, other.ContractSizeUnit)) return false;
      if (LastDeliveryDate != other.LastDeliveryDate) return false;
      if(!contributorParameters_.Equals(other.contributorParameters_)) return false;
      if (ListingPeriodType != other.ListingPeriodType) return false;
      if (ListingPeriodValue != other.ListingPeriodValue) return false;
      if (SymbolId != other.SymbolId) return false;
      if (Deleted != other.Deleted) return false;
      if (ContributorGroupId != other.ContributorGroupId) return false;
      if (SourceContractId != other.SourceContractId) return false;
      if (Issuer != other.Issuer) return false;
      if (OptionMaturityId != other.OptionMaturityId) return false;
      if (!object.Equals(ConversionMetadata, other.ConversionMetadata)) return false;
      if (MarketStateGroupId != other.MarketStateGroupId) return false;
      if (SettlementMethod != other.SettlementMethod) return false;
      if (ExerciseStyle != other.ExerciseStyle) return false;
      if (PricingConvention != other.PricingConvention) return false;
      if (IsUserDefinedInstrument != other.IsUserDefinedInstrument) return false;
      if(!barBuildingTickTypes_.Equals(other.barBuildingTickTypes_)) return false;
      if (QuotedIn != other.QuotedIn) return false;
      if (ProductSymbolId != other.ProductSymbolId) return false;
      if (HedgeWithContractId != other.HedgeWithContractId) return false;
      if (ActualFutureContractId != other.ActualFutureContractId) return false;
      if (ExchangeId != other.ExchangeId) return false;
      if (SupportsContinuation != other.SupportsContinuation) return false;
      if (InstrumentBusinessTypeId != other.InstrumentBusinessTypeId) return false;
      if(!closeSources_.Equals(other.closeSources_)) return false;
      if (OpenCloseType != other.OpenCloseType) return false;
      if (IsSynthetic != other.IsSynthetic) return false;
      if (Moniker != other.Moniker) return false;
      if(!allowedExtendedSides_.Equals(other.allowedExtendedSides_)) return false;
      if (IsLocateIdAllowed != other.IsLocateIdAllowed) return false;
      // The two-argument Equals here is the static object.Equals, so two messages with no
      // extensions (both sets null) pass this check.
      if (!Equals(_extensions, other._extensions)) {
        return false;
      }
      // Unknown fields are compared last, so two messages with equal known fields but different
      // unrecognised bytes are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field. A field contributes only when its
      // presence bit is set or its reference is non-null; for example, a present ContractId of 0
      // XORs in 0 and leaves the hash unchanged.
      int hash = 1;
      if (HasContractId) hash ^= ContractId.GetHashCode();
      if (HasContractSymbol) hash ^= ContractSymbol.GetHashCode();
      // Hashes the double through the same bitwise comparer that Equals uses, so values that
      // compare equal there hash alike.
      if (HasCorrectPriceScale) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CorrectPriceScale);
      if (HasDisplayPriceScale) hash ^= DisplayPriceScale.GetHashCode();
      if (HasDescription) hash ^= Description.GetHashCode();
      if (HasExtendedDescription) hash ^= ExtendedDescription.GetHashCode();
      if (HasTitle) hash ^= Title.GetHashCode();
      if (HasDialectId) hash ^= DialectId.GetHashCode();
      if (HasDialectContractSymbol) hash ^= DialectContractSymbol.GetHashCode();
      if (HasDialectDescription) hash ^= DialectDescription.GetHashCode();
      if (HasDialectTitle) hash ^= DialectTitle.GetHashCode();
      if (HasTickSize) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TickSize);
      if (HasCurrency) hash ^= Currency.GetHashCode();
      if (HasTickValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TickValue);
      if (HasCfiCode) hash ^= CfiCode.GetHashCode();
      if (HasIsMostActive) hash ^= IsMostActive.GetHashCode();
      if (HasFirstTradingDate) hash ^= FirstTradingDate.GetHashCode();
      if (HasLastTradingDate2) hash ^= LastTradingDate2.GetHashCode();
      if (HasExpirationDate) hash ^= ExpirationDate.GetHashCode();
      // Message fields have no bit, so presence is tested on the backing reference; the getter
      // would return null anyway.
      if (expirationUtcTimestamp_ != null) hash ^= ExpirationUtcTimestamp.GetHashCode();
      if (HasFirstNoticeDate) hash ^= FirstNoticeDate.GetHashCode();
      if (HasUnderlyingContractSymbol) hash ^= UnderlyingContractSymbol.GetHashCode();
      if (HasMarginStyle) hash ^= MarginStyle.GetHashCode();
      if (HasInstrumentGroupName) hash ^= InstrumentGroupName.GetHashCode();
      if (HasDialectInstrumentGroupName) hash ^= DialectInstrumentGroupName.GetHashCode();
      if (HasSessionInfoId) hash ^= SessionInfoId.GetHashCode();
      if (HasMic) hash ^= Mic.GetHashCode();
      if (HasMicDescription) hash ^= MicDescription.GetHashCode();
      if (HasMarketDataDelay) hash ^= MarketDataDelay.GetHashCode();
      if (HasEndOfDayDelay) hash ^= EndOfDayDelay.GetHashCode();
      if (HasShortInstrumentGroupName) hash ^= ShortInstrumentGroupName.GetHashCode();
      if (HasInstrumentGroupDescription) hash ^= InstrumentGroupDescription.GetHashCode();
      // Repeated fields have no presence test, so their list hash is always mixed in, even for an
      // empty list.
      hash ^= tickSizesByPrice_.GetHashCode();
      if (HasStrike) hash ^= Strike.GetHashCode();
      if (HasStrikePrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(StrikePrice);
      if (HasStrikePriceScale) hash ^= StrikePriceScale.GetHashCode();
      if (HasCountryCode) hash ^= CountryCode.GetHashCode();
      if (strategyDefinition_ != null) hash ^= StrategyDefinition.GetHashCode();
      if (HasContractSize) hash ^= ContractSize.GetHashCode();
      if (HasPositionTracking) hash ^= PositionTracking.GetHashCode();
      if (HasSpeculationTypeRequired) hash ^= SpeculationTypeRequired.GetHashCode();
      if (HasMaturityMonthYear) hash ^= MaturityMonthYear.GetHashCode();
      if (HasMaturityDate) hash ^= MaturityDate.GetHashCode();
      // The enum hashes through its own GetHashCode, guarded by bit value 32768 like the other
      // masked fields.
      if (HasPriceDisplayMode) hash ^= PriceDisplayMode.GetHashCode();
      if (HasForeignCurrency) hash ^= ForeignCurrency.GetHashCode();
      if (volumeScale_ != null) hash ^= VolumeScale.GetHashCode();
      if (HasVolumeDisplayExponent) hash ^= VolumeDisplayExponent.GetHashCode();
      if (tradeSizeIncrement_ != null) hash ^= TradeSizeIncrement.GetHashCode();
      if (HasHasInvertedPriceLadder) hash ^= HasInvertedPriceLadder.GetHashCode();
      if (HasDomLadderCompressionRatio) hash ^= DomLadderCompressionRatio.GetHashCode();
      if (HasExpectOffTickPrices) hash ^= ExpectOffTickPrices.GetHashCode();
      if (HasHasExchangeVolume) hash ^= HasExchangeVolume.GetHashCode();
      if (HasHasYields) hash ^= HasYields.GetHashCode();
      if (HasIsin) hash ^= Isin.GetHashCode();
      if (HasInitialMargin) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(InitialMargin);
      if (HasMaintenanceMargin) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MaintenanceMargin);
      if (contractSizeInUnits_ != null) hash ^= ContractSizeInUnits.GetHashCode();
      if (contractSizeUnit_ != null) hash ^= ContractSizeUnit.GetHashCode();
      if (HasLastDeliveryDate) hash ^= LastDeliveryDate.GetHashCode();
      hash ^= contributorParameters_.GetHashCode();
      if (HasListingPeriodType) hash ^= ListingPeriodType.GetHashCode();
      if (HasListingPeriodValue) hash ^= ListingPeriodValue.GetHashCode();
      if (HasSymbolId) hash ^= SymbolId.GetHashCode();
      if (HasDeleted) hash ^= Deleted.GetHashCode();
      if (HasContributorGroupId) hash ^= ContributorGroupId.GetHashCode();
      if (HasSourceContractId) hash ^= SourceContractId.GetHashCode();
      if (HasIssuer) hash ^= Issuer.GetHashCode();
      if (HasOptionMaturityId) hash ^= OptionMaturityId.GetHashCode();
      if (conversionMetadata_ != null) hash ^= ConversionMetadata.GetHashCode();
      if (HasMarketStateGroupId) hash ^= MarketStateGroupId.GetHashCode();
      if (HasSettlementMethod) hash ^= SettlementMethod.GetHashCode();
      if (HasExerciseStyle) hash ^= ExerciseStyle.GetHashCode();
      if (HasPricingConvention) hash ^= PricingConvention.GetHashCode();
      if (HasIsUserDefinedInstrument) hash ^= IsUserDefinedInstrument.GetHashCode();
      hash ^= barBuildingTickTypes_.GetHashCode();
      if (HasQuotedIn) hash ^= QuotedIn.GetHashCode();
      if (HasProductSymbolId) hash ^= ProductSymbolId.GetHashCode();
      if (HasHedgeWithContractId) hash ^= HedgeWithContractId.GetHashCode();
      if (HasActualFutureContractId) hash ^= ActualFutureContractId.GetHashCode();
      if (HasExchangeId) hash ^= ExchangeId.GetHashCode();
      if (HasSupportsContinuation) hash ^= SupportsContinuation.GetHashCode();
      if (HasInstrumentBusinessTypeId) hash ^= InstrumentBusinessTypeId.GetHashCode();
      hash ^= closeSources_.GetHashCode();
      if (HasOpenCloseType) hash ^= OpenCloseType.GetHashCode();
      if (HasIsSynthetic) hash ^= IsSynthetic.GetHashCode();
      if (HasMoniker) hash ^= Moniker.GetHashCode();
      hash ^= allowedExtendedSides_.GetHashCode();
      if (HasIsLocateIdAllowed) hash ^= IsLocateIdAllowed.GetHashCode();
      // Extensions and unknown fields contribute only when their sets exist, so a message that
      // never held either hashes the same as one built fresh.
      if (_extensions != null) {
        hash ^= _extensions.GetHashCode();
      }
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as diagnostic JSON through the library formatter; this is also what
      // the debugger display shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to the library, which calls back into InternalWriteTo below through
      // IBufferMessage.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Emits present fields in ascending field-number order, not in declaration order: field 1
      // ContractId, then field 2 DialectContractSymbol, field 3 CorrectPriceScale and so on, with
      // ContractSymbol (70) after MarketStateGroupId (69). Each block writes precomputed tag bytes
      // and then the value.
      if (HasContractId) {
        // Tag 8 is field 1 with wire type 0. A ContractId of 300 follows as the two bytes 172, 2:
        // 300 = 2 × 128 + 44, and 44 + 128 = 172.
        output.WriteRawTag(8);
        output.WriteUInt32(ContractId);
      }
      if (HasDialectContractSymbol) {
        // WriteString writes the UTF-8 byte count as a varint and then the bytes, so a
        // three-letter ASCII value becomes 18, 3 followed by three bytes.
        output.WriteRawTag(18);
        output.WriteString(DialectContractSymbol);
      }
      if (HasCorrectPriceScale) {
        output.WriteRawTag(25);
        // WriteDouble writes the eight bytes of the value in little-endian order; there is no
        // varint length for fixed 64-bit fields.
        output.WriteDouble(CorrectPriceScale);
      }
      if (HasDisplayPriceScale) {
        output.WriteRawTag(32);
        output.WriteUInt32(DisplayPriceScale);
      }
      if (HasDialectDescription) {
        output.WriteRawTag(42);
        output.WriteString(DialectDescription);
      }
      if (HasDialectTitle) {
        output.WriteRawTag(50);
        output.WriteString(DialectTitle);
      }
      if (HasTickSize) {
        output.WriteRawTag(57);
        output.WriteDouble(TickSize);
      }
      if (HasCurrency) {
        output.WriteRawTag(66);
        output.WriteString(Currency);
      }
      if (HasTickValue) {
        output.WriteRawTag(73);
        output.WriteDouble(TickValue);
      }
      if (HasCfiCode) {
        output.WriteRawTag(82);
        output.WriteString(CfiCode);
      }
      if (HasIsMostActive) {
        output.WriteRawTag(88);
        // A bool goes out as a single varint byte, 0 or 1. An explicit false is written because
        // presence, not the value, decides what is written.
        output.WriteBool(IsMostActive);
      }
      if (HasExpirationDate) {
        output.WriteRawTag(96);
        // Zigzag keeps small negative numbers short: an ExpirationDate of −1 is written as 1, one
        // value byte.
        output.WriteSInt64(ExpirationDate);
      }
      if (HasFirstNoticeDate) {
        output.WriteRawTag(104);
        output.WriteSInt64(FirstNoticeDate);
      }
      if (HasUnderlyingContractSymbol) {
        output.WriteRawTag(114);
        output.WriteString(UnderlyingContractSymbol);
      }
      if (HasMarginStyle) {
        output.WriteRawTag(120);
        output.WriteUInt32(MarginStyle);
      }
      if (HasInstrumentGroupName) {
        // The first two-byte tag: 130 = 16 × 8 + 2 exceeds 127, so it goes out as its low seven
        // bits (2) plus the continuation bit, giving 130, then 130 >> 7 = 1.
        output.WriteRawTag(130, 1);
        output.WriteString(InstrumentGroupName);
      }
      if (HasSessionInfoId) {
        output.WriteRawTag(136, 1);
        // SessionInfoId is zigzag-encoded; for example, −3 is written as 5.
        output.WriteSInt32(SessionInfoId);
      }
      if (HasMic) {
        output.WriteRawTag(146, 1);
        output.WriteString(Mic);
      }
      if (HasMarketDataDelay) {
        output.WriteRawTag(160, 1);
        output.WriteSInt64(MarketDataDelay);
      }
      if (HasShortInstrumentGroupName) {
        output.WriteRawTag(170, 1);
        output.WriteString(ShortInstrumentGroupName);
      }
      if (HasInstrumentGroupDescription) {
        output.WriteRawTag(178, 1);
        output.WriteString(InstrumentGroupDescription);
      }
      // Writes nothing for an empty list; otherwise it writes one tag-186 entry per element, each
      // with a length prefix taken from that element's size.
      tickSizesByPrice_.WriteTo(ref output, _repeated_tickSizesByPrice_codec);
      if (HasStrike) {
        output.WriteRawTag(208, 1);
        output.WriteSInt32(Strike);
      }
      if (HasStrikePrice) {
        output.WriteRawTag(217, 1);
        output.WriteDouble(StrikePrice);
      }
      if (HasDialectId) {
        output.WriteRawTag(226, 1);
        output.WriteString(DialectId);
      }
      if (HasCountryCode) {
        output.WriteRawTag(234, 1);
        output.WriteString(CountryCode);
      }
      // Presence is tested on the backing field, because StrategyDefinition has no Has member.
      if (strategyDefinition_ != null) {
        output.WriteRawTag(242, 1);
        // WriteMessage writes the nested message's length and then its fields, so the nested
        // CalculateSize must agree with what it writes.
        output.WriteMessage(StrategyDefinition);
      }
      if (HasContractSize) {
        output.WriteRawTag(250, 1);
        output.WriteString(ContractSize);
      }
      if (HasPositionTracking) {
        // Tag 256 has zero in its low seven bits, so the first byte is just the continuation bit
        // (128), followed by 2.
        output.WriteRawTag(128, 2);
        output.WriteUInt32(PositionTracking);
      }
      if (HasSpeculationTypeRequired) {
        output.WriteRawTag(136, 2);
        output.WriteBool(SpeculationTypeRequired);
      }
      if (HasMaturityMonthYear) {
        output.WriteRawTag(146, 2);
        output.WriteString(MaturityMonthYear);
      }
      if (HasPriceDisplayMode) {
        output.WriteRawTag(152, 2);
        // The enum is written as its underlying int value through the varint writer.
        output.WriteEnum((int) PriceDisplayMode);
      }
      if (HasForeignCurrency) {
        output.WriteRawTag(186, 2);
        output.WriteString(ForeignCurrency);
      }
      // The obsolete VolumeScale is still written whenever it is non-null.
      if (volumeScale_ != null) {
        output.WriteRawTag(194, 2);
        output.WriteMessage(VolumeScale);
      }
      if (HasVolumeDisplayExponent) {
        output.WriteRawTag(200, 2);
        output.WriteSInt32(VolumeDisplayExponent);
      }
      if (tradeSizeIncrement_ != null) {
        output.WriteRawTag(210, 2);
        output.WriteMessage(TradeSizeIncrement);
      }
      if (HasExtendedDescription) {
        output.WriteRawTag(218, 2);
        output.WriteString(ExtendedDescription);
      }
      if (HasMicDescription) {
        output.WriteRawTag(226, 2);
        output.WriteString(MicDescription);
      }
      if (HasDomLadderCompressionRatio) {
        output.WriteRawTag(232, 2);
        output.WriteUInt32(DomLadderCompressionRatio);
      }
      if (HasExpectOffTickPrices) {
        output.WriteRawTag(240, 2);
        output.WriteBool(ExpectOffTickPrices);
      }
      if (HasHasExchangeVolume) {
        // Written only when explicitly set. A message that relies on the true default sends
        // nothing, and the receiver supplies its own default.
        output.WriteRawTag(248, 2);
        output.WriteBool(HasExchangeVolume);
      }
      if (HasIsin) {
        output.WriteRawTag(130, 3);
        output.WriteString(Isin);
      }
      if (HasMaintenanceMargin) {
        output.WriteRawTag(137, 3);
        output.WriteDouble(MaintenanceMargin);
      }
      if (contractSizeInUnits_ != null) {
        output.WriteRawTag(146, 3);
        output.WriteMessage(ContractSizeInUnits);
      }
      if (contractSizeUnit_ != null) {
        output.WriteRawTag(154, 3);
        output.WriteMessage(ContractSizeUnit);
      }
      if (HasLastDeliveryDate) {
        output.WriteRawTag(160, 3);
        output.WriteSInt64(LastDeliveryDate);
      }
      if (HasMaturityDate) {
        output.WriteRawTag(168, 3);
        output.WriteSInt64(MaturityDate);
      }
      // Contributor parameters go out here, between field 53 MaturityDate and field 55
      // ListingPeriodType, keeping field-number order.
      contributorParameters_.WriteTo(ref output, _repeated_contributorParameters_codec);
      if (HasListingPeriodType) {
        output.WriteRawTag(184, 3);
        output.WriteUInt32(ListingPeriodType);
      }
      if (HasListingPeriodValue) {
        output.WriteRawTag(192, 3);
        output.WriteUInt32(ListingPeriodValue);
      }
      if (HasSymbolId) {
        output.WriteRawTag(202, 3);
        output.WriteString(SymbolId);
      }
      if (HasDeleted) {
        output.WriteRawTag(208, 3);
        output.WriteBool(Deleted);
      }
      if (HasEndOfDayDelay) {
        output.WriteRawTag(216, 3);
        output.WriteSInt64(EndOfDayDelay);
      }
      if (HasHasInvertedPriceLadder) {
        output.WriteRawTag(224, 3);
        output.WriteBool(HasInvertedPriceLadder);
      }
      if (HasHasYields) {
        output.WriteRawTag(232, 3);
        output.WriteBool(HasYields);
      }
      if (HasContributorGroupId) {
        output.WriteRawTag(240, 3);
        output.WriteSInt32(ContributorGroupId);
      }
      if (HasSourceContractId) {
        output.WriteRawTag(248, 3);
        output.WriteUInt32(SourceContractId);
      }
      // Field numbers jump from 63 to 66, so the tag bytes jump from 248, 3 to 146, 4.
      if (HasIssuer) {
        output.WriteRawTag(146, 4);
        output.WriteString(Issuer);
      }
      if (HasOptionMaturityId) {
        output.WriteRawTag(154, 4);
        output.WriteString(OptionMaturityId);
      }
      if (conversionMetadata_ != null) {
        output.WriteRawTag(162, 4);
        output.WriteMessage(ConversionMetadata);
      }
      // Presence comes from the sign bit of _hasBits0.
      if (HasMarketStateGroupId) {
        output.WriteRawTag(168, 4);
        output.WriteSInt32(MarketStateGroupId);
      }
      // Declared second among the properties, but written here as field 70, right after field 69.
      if (HasContractSymbol) {
        output.WriteRawTag(178, 4);
        output.WriteString(ContractSymbol);
      }
      if (HasSettlementMethod) {
        output.WriteRawTag(184, 4);
        output.WriteUInt32(SettlementMethod);
      }
      if (HasExerciseStyle) {
        output.WriteRawTag(192, 4);
        output.WriteUInt32(ExerciseStyle);
      }
      if (HasPricingConvention) {
        output.WriteRawTag(200, 4);
        output.WriteUInt32(PricingConvention);
      }
      if (HasIsUserDefinedInstrument) {
        output.WriteRawTag(208, 4);
        output.WriteBool(IsUserDefinedInstrument);
      }
      // Elements go out unpacked, each with tag bytes 216, 4 and then the varint value.
      barBuildingTickTypes_.WriteTo(ref output, _repeated_barBuildingTickTypes_codec);
      if (HasQuotedIn) {
        output.WriteRawTag(226, 4);
        output.WriteString(QuotedIn);
      }
      if (HasProductSymbolId) {
        output.WriteRawTag(234, 4);
        output.WriteString(ProductSymbolId);
      }
      if (HasHedgeWithContractId) {
        output.WriteRawTag(240, 4);
        output.WriteUInt32(HedgeWithContractId);
      }
      if (HasActualFutureContractId) {
        output.WriteRawTag(248, 4);
        output.WriteUInt32(ActualFutureContractId);
      }
      if (HasExchangeId) {
        output.WriteRawTag(128, 5);
        output.WriteSInt32(ExchangeId);
      }
      if (HasSupportsContinuation) {
        output.WriteRawTag(136, 5);
        output.WriteBool(SupportsContinuation);
      }
      // Field 82 fits between 81 and 83 in write order, although its property is declared among
      // much lower field numbers.
      if (HasInitialMargin) {
        output.WriteRawTag(145, 5);
        output.WriteDouble(InitialMargin);
      }
      if (HasInstrumentBusinessTypeId) {
        output.WriteRawTag(152, 5);
        output.WriteUInt32(InstrumentBusinessTypeId);
      }
      // Each close source is written with its own tag bytes 160, 5.
      closeSources_.WriteTo(ref output, _repeated_closeSources_codec);
      if (HasOpenCloseType) {
        output.WriteRawTag(168, 5);
        output.WriteUInt32(OpenCloseType);
      }
      if (HasStrikePriceScale) {
        output.WriteRawTag(176, 5);
        output.WriteUInt32(StrikePriceScale);
      }
      if (HasIsSynthetic) {
        output.WriteRawTag(184, 5);
        output.WriteBool(IsSynthetic);
      }
      if (HasMoniker) {
        output.WriteRawTag(194, 5);
        output.WriteString(Moniker);
      }
      if (HasDescription) {
        output.WriteRawTag(202, 5);
        output.WriteString(Description);
      }
      if (HasTitle) {
        output.WriteRawTag(210, 5);
        output.WriteString(Title);
      }
      if (HasDialectInstrumentGroupName) {
        output.WriteRawTag(218, 5);
        output.WriteString(DialectInstrumentGroupName);
      }
      if (HasFirstTradingDate) {
        output.WriteRawTag(224, 5);
        output.WriteSInt64(FirstTradingDate);
      }
      if (HasLastTradingDate2) {
        output.WriteRawTag(232, 5);
        output.WriteSInt64(LastTradingDate2);
      }
      // The timestamp is field 94 and is written near the end, although it is declared right after
      // ExpirationDate.
      if (expirationUtcTimestamp_ != null) {
        output.WriteRawTag(242, 5);
        output.WriteMessage(ExpirationUtcTimestamp);
      }
      // Each side entry is written with tag bytes 250, 5 and a length prefix.
      allowedExtendedSides_.WriteTo(ref output, _repeated_allowedExtendedSides_codec);
      if (HasIsLocateIdAllowed) {
        // The last known field, with tag 768 written as 128, 6.
        output.WriteRawTag(128, 6);
        output.WriteBool(IsLocateIdAllowed);
      }
      // Extensions and then unknown fields follow all known fields, so unrecognised content that
      // appeared earlier in the input ends up at the end after a rewrite.
      if (_extensions != null) {
        _extensions.WriteTo(ref output);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must match InternalWriteTo byte for byte. The library uses this count for length prefixes
      // and buffer sizes before writing, so counting a field here that is not written, or the
      // reverse, breaks the encoding. The order of additions differs from the write order, which
      // does not change the sum.
      int size = 0;
      if (HasContractId) {
        // One byte for tag 8 plus the varint size; a ContractId of 300 gives 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
      }
      if (HasContractSymbol) {
        // Two tag bytes (178, 4) plus ComputeStringSize, which covers both the length prefix and
        // the UTF-8 bytes: a four-character ASCII symbol costs 2 + 1 + 4 = 7.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ContractSymbol);
      }
      if (HasCorrectPriceScale) {
        // A fixed 1 + 8 whatever the value, because doubles use wire type 1.
        size += 1 + 8;
      }
      if (HasDisplayPriceScale) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DisplayPriceScale);
      }
      if (HasDescription) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Description);
      }
      if (HasExtendedDescription) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ExtendedDescription);
      }
      if (HasTitle) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      if (HasDialectId) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(DialectId);
      }
      if (HasDialectContractSymbol) {
        // Field 2 has the one-byte tag 18, hence the 1.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DialectContractSymbol);
      }
      if (HasDialectDescription) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DialectDescription);
      }
      if (HasDialectTitle) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DialectTitle);
      }
      if (HasTickSize) {
        size += 1 + 8;
      }
      if (HasCurrency) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Currency);
      }
      if (HasTickValue) {
        size += 1 + 8;
      }
      if (HasCfiCode) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CfiCode);
      }
      if (HasIsMostActive) {
        // One tag byte plus one value byte, whether the bool is true or false.
        size += 1 + 1;
      }
      if (HasFirstTradingDate) {
        // Tag bytes 224, 5 make the 2; the zigzag size depends on the value.
        size += 2 + pb::CodedOutputStream.ComputeSInt64Size(FirstTradingDate);
      }
      if (HasLastTradingDate2) {
        size += 2 + pb::CodedOutputStream.ComputeSInt64Size(LastTradingDate2);
      }
      if (HasExpirationDate) {
        size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ExpirationDate);
      }
      if (expirationUtcTimestamp_ != null) {
        // ComputeMessageSize includes both the length prefix and the Timestamp's own
        // CalculateSize.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ExpirationUtcTimestamp);
      }
      if (HasFirstNoticeDate) {
        size += 1 + pb::CodedOutputStream.ComputeSInt64Size(FirstNoticeDate);
      }
      if (HasUnderlyingContractSymbol) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UnderlyingContractSymbol);
      }
      if (HasMarginStyle) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MarginStyle);
      }
      if (HasInstrumentGroupName) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(InstrumentGroupName);
      }
      if (HasDialectInstrumentGroupName) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(DialectInstrumentGroupName);
      }
      if (HasSessionInfoId) {
        size += 2 + pb::CodedOutputStream.ComputeSInt32Size(SessionInfoId);
      }
      if (HasMic) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Mic);
      }
      if (HasMicDescription) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(MicDescription);
      }
      if (HasMarketDataDelay) {
        size += 2 + pb::CodedOutputStream.ComputeSInt64Size(MarketDataDelay);
      }
      if (HasEndOfDayDelay) {
        size += 2 + pb::CodedOutputStream.ComputeSInt64Size(EndOfDayDelay);
      }
      if (HasShortInstrumentGroupName) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ShortInstrumentGroupName);
      }
      if (HasInstrumentGroupDescription) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(InstrumentGroupDescription);
      }
      // The list's size already includes one tag and one length prefix per element, so no tag
      // count is added here.
      size += tickSizesByPrice_.CalculateSize(_repeated_tickSizesByPrice_codec);
      if (HasStrike) {
        size += 2 + pb::CodedOutputStream.ComputeSInt32Size(Strike);
      }
      if (HasStrikePrice) {
        // Field 27's tag 217 needs two bytes, hence 2 + 8.
        size += 2 + 8;
      }
      if (HasStrikePriceScale) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StrikePriceScale);
      }
      if (HasCountryCode) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(CountryCode);
      }
      if (strategyDefinition_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(StrategyDefinition);
      }
      if (HasContractSize) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ContractSize);
      }
      if (HasPositionTracking) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PositionTracking);
      }
      if (HasSpeculationTypeRequired) {
        // Two tag bytes (136, 2) plus one value byte.
        size += 2 + 1;
      }
      if (HasMaturityMonthYear) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(MaturityMonthYear);
      }
      if (HasMaturityDate) {
        size += 2 + pb::CodedOutputStream.ComputeSInt64Size(MaturityDate);
      }
      if (HasPriceDisplayMode) {
        // Sized from the same int value that InternalWriteTo passes to WriteEnum.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) PriceDisplayMode);
      }
      if (HasForeignCurrency) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ForeignCurrency);
      }
      // Counted whenever the reference is non-null, as in InternalWriteTo.
      if (volumeScale_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(VolumeScale);
      }
      if (HasVolumeDisplayExponent) {
        size += 2 + pb::CodedOutputStream.ComputeSInt32Size(VolumeDisplayExponent);
      }
      if (tradeSizeIncrement_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TradeSizeIncrement);
      }
      if (HasHasInvertedPriceLadder) {
        size += 2 + 1;
      }
      if (HasDomLadderCompressionRatio) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DomLadderCompressionRatio);
      }
      if (HasExpectOffTickPrices) {
        size += 2 + 1;
      }
      if (HasHasExchangeVolume) {
        // Counted only when explicitly set, matching the write side, even though the getter reads
        // true when unset.
        size += 2 + 1;
      }
      if (HasHasYields) {
        size += 2 + 1;
      }
      if (HasIsin) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Isin);
      }
      if (HasInitialMargin) {
        size += 2 + 8;
      }
      if (HasMaintenanceMargin) {
        size += 2 + 8;
      }
      if (contractSizeInUnits_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ContractSizeInUnits);
      }
      if (contractSizeUnit_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ContractSizeUnit);
      }
      if (HasLastDeliveryDate) {
        size += 2 + pb::CodedOutputStream.ComputeSInt64Size(LastDeliveryDate);
      }
      // Each contributor parameter costs two tag bytes, a length prefix and its own size.
      size += contributorParameters_.CalculateSize(_repeated_contributorParameters_codec);
      if (HasListingPeriodType) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ListingPeriodType);
      }
      if (HasListingPeriodValue) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ListingPeriodValue);
      }
      if (HasSymbolId) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(SymbolId);
      }
      if (HasDeleted) {
        size += 2 + 1;
      }
      if (HasContributorGroupId) {
        size += 2 + pb::CodedOutputStream.ComputeSInt32Size(ContributorGroupId);
      }
      if (HasSourceContractId) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SourceContractId);
      }
      if (HasIssuer) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Issuer);
      }
      if (HasOptionMaturityId) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(OptionMaturityId);
      }
      if (conversionMetadata_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ConversionMetadata);
      }
      // Guarded by the same sign-bit test as the write side.
      if (HasMarketStateGroupId) {
        size += 2 + pb::CodedOutputStream.ComputeSInt32Size(MarketStateGroupId);
      }
      if (HasSettlementMethod) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SettlementMethod);
      }
      if (HasExerciseStyle) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ExerciseStyle);
      }
      if (HasPricingConvention) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PricingConvention);
      }
      if (HasIsUserDefinedInstrument) {
        size += 2 + 1;
      }
      // Unpacked sizing: [1, 2] costs 2 + 1 + 2 + 1 = 6 bytes, the same six bytes shown for the
      // write.
      size += barBuildingTickTypes_.CalculateSize(_repeated_barBuildingTickTypes_codec);
      if (HasQuotedIn) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(QuotedIn);
      }
      if (HasProductSymbolId) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ProductSymbolId);
      }
      if (HasHedgeWithContractId) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(HedgeWithContractId);
      }
      if (HasActualFutureContractId) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ActualFutureContractId);
      }
      if (HasExchangeId) {
        size += 2 + pb::CodedOutputStream.ComputeSInt32Size(ExchangeId);
      }
      if (HasSupportsContinuation) {
        size += 2 + 1;
      }
      if (HasInstrumentBusinessTypeId) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(InstrumentBusinessTypeId);
      }
      // Sized as unpacked entries, matching tag 672.
      size += closeSources_.CalculateSize(_repeated_closeSources_codec);
      if (HasOpenCloseType) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OpenCloseType);
      }
      if (HasIsSynthetic) {
        size += 2 + 1;
      }
      if (HasMoniker) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Moniker);
      }
      size += allowedExtendedSides_.CalculateSize(_repeated_allowedExtendedSides_codec);
      if (HasIsLocateIdAllowed) {
        // Tag 768 needs two bytes (128, 6) plus one value byte.
        size += 2 + 1;
      }
      // Extensions and unknown fields are added only when their sets exist, matching the write
      // side.
      if (_extensions != null) {
        size += _extensions.CalculateSize();
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ContractMetadata other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Scalar and string fields are copied only when set in other, so an unset field there never
      // erases a value here, while a set one overwrites even when it holds the default. For
      // example, other.ContractId = 0 replaces a ContractId of 5 with 0.
      if (other.HasContractId) {
        ContractId = other.ContractId;
      }
      if (other.HasContractSymbol) {
        // The value comes from other's getter, which never returns null, so the setter's null
        // check cannot throw here.
        ContractSymbol = other.ContractSymbol;
      }
      if (other.HasCorrectPriceScale) {
        CorrectPriceScale = other.CorrectPriceScale;
      }
      if (other.HasDisplayPriceScale) {
        DisplayPriceScale = other.DisplayPriceScale;
      }
      if (other.HasDescription) {
        Description = other.Description;
      }
      if (other.HasExtendedDescription) {
        ExtendedDescription = other.ExtendedDescription;
      }
      if (other.HasTitle) {
        Title = other.Title;
      }
      if (other.HasDialectId) {
        DialectId = other.DialectId;
      }
      if (other.HasDialectContractSymbol) {
        DialectContractSymbol = other.DialectContractSymbol;
      }
      if (other.HasDialectDescription) {
        DialectDescription = other.DialectDescription;
      }
      if (other.HasDialectTitle) {
        DialectTitle = other.DialectTitle;
      }
      if (other.HasTickSize) {
        TickSize = other.TickSize;
      }
      if (other.HasCurrency) {
        Currency = other.Currency;
      }
      if (other.HasTickValue) {
        TickValue = other.TickValue;
      }
      if (other.HasCfiCode) {
        CfiCode = other.CfiCode;
      }
      if (other.HasIsMostActive) {
        IsMostActive = other.IsMostActive;
      }
      if (other.HasFirstTradingDate) {
        FirstTradingDate = other.FirstTradingDate;
      }
      if (other.HasLastTradingDate2) {
        LastTradingDate2 = other.LastTradingDate2;
      }
      if (other.HasExpirationDate) {
        ExpirationDate = other.ExpirationDate;
      }
      // Sub-messages merge field by field instead of being replaced. An empty Timestamp is created
      // first when this side has none, so this message never takes over other's instance.
      if (other.expirationUtcTimestamp_ != null) {
        if (expirationUtcTimestamp_ == null) {
          ExpirationUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        ExpirationUtcTimestamp.MergeFrom(other.ExpirationUtcTimestamp);
      }
      if (other.HasFirstNoticeDate) {
        FirstNoticeDate = other.FirstNoticeDate;
      }
      if (other.HasUnderlyingContractSymbol) {
        UnderlyingContractSymbol = other.UnderlyingContractSymbol;
      }
      if (other.HasMarginStyle) {
        MarginStyle = other.MarginStyle;
      }
      if (other.HasInstrumentGroupName) {
        InstrumentGroupName = other.InstrumentGroupName;
      }
      if (other.HasDialectInstrumentGroupName) {
        DialectInstrumentGroupName = other.DialectInstrumentGroupName;
      }
      if (other.HasSessionInfoId) {
        SessionInfoId = other.SessionInfoId;
      }
      if (other.HasMic) {
        Mic = other.Mic;
      }
      if (other.HasMicDescription) {
        MicDescription = other.MicDescription;
      }
      if (other.HasMarketDataDelay) {
        MarketDataDelay = other.MarketDataDelay;
      }
      if (other.HasEndOfDayDelay) {
        EndOfDayDelay = other.EndOfDayDelay;
      }
      if (other.HasShortInstrumentGroupName) {
        ShortInstrumentGroupName = other.ShortInstrumentGroupName;
      }
      if (other.HasInstrumentGroupDescription) {
        InstrumentGroupDescription = other.InstrumentGroupDescription;
      }
      // Repeated fields append, so merging lists [a] and [b] gives [a, b], and merging the same
      // source twice repeats its elements.
      tickSizesByPrice_.Add(other.tickSizesByPrice_);
      if (other.HasStrike) {
        Strike = other.Strike;
      }
      if (other.HasStrikePrice) {
        StrikePrice = other.StrikePrice;
      }
      if (other.HasStrikePriceScale) {
        StrikePriceScale = other.StrikePriceScale;
      }
      if (other.HasCountryCode) {
        CountryCode = other.CountryCode;
      }
      // Same create-then-merge step as the timestamp, so an existing StrategyDefinition keeps the
      // fields that other does not set.
      if (other.strategyDefinition_ != null) {
        if (strategyDefinition_ == null) {
          StrategyDefinition = new global::StrategyDefinition2.StrategyDefinition();
        }
        StrategyDefinition.MergeFrom(other.StrategyDefinition);
      }
      if (other.HasContractSize) {
        ContractSize = other.ContractSize;
      }
      if (other.HasPositionTracking) {
        PositionTracking = other.PositionTracking;
      }
      if (other.HasSpeculationTypeRequired) {
        SpeculationTypeRequired = other.SpeculationTypeRequired;
      }
      if (other.HasMaturityMonthYear) {
        MaturityMonthYear = other.MaturityMonthYear;
      }
      if (other.HasMaturityDate) {
        MaturityDate = other.MaturityDate;
      }
      if (other.HasPriceDisplayMode) {
        PriceDisplayMode = other.PriceDisplayMode;
      }
      if (other.HasForeignCurrency) {
        ForeignCurrency = other.ForeignCurrency;
      }
      // The obsolete VolumeScale is merged like the current message fields.
      if (other.volumeScale_ != null) {
        if (volumeScale_ == null) {
          VolumeScale = new global::Quarevia.Decimal();
        }
        VolumeScale.MergeFrom(other.VolumeScale);
      }
      if (other.HasVolumeDisplayExponent) {
        VolumeDisplayExponent = other.VolumeDisplayExponent;
      }
      if (other.tradeSizeIncrement_ != null) {
        if (tradeSizeIncrement_ == null) {
          TradeSizeIncrement = new global::Quarevia.Decimal();
        }
        TradeSizeIncrement.MergeFrom(other.TradeSizeIncrement);
      }
      if (other.HasHasInvertedPriceLadder) {
        HasInvertedPriceLadder = other.HasInvertedPriceLadder;
      }
      if (other.HasDomLadderCompressionRatio) {
        DomLadderCompressionRatio = other.DomLadderCompressionRatio;
      }
      if (other.HasExpectOffTickPrices) {
        ExpectOffTickPrices = other.ExpectOffTickPrices;
      }
      // Copies only an explicitly set value, so other's implicit true default never overwrites an
      // explicit false here.
      if (other.HasHasExchangeVolume) {
        HasExchangeVolume = other.HasExchangeVolume;
      }
      if (other.HasHasYields) {
        HasYields = other.HasYields;
      }
      if (other.HasIsin) {
        Isin = other.Isin;
      }
      if (other.HasInitialMargin) {
        InitialMargin = other.InitialMargin;
      }
      if (other.HasMaintenanceMargin) {
        MaintenanceMargin = other.MaintenanceMargin;
      }
      if (other.contractSizeInUnits_ != null) {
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
      if (other.HasLastDeliveryDate) {
        LastDeliveryDate = other.LastDeliveryDate;
      }
      // Contributor parameters from other are appended after the existing ones.
      contributorParameters_.Add(other.contributorParameters_);
      if (other.HasListingPeriodType) {
        ListingPeriodType = other.ListingPeriodType;
      }
      if (other.HasListingPeriodValue) {
        ListingPeriodValue = other.ListingPeriodValue;
      }
      if (other.HasSymbolId) {
        SymbolId = other.SymbolId;
      }
      if (other.HasDeleted) {
        Deleted = other.Deleted;
      }
      if (other.HasContributorGroupId) {
        ContributorGroupId = other.ContributorGroupId;
      }
      if (other.HasSourceContractId) {
        SourceContractId = other.SourceContractId;
      }
      if (other.HasIssuer) {
        Issuer = other.Issuer;
      }
      if (other.HasOptionMaturityId) {
        OptionMaturityId = other.OptionMaturityId;
      }
      if (other.conversionMetadata_ != null) {
        if (conversionMetadata_ == null) {
          ConversionMetadata = new global::Metadata2.ConversionMetadata();
        }
        ConversionMetadata.MergeFrom(other.ConversionMetadata);
      }
      // Read through other's getter, which tests the sign bit, and assigned through the setter,
      // which sets it here.
      if (other.HasMarketStateGroupId) {
        MarketStateGroupId = other.MarketStateGroupId;
      }
      if (other.HasSettlementMethod) {
        SettlementMethod = other.SettlementMethod;
      }
      if (other.HasExerciseStyle) {
        ExerciseStyle = other.ExerciseStyle;
      }
      if (other.HasPricingConvention) {
        PricingConvention = other.PricingConvention;
      }
      if (other.HasIsUserDefinedInstrument) {
        IsUserDefinedInstrument = other.IsUserDefinedInstrument;
      }
      // Tick types are appended, so duplicates are kept and not collapsed.
      barBuildingTickTypes_.Add(other.barBuildingTickTypes_);
      if (other.HasQuotedIn) {
        QuotedIn = other.QuotedIn;
      }
      if (other.HasProductSymbolId) {
        ProductSymbolId = other.ProductSymbolId;
      }
      if (other.HasHedgeWithContractId) {
        HedgeWithContractId = other.HedgeWithContractId;
      }
      if (other.HasActualFutureContractId) {
        ActualFutureContractId = other.ActualFutureContractId;
      }
      if (other.HasExchangeId) {
        ExchangeId = other.ExchangeId;
      }
      if (other.HasSupportsContinuation) {
        SupportsContinuation = other.SupportsContinuation;
      }
      if (other.HasInstrumentBusinessTypeId) {
        InstrumentBusinessTypeId = other.InstrumentBusinessTypeId;
      }
      closeSources_.Add(other.closeSources_);
      if (other.HasOpenCloseType) {
        OpenCloseType = other.OpenCloseType;
      }
      if (other.HasIsSynthetic) {
        IsSynthetic = other.IsSynthetic;
      }
      if (other.HasMoniker) {
        Moniker = other.Moniker;
      }
      allowedExtendedSides_.Add(other.allowedExtendedSides_);
      if (other.HasIsLocateIdAllowed) {
        IsLocateIdAllowed = other.IsLocateIdAllowed;
      }
      // Passing _extensions by ref lets the helper create the set when this side has none; unknown
      // fields are merged, and the returned set replaces the field.
      pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Passes the stream to the library, which calls InternalMergeFrom. Existing values stay
      // unless the input sets them, so parsing into a non-empty message merges rather than
      // replaces.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      // Each tag is field number × 8 + wire type, assembled from its varint bytes by ReadTag, so
      // the case labels are whole tag numbers, such as 130 for field 16, not the raw bytes 130, 1.
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of this message's length limit
      // when it is nested, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 closes a group; returning here leaves that tag for an enclosing group reader
      // instead of treating it as a field.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // A field that appears more than once follows merge rules: the last scalar or string wins,
      // sub-messages merge into the existing instance, and repeated fields append.
      switch(tag) {
        default:
          // Tags not listed below go first to the extension set, which takes only registered
          // extensions; anything else is kept raw in _unknownFields and written back later.
          if (!pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input)) {
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          }
          break;
        case 8: {
          // Assigning through the property sets the presence bit, so a 0 read from the wire still
          // counts as present.
          ContractId = input.ReadUInt32();
          break;
        }
        case 18: {
          DialectContractSymbol = input.ReadString();
          break;
        }
        case 25: {
          // Reads the eight fixed bytes that tag 25 announces.
          CorrectPriceScale = input.ReadDouble();
          break;
        }
        case 32: {
          DisplayPriceScale = input.ReadUInt32();
          break;
        }
        case 42: {
          DialectDescription = input.ReadString();
          break;
        }
        case 50: {
          DialectTitle = input.ReadString();
          break;
        }
        case 57: {
          TickSize = input.ReadDouble();
          break;
        }
        case 66: {
          Currency = input.ReadString();
          break;
        }
        case 73: {
          TickValue = input.ReadDouble();
          break;
        }
        case 82: {
          CfiCode = input.ReadString();
          break;
        }
        case 88: {
          IsMostActive = input.ReadBool();
          break;
        }
        case 96: {
          // ReadSInt64 undoes zigzag: a wire value of 3 becomes −2.
          ExpirationDate = input.ReadSInt64();
          break;
        }
        case 104: {
          FirstNoticeDate = input.ReadSInt64();
          break;
        }
        case 114: {
          UnderlyingContractSymbol = input.ReadString();
          break;
        }
        case 120: {
          MarginStyle = input.ReadUInt32();
          break;
        }
        case 130: {
          // Case 130 is the tag number that InternalWriteTo emits as the bytes 130, 1.
          InstrumentGroupName = input.ReadString();
          break;
        }
        case 136: {
          SessionInfoId = input.ReadSInt32();
          break;
        }
        case 146: {
          Mic = input.ReadString();
          break;
        }
        case 160: {
          MarketDataDelay = input.ReadSInt64();
          break;
        }
        case 170: {
          ShortInstrumentGroupName = input.ReadString();
          break;
        }
        case 178: {
          InstrumentGroupDescription = input.ReadString();
          break;
        }
        case 186: {
          // Reads one TickSizeByPrice per tag-186 entry and appends it; entries for this field
          // need not be next to each other.
          tickSizesByPrice_.AddEntriesFrom(ref input, _repeated_tickSizesByPrice_codec);
          break;
        }
        case 208: {
          Strike = input.ReadSInt32();
          break;
        }
        case 217: {
          StrikePrice = input.ReadDouble();
          break;
        }
        case 226: {
          DialectId = input.ReadString();
          break;
        }
        case 234: {
          CountryCode = input.ReadString();
          break;
        }
        case 242: {
          // Reuses an existing StrategyDefinition, so two tag-242 entries merge into one object
          // rather than the later replacing the earlier.
          if (strategyDefinition_ == null) {
            StrategyDefinition = new global::StrategyDefinition2.StrategyDefinition();
          }
          input.ReadMessage(StrategyDefinition);
          break;
        }
        case 250: {
          ContractSize = input.ReadString();
          break;
        }
        case 256: {
          PositionTracking = input.ReadUInt32();
          break;
        }
        case 264: {
          SpeculationTypeRequired = input.ReadBool();
          break;
        }
        case 274: {
          MaturityMonthYear = input.ReadString();
          break;
        }
        case 280: {
          // The cast keeps any int the input carries, including numbers that name no
          // PriceDisplayMode member, and the setter marks the field present.
          PriceDisplayMode = (global::Metadata2.PriceDisplayMode) input.ReadEnum();
          break;
        }
        case 314: {
          ForeignCurrency = input.ReadString();
          break;
        }
        case 322: {
          if (volumeScale_ == null) {
            VolumeScale = new global::Quarevia.Decimal();
          }
          // The obsolete VolumeScale is parsed into an existing or new instance like the other
          // message fields.
          input.ReadMessage(VolumeScale);
          break;
        }
        case 328: {
          VolumeDisplayExponent = input.ReadSInt32();
          break;
        }
        case 338: {
          if (tradeSizeIncrement_ == null) {
            TradeSizeIncrement = new global::Quarevia.Decimal();
          }
          input.ReadMessage(TradeSizeIncrement);
          break;
        }
        case 346: {
          ExtendedDescription = input.ReadString();
          break;
        }
        case 354: {
          MicDescription = input.ReadString();
          break;
        }
        case 360: {
          DomLadderCompressionRatio = input.ReadUInt32();
          break;
        }
        case 368: {
          ExpectOffTickPrices = input.ReadBool();
          break;
        }
        case 376: {
          // An explicit false from the wire is stored with its presence bit set, so it overrides
          // the true default.
          HasExchangeVolume = input.ReadBool();
          break;
        }
        case 386: {
          Isin = input.ReadString();
          break;
        }
        case 393: {
          MaintenanceMargin = input.ReadDouble();
          break;
        }
        case 402: {
          if (contractSizeInUnits_ == null) {
            ContractSizeInUnits = new global::Quarevia.Decimal();
          }
          input.ReadMessage(ContractSizeInUnits);
          break;
        }
        case 410: {
          if (contractSizeUnit_ == null) {
            ContractSizeUnit = new global::Shared1.Text();
          }
          input.ReadMessage(ContractSizeUnit);
          break;
        }
        case 416: {
          LastDeliveryDate = input.ReadSInt64();
          break;
        }
        case 424: {
          MaturityDate = input.ReadSInt64();
          break;
        }
        case 434: {
          // Each tag-434 entry adds one ContributorParameters.
          contributorParameters_.AddEntriesFrom(ref input, _repeated_contributorParameters_codec);
          break;
        }
        case 440: {
          ListingPeriodType = input.ReadUInt32();
          break;
        }
        case 448: {
          ListingPeriodValue = input.ReadUInt32();
          break;
        }
        case 458: {
          SymbolId = input.ReadString();
          break;
        }
        case 464: {
          Deleted = input.ReadBool();
          break;
        }
        case 472: {
          EndOfDayDelay = input.ReadSInt64();
          break;
        }
        case 480: {
          HasInvertedPriceLadder = input.ReadBool();
          break;
        }
        case 488: {
          HasYields = input.ReadBool();
          break;
        }
        case 496: {
          ContributorGroupId = input.ReadSInt32();
          break;
        }
        case 504: {
          SourceContractId = input.ReadUInt32();
          break;
        }
        case 530: {
          Issuer = input.ReadString();
          break;
        }
        case 538: {
          OptionMaturityId = input.ReadString();
          break;
        }
        case 546: {
          if (conversionMetadata_ == null) {
            ConversionMetadata = new global::Metadata2.ConversionMetadata();
          }
          input.ReadMessage(ConversionMetadata);
          break;
        }
        case 552: {
          // Sets the sign bit of _hasBits0 through the setter.
          MarketStateGroupId = input.ReadSInt32();
          break;
        }
        case 562: {
          // ContractSymbol arrives here as tag 562, not near the top of the switch, because the
          // cases follow field-number order.
          ContractSymbol = input.ReadString();
          break;
        }
        case 568: {
          SettlementMethod = input.ReadUInt32();
          break;
        }
        case 576: {
          ExerciseStyle = input.ReadUInt32();
          break;
        }
        case 584: {
          PricingConvention = input.ReadUInt32();
          break;
        }
        case 592: {
          IsUserDefinedInstrument = input.ReadBool();
          break;
        }
        // Accepts both tag 602 (75 × 8 + 2, one length-prefixed run of packed varints) and tag 600
        // (75 × 8 + 0, one value per tag). AddEntriesFrom reads according to the tag it was given,
        // so either layout gives the same list.
        case 602:
        case 600: {
          barBuildingTickTypes_.AddEntriesFrom(ref input, _repeated_barBuildingTickTypes_codec);
          break;
        }
        case 610: {
          QuotedIn = input.ReadString();
          break;
        }
        case 618: {
          ProductSymbolId = input.ReadString();
          break;
        }
        case 624: {
          HedgeWithContractId = input.ReadUInt32();
          break;
        }
        case 632: {
          ActualFutureContractId = input.ReadUInt32();
          break;
        }
        case 640: {
          ExchangeId = input.ReadSInt32();
          break;
        }
        case 648: {
          SupportsContinuation = input.ReadBool();
          break;
        }
        case 657: {
          InitialMargin = input.ReadDouble();
          break;
        }
        case 664: {
          InstrumentBusinessTypeId = input.ReadUInt32();
          break;
        }
        // Like the tick types, close sources are accepted packed (674 = 84 × 8 + 2) or unpacked
        // (672 = 84 × 8).
        case 674:
        case 672: {
          closeSources_.AddEntriesFrom(ref input, _repeated_closeSources_codec);
          break;
        }
        case 680: {
          OpenCloseType = input.ReadUInt32();
          break;
        }
        case 688: {
          StrikePriceScale = input.ReadUInt32();
          break;
        }
        case 696: {
          IsSynthetic = input.ReadBool();
          break;
        }
        case 706: {
          Moniker = input.ReadString();
          break;
        }
        case 714: {
          Description = input.ReadString();
          break;
        }
        case 722: {
          Title = input.ReadString();
          break;
        }
        case 730: {
          DialectInstrumentGroupName = input.ReadString();
          break;
        }
        case 736: {
          FirstTradingDate = input.ReadSInt64();
          break;
        }
        case 744: {
          LastTradingDate2 = input.ReadSInt64();
          break;
        }
        case 754: {
          // Creates the Timestamp on first sight so that repeated tag-754 entries merge into one
          // instance.
          if (expirationUtcTimestamp_ == null) {
            ExpirationUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(ExpirationUtcTimestamp);
          break;
        }
        case 762: {
          // Appends one AllowedExtendedSide per tag-762 entry.
          allowedExtendedSides_.AddEntriesFrom(ref input, _repeated_allowedExtendedSides_codec);
          break;
        }
        case 768: {
          // The last known case; tags above 768 go to the default branch.
          IsLocateIdAllowed = input.ReadBool();
          break;
        }
      }
      }
    }

  /// <summary>
  /// Returns the stored value of a singular extension. Like every helper below, it passes
  /// _extensions by ref to the ExtensionSet function.
  /// </summary>
  public TValue GetExtension<TValue>(pb::Extension<global::Metadata2.ContractMetadata, TValue> extension) {
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  /// <summary>
  /// Reads a repeated extension's list without creating storage for it. Use
  /// GetOrInitializeExtension when the caller intends to add elements.
  /// </summary>
  public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<global::Metadata2.ContractMetadata, TValue> extension) {
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  /// <summary>
  /// Creates the extension set and the list on first use, so elements added to the returned list
  /// are stored in this message and serialised with it.
  /// </summary>
  public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<global::Metadata2.ContractMetadata, TValue> extension) {
    return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension);
  }
  /// <summary>
  /// Creates _extensions through the ref parameter when needed, so after this call the extension is
  /// written by InternalWriteTo and counted by CalculateSize and GetHashCode.
  /// </summary>
  public void SetExtension<TValue>(pb::Extension<global::Metadata2.ContractMetadata, TValue> extension, TValue value) {
    pb::ExtensionSet.Set(ref _extensions, extension, value);
  }
  /// <summary>
  /// Reports whether a singular extension holds a value; it goes through the same ref-passing
  /// helper as the others.
  /// </summary>
  public bool HasExtension<TValue>(pb::Extension<global::Metadata2.ContractMetadata, TValue> extension) {
    return pb::ExtensionSet.Has(ref _extensions, extension);
  }
  /// <summary>
  /// Removes one singular extension from the set; the set itself stays in place.
  /// </summary>
  public void ClearExtension<TValue>(pb::Extension<global::Metadata2.ContractMetadata, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }
  /// <summary>
  /// Removes a repeated extension's list, so its elements are no longer written or compared.
  /// </summary>
  public void ClearExtension<TValue>(pb::RepeatedExtension<global::Metadata2.ContractMetadata, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }

}

#endregion
}
#endregion Designer generated code

#pragma warning restore 1591, 0612, 3021, 8981
