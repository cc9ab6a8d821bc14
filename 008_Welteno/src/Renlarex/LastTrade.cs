/*
 * Holds one last-trade record as a protobuf message: trade price and size, aggressor side, two
 * order identifiers, running figures such as net change, percent change, volume and VWAP, a
 * trade-time string and several pairs of timestamp integers. Each field tracks its own presence:
 * non-string fields through one bit of _hasBits0, string fields through a non-null backing field.
 * That presence decides what GetHashCode, InternalWriteTo, CalculateSize and MergeFrom touch.
 * Parsing goes through Parser or MergeFrom(CodedInputStream) into InternalMergeFrom's tag switch,
 * and writing goes through WriteTo into InternalWriteTo, whose byte count CalculateSize must
 * match. Tags the switch does not know are kept in _unknownFields and written back out, so a
 * parse-and-write round trip keeps them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Renlarex {

  /// <summary>
  ///  RP: rq:108 rp:109
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class LastTrade : pb::IMessage<LastTrade>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser instance shared by all callers; its factory builds an empty LastTrade, which
    /// parsing then fills through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<LastTrade> _parser = new pb::MessageParser<LastTrade>(() => new LastTrade());
    /// <summary>
    /// Holds fields read from the wire whose tags InternalMergeFrom does not recognise. It stays
    /// null until the first such field arrives, so the hashing, writing and sizing code checks for
    /// null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask for the 19 non-string fields, one bit each. For example, TradePrice uses 1,
    /// Aggressor 128, TemplateId 65536 and TradeSize64 262144, the highest bit in use. String
    /// fields do not use it; for them, presence means a non-null backing field.
    /// </summary>
    private int _hasBits0;
    /// <summary>
    /// Parser.ParseFrom builds a new instance from bytes, starting from the empty object made by
    /// _parser's factory.
    /// </summary>
    public static pb::MessageParser<LastTrade> Parser => _parser;
    /// <summary>
    /// Resolved by position, as entry 0 of the MessageTypes list in LastTradeReflection's file
    /// descriptor; JsonFormatter in ToString uses this descriptor to name the fields.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor => global::Renlarex.LastTradeReflection.Descriptor.MessageTypes[0];
    /// <summary>
    /// Explicit interface member, so code that reaches the message as IMessage gets the same static
    /// descriptor.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Starts with every field absent: _hasBits0 is 0 and all five string fields are null, so each
    /// getter returns its default value (Aggressor returns Buy).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LastTrade() {
    }

    /// <summary>
    /// Makes an independent copy. Value fields and the presence mask are copied as they are.
    /// Strings are shared, which needs no copying because .NET strings are immutable.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LastTrade(LastTrade other) : this() {
      // Copying the mask together with every backing field gives the same Has* results in the
      // copy. Backing values whose bit is clear are carried over too, but the getters keep them
      // hidden.
      _hasBits0 = other._hasBits0;
      templateId_ = other.templateId_;
      symbol_ = other.symbol_;
      exchange_ = other.exchange_;
      presenceBits_ = other.presenceBits_;
      clearBits_ = other.clearBits_;
      isSnapshot_ = other.isSnapshot_;
      tradePrice_ = other.tradePrice_;
      tradeSize_ = other.tradeSize_;
      tradeSize64_ = other.tradeSize64_;
      aggressor_ = other.aggressor_;
      exchangeOrderId_ = other.exchangeOrderId_;
      aggressorExchangeOrderId_ = other.aggressorExchangeOrderId_;
      netChange_ = other.netChange_;
      percentChange_ = other.percentChange_;
      volume_ = other.volume_;
      vwap_ = other.vwap_;
      tradeTime_ = other.tradeTime_;
      ssboe_ = other.ssboe_;
      usecs_ = other.usecs_;
      sourceSsboe_ = other.sourceSsboe_;
      sourceUsecs_ = other.sourceUsecs_;
      sourceNsecs_ = other.sourceNsecs_;
      jopSsboe_ = other.jopSsboe_;
      jopNsecs_ = other.jopNsecs_;
      // The unknown-field set is cloned rather than referenced, so the two messages do not hold
      // the same set object.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Delegates to the copy constructor; the result compares Equal to this message until either
    /// one is changed.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LastTrade Clone() {
      return new LastTrade(this);
    }

    /// <summary>Field number for the "template_id" field.</summary>
    public const int TemplateIdFieldNumber = 154467;
    /// <summary>
    /// Returned by the TemplateId getter whenever bit 65536 is clear, so an unset id and a stored 0
    /// read the same; HasTemplateId tells them apart.
    /// </summary>
    private static readonly int TemplateIdDefaultValue = 0;
    private int templateId_;
    /// <summary>
    ///  Unique identifier which may be used to publish and route this message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TemplateId {
      // Example: after ClearTemplateId, templateId_ may still hold an earlier value such as 42,
      // but the getter returns 0 because the bit test fails.
      get { if ((_hasBits0 & 65536) != 0) { return templateId_; } else { return TemplateIdDefaultValue; } }
      set {
        // The bit is set even when the value equals the default 0, so an explicit 0 still counts
        // as present and InternalWriteTo still writes it.
        _hasBits0 |= 65536;
        templateId_ = value;
      }
    }
    /// <summary>Gets whether the "template_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasTemplateId {
      get { return (_hasBits0 & 65536) != 0; }
    }
    /// <summary>Clears the value of the "template_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearTemplateId() {
      // Only the bit is cleared; the stale value stays in templateId_ but can no longer be reached
      // through the getter.
      _hasBits0 &= ~65536;
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 110100;
    /// <summary>
    /// Returned by Symbol while symbol_ is null; for strings, null takes the place of a presence
    /// bit.
    /// </summary>
    private static readonly string SymbolDefaultValue = "";
    private string symbol_;
    /// <summary>
    /// 1
    /// /* RCTA: 16 */
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      // Null-coalescing means callers never see null: an unset symbol reads as an empty string.
      get { return symbol_ ?? SymbolDefaultValue; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so assigning null cannot clear the
        // field; ClearSymbol does that. Assigning an empty string makes the field present, and it
        // is then serialized.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "symbol" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasSymbol {
      // Presence here is only symbol_ != null, so after Symbol = "" HasSymbol is true, although
      // the getter returns the same empty string it returns when the field is unset.
      get { return symbol_ != null; }
    }
    /// <summary>Clears the value of the "symbol" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearSymbol() {
      // Setting the backing field to null makes HasSymbol false and keeps the field out of
      // InternalWriteTo and CalculateSize.
      symbol_ = null;
    }

    /// <summary>Field number for the "exchange" field.</summary>
    public const int ExchangeFieldNumber = 110101;
    private static readonly string ExchangeDefaultValue = "";
    private string exchange_;
    /// <summary>
    /// 1
    /// /* RCTA : 8 */
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Exchange {
      // Follows the same null-as-absent pattern as Symbol: it reads as empty when unset and
      // rejects null on set.
      get { return exchange_ ?? ExchangeDefaultValue; }
      set {
        exchange_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "exchange" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasExchange {
      get { return exchange_ != null; }
    }
    /// <summary>Clears the value of the "exchange" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearExchange() {
      exchange_ = null;
    }

    /// <summary>Field number for the "presence_bits" field.</summary>
    public const int PresenceBitsFieldNumber = 149138;
    private static readonly uint PresenceBitsDefaultValue = 0;
    private uint presenceBits_;
    /// <summary>
    /// None /* Change to FA/FA?  */
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PresenceBits {
      // Guarded by bit 256. The stored uint is treated as one plain number: it is copied, compared
      // and serialized whole, and nothing in this class reads its individual bits.
      get { if ((_hasBits0 & 256) != 0) { return presenceBits_; } else { return PresenceBitsDefaultValue; } }
      set {
        _hasBits0 |= 256;
        presenceBits_ = value;
      }
    }
    /// <summary>Gets whether the "presence_bits" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasPresenceBits {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "presence_bits" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearPresenceBits() {
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "clear_bits" field.</summary>
    public const int ClearBitsFieldNumber = 154571;
    private static readonly uint ClearBitsDefaultValue = 0;
    private uint clearBits_;
    /// <summary>
    /// 0 /* Request; FA - clear fields in our database */
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ClearBits {
      // Guarded by bit 131072. Like PresenceBits, the value is handled as a whole number and never
      // interpreted here.
      get { if ((_hasBits0 & 131072) != 0) { return clearBits_; } else { return ClearBitsDefaultValue; } }
      set {
        _hasBits0 |= 131072;
        clearBits_ = value;
      }
    }
    /// <summary>Gets whether the "clear_bits" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasClearBits {
      get { return (_hasBits0 & 131072) != 0; }
    }
    /// <summary>Clears the value of the "clear_bits" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearClearBits() {
      _hasBits0 &= ~131072;
    }

    /// <summary>Field number for the "is_snapshot" field.</summary>
    public const int IsSnapshotFieldNumber = 110121;
    private static readonly bool IsSnapshotDefaultValue = false;
    private bool isSnapshot_;
    /// <summary>
    /// 0 /* RQ: means this was inserted by RAA; */
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSnapshot {
      // An unset flag and an explicit false both read as false; only HasIsSnapshot, bit 64, tells
      // them apart.
      get { if ((_hasBits0 & 64) != 0) { return isSnapshot_; } else { return IsSnapshotDefaultValue; } }
      set {
        _hasBits0 |= 64;
        isSnapshot_ = value;
      }
    }
    /// <summary>Gets whether the "is_snapshot" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasIsSnapshot {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "is_snapshot" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearIsSnapshot() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "trade_price" field.</summary>
    public const int TradePriceFieldNumber = 100006;
    private static readonly double TradePriceDefaultValue = 0D;
    private double tradePrice_;
    /// <summary>
    /// 1326.89 (depth == 0.25) /* RCTA */
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double TradePrice {
      // Uses bit 1, the lowest in the mask. The double is stored exactly as set, so NaN or
      // infinity reach the wire unchanged.
      get { if ((_hasBits0 & 1) != 0) { return tradePrice_; } else { return TradePriceDefaultValue; } }
      set {
        _hasBits0 |= 1;
        tradePrice_ = value;
      }
    }
    /// <summary>Gets whether the "trade_price" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasTradePrice {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "trade_price" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearTradePrice() {
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "trade_size" field.</summary>
    public const int TradeSizeFieldNumber = 100178;
    private static readonly int TradeSizeDefaultValue = 0;
    private int tradeSize_;
    /// <summary>
    /// 1 /* RCTA */
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TradeSize {
      // Signed 32-bit size guarded by bit 16. TradeSize64 is a separate field with its own bit,
      // and nothing in this class keeps the two in step.
      get { if ((_hasBits0 & 16) != 0) { return tradeSize_; } else { return TradeSizeDefaultValue; } }
      set {
        _hasBits0 |= 16;
        tradeSize_ = value;
      }
    }
    /// <summary>Gets whether the "trade_size" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasTradeSize {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "trade_size" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearTradeSize() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "trade_size64" field.</summary>
    public const int TradeSize64FieldNumber = 159008;
    private static readonly ulong TradeSize64DefaultValue = 0UL;
    private ulong tradeSize64_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong TradeSize64 {
      // Guarded by bit 262144. Setting TradeSize64 leaves TradeSize and its bit untouched, and the
      // reverse also holds.
      get { if ((_hasBits0 & 262144) != 0) { return tradeSize64_; } else { return TradeSize64DefaultValue; } }
      set {
        _hasBits0 |= 262144;
        tradeSize64_ = value;
      }
    }
    /// <summary>Gets whether the "trade_size64" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasTradeSize64 {
      get { return (_hasBits0 & 262144) != 0; }
    }
    /// <summary>Clears the value of the "trade_size64" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearTradeSize64() {
      _hasBits0 &= ~262144;
    }

    /// <summary>Field number for the "aggressor" field.</summary>
    public const int AggressorFieldNumber = 112003;
    /// <summary>
    /// The unset default is Buy (1), not 0. TransactionType has no zero member, so an absent
    /// aggressor reads as Buy and only HasAggressor shows that no value was received.
    /// </summary>
    private static readonly global::Renlarex.LastTrade.Types.TransactionType AggressorDefaultValue = global::Renlarex.LastTrade.Types.TransactionType.Buy;
    private global::Renlarex.LastTrade.Types.TransactionType aggressor_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Renlarex.LastTrade.Types.TransactionType Aggressor {
      // Example: a fresh message has HasAggressor false yet Aggressor == Buy. Assigning Buy then
      // sets bit 128 and makes the field part of the output.
      get { if ((_hasBits0 & 128) != 0) { return aggressor_; } else { return AggressorDefaultValue; } }
      set {
        _hasBits0 |= 128;
        aggressor_ = value;
      }
    }
    /// <summary>Gets whether the "aggressor" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasAggressor {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "aggressor" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAggressor() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "exchange_order_id" field.</summary>
    public const int ExchangeOrderIdFieldNumber = 149238;
    private static readonly string ExchangeOrderIdDefaultValue = "";
    private string exchangeOrderId_;
    /// <summary>
    /// "3942897563-57" /* 26 */
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ExchangeOrderId {
      // Order ids are kept as free-form strings; this class does not parse their contents.
      get { return exchangeOrderId_ ?? ExchangeOrderIdDefaultValue; }
      set {
        exchangeOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "exchange_order_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasExchangeOrderId {
      get { return exchangeOrderId_ != null; }
    }
    /// <summary>Clears the value of the "exchange_order_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearExchangeOrderId() {
      exchangeOrderId_ = null;
    }

    /// <summary>Field number for the "aggressor_exchange_order_id" field.</summary>
    public const int AggressorExchangeOrderIdFieldNumber = 154641;
    private static readonly string AggressorExchangeOrderIdDefaultValue = "";
    private string aggressorExchangeOrderId_;
    /// <summary>
    /// "3942897533-54" /* 28 */
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AggressorExchangeOrderId {
      // Independent of ExchangeOrderId; the class never compares or links the two ids.
      get { return aggressorExchangeOrderId_ ?? AggressorExchangeOrderIdDefaultValue; }
      set {
        aggressorExchangeOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "aggressor_exchange_order_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasAggressorExchangeOrderId {
      get { return aggressorExchangeOrderId_ != null; }
    }
    /// <summary>Clears the value of the "aggressor_exchange_order_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAggressorExchangeOrderId() {
      aggressorExchangeOrderId_ = null;
    }

    /// <summary>Field number for the "net_change" field.</summary>
    public const int NetChangeFieldNumber = 100011;
    private static readonly double NetChangeDefaultValue = 0D;
    private double netChange_;
    /// <summary>
    /// 2.5000 /* RCTA */
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double NetChange {
      // Guarded by bit 2; nothing here computes it from TradePrice or any other field.
      get { if ((_hasBits0 & 2) != 0) { return netChange_; } else { return NetChangeDefaultValue; } }
      set {
        _hasBits0 |= 2;
        netChange_ = value;
      }
    }
    /// <summary>Gets whether the "net_change" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasNetChange {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "net_change" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearNetChange() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "percent_change" field.</summary>
    public const int PercentChangeFieldNumber = 100056;
    private static readonly double PercentChangeDefaultValue = 0D;
    private double percentChange_;
    /// <summary>
    /// 0.151687 /* RCTA */
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double PercentChange {
      // Guarded by bit 8 and stored as given, with no link to NetChange inside this class.
      get { if ((_hasBits0 & 8) != 0) { return percentChange_; } else { return PercentChangeDefaultValue; } }
      set {
        _hasBits0 |= 8;
        percentChange_ = value;
      }
    }
    /// <summary>Gets whether the "percent_change" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasPercentChange {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "percent_change" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearPercentChange() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "volume" field.</summary>
    public const int VolumeFieldNumber = 100032;
    private static readonly ulong VolumeDefaultValue = 0UL;
    private ulong volume_;
    /// <summary>
    /// 1872880 /* RCTA */
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Volume {
      // Unsigned 64-bit value written as a varint, so its wire size grows with its magnitude: 0
      // takes 1 byte, and 1872880 (between 2^14 and 2^21) takes 3.
      get { if ((_hasBits0 & 4) != 0) { return volume_; } else { return VolumeDefaultValue; } }
      set {
        _hasBits0 |= 4;
        volume_ = value;
      }
    }
    /// <summary>Gets whether the "volume" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasVolume {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "volume" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearVolume() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "vwap" field.</summary>
    public const int VwapFieldNumber = 101379;
    private static readonly double VwapDefaultValue = 0D;
    private double vwap_;
    /// <summary>
    /// 2.5000 /* RCTA */
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Vwap {
      // Guarded by bit 32; like the other doubles, it always takes 8 bytes on the wire.
      get { if ((_hasBits0 & 32) != 0) { return vwap_; } else { return VwapDefaultValue; } }
      set {
        _hasBits0 |= 32;
        vwap_ = value;
      }
    }
    /// <summary>Gets whether the "vwap" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasVwap {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "vwap" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearVwap() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "trade_time" field.</summary>
    public const int TradeTimeFieldNumber = 100379;
    private static readonly string TradeTimeDefaultValue = "";
    private string tradeTime_;
    /// <summary>
    /// 2024-06-13 08:40:25.097355 /* RCTA */
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TradeTime {
      // Kept as text. The getter does not parse it, and nothing here keeps it consistent with
      // Ssboe or Usecs.
      get { return tradeTime_ ?? TradeTimeDefaultValue; }
      set {
        tradeTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "trade_time" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasTradeTime {
      get { return tradeTime_ != null; }
    }
    /// <summary>Clears the value of the "trade_time" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearTradeTime() {
      tradeTime_ = null;
    }

    /// <summary>Field number for the "ssboe" field.</summary>
    public const int SsboeFieldNumber = 150100;
    private static readonly int SsboeDefaultValue = 0;
    private int ssboe_;
    /// <summary>
    /// These are all included in the "trade time"
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Ssboe {
      // Ssboe (bit 512) and Usecs (bit 1024) are independent fields, and setting one does not make
      // the other present.
      get { if ((_hasBits0 & 512) != 0) { return ssboe_; } else { return SsboeDefaultValue; } }
      set {
        _hasBits0 |= 512;
        ssboe_ = value;
      }
    }
    /// <summary>Gets whether the "ssboe" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasSsboe {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "ssboe" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearSsboe() {
      _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "usecs" field.</summary>
    public const int UsecsFieldNumber = 150101;
    private static readonly int UsecsDefaultValue = 0;
    private int usecs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Usecs {
      get { if ((_hasBits0 & 1024) != 0) { return usecs_; } else { return UsecsDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        usecs_ = value;
      }
    }
    /// <summary>Gets whether the "usecs" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasUsecs {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "usecs" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearUsecs() {
      _hasBits0 &= ~1024;
    }

    /// <summary>Field number for the "source_ssboe" field.</summary>
    public const int SourceSsboeFieldNumber = 150400;
    private static readonly int SourceSsboeDefaultValue = 0;
    private int sourceSsboe_;
    /// <summary>
    /// These are all included in the "plugin time" so.... not really needed?
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SourceSsboe {
      // SourceSsboe, SourceUsecs and SourceNsecs use bits 2048, 4096 and 8192. Each is set and
      // cleared on its own, with no cross-checks.
      get { if ((_hasBits0 & 2048) != 0) { return sourceSsboe_; } else { return SourceSsboeDefaultValue; } }
      set {
        _hasBits0 |= 2048;
        sourceSsboe_ = value;
      }
    }
    /// <summary>Gets whether the "source_ssboe" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasSourceSsboe {
      get { return (_hasBits0 & 2048) != 0; }
    }
    /// <summary>Clears the value of the "source_ssboe" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearSourceSsboe() {
      _hasBits0 &= ~2048;
    }

    /// <summary>Field number for the "source_usecs" field.</summary>
    public const int SourceUsecsFieldNumber = 150401;
    private static readonly int SourceUsecsDefaultValue = 0;
    private int sourceUsecs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SourceUsecs {
      get { if ((_hasBits0 & 4096) != 0) { return sourceUsecs_; } else { return SourceUsecsDefaultValue; } }
      set {
        _hasBits0 |= 4096;
        sourceUsecs_ = value;
      }
    }
    /// <summary>Gets whether the "source_usecs" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasSourceUsecs {
      get { return (_hasBits0 & 4096) != 0; }
    }
    /// <summary>Clears the value of the "source_usecs" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearSourceUsecs() {
      _hasBits0 &= ~4096;
    }

    /// <summary>Field number for the "source_nsecs" field.</summary>
    public const int SourceNsecsFieldNumber = 150404;
    private static readonly int SourceNsecsDefaultValue = 0;
    private int sourceNsecs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SourceNsecs {
      get { if ((_hasBits0 & 8192) != 0) { return sourceNsecs_; } else { return SourceNsecsDefaultValue; } }
      set {
        _hasBits0 |= 8192;
        sourceNsecs_ = value;
      }
    }
    /// <summary>Gets whether the "source_nsecs" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasSourceNsecs {
      get { return (_hasBits0 & 8192) != 0; }
    }
    /// <summary>Clears the value of the "source_nsecs" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearSourceNsecs() {
      _hasBits0 &= ~8192;
    }

    /// <summary>Field number for the "jop_ssboe" field.</summary>
    public const int JopSsboeFieldNumber = 150600;
    private static readonly int JopSsboeDefaultValue = 0;
    private int jopSsboe_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int JopSsboe {
      // JopSsboe and JopNsecs use bits 16384 and 32768 and behave like the other timestamp
      // integers.
      get { if ((_hasBits0 & 16384) != 0) { return jopSsboe_; } else { return JopSsboeDefaultValue; } }
      set {
        _hasBits0 |= 16384;
        jopSsboe_ = value;
      }
    }
    /// <summary>Gets whether the "jop_ssboe" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasJopSsboe {
      get { return (_hasBits0 & 16384) != 0; }
    }
    /// <summary>Clears the value of the "jop_ssboe" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearJopSsboe() {
      _hasBits0 &= ~16384;
    }

    /// <summary>Field number for the "jop_nsecs" field.</summary>
    public const int JopNsecsFieldNumber = 150604;
    private static readonly int JopNsecsDefaultValue = 0;
    private int jopNsecs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int JopNsecs {
      get { if ((_hasBits0 & 32768) != 0) { return jopNsecs_; } else { return JopNsecsDefaultValue; } }
      set {
        _hasBits0 |= 32768;
        jopNsecs_ = value;
      }
    }
    /// <summary>Gets whether the "jop_nsecs" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasJopNsecs {
      get { return (_hasBits0 & 32768) != 0; }
    }
    /// <summary>Clears the value of the "jop_nsecs" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearJopNsecs() {
      _hasBits0 &= ~32768;
    }

    /// <summary>
    /// Falls through to the typed overload; `as` yields null for any other type, and that overload
    /// reports null as unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LastTrade);
    }

    /// <summary>
    /// Compares field by field through the getters, so an unset field equals one explicitly set to
    /// its default. For example, a message with TradeSize unset equals one where TradeSize = 0 was
    /// assigned.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LastTrade other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The order of these checks only affects how soon a mismatch returns false; every field must
      // match for the result to be true.
      if (TemplateId != other.TemplateId) return false;
      // String == compares contents; an unset string and an empty one both read as "" and so
      // compare equal.
      if (Symbol != other.Symbol) return false;
      if (Exchange != other.Exchange) return false;
      if (PresenceBits != other.PresenceBits) return false;
      if (ClearBits != other.ClearBits) return false;
      if (IsSnapshot != other.IsSnapshot) return false;
      // Bitwise comparison: two NaN values with the same bits are equal, while 0.0 and -0.0 are
      // not, unlike the == operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TradePrice, other.TradePrice)) return false;
      if (TradeSize != other.TradeSize) return false;
      if (TradeSize64 != other.TradeSize64) return false;
      if (Aggressor != other.Aggressor) return false;
      if (ExchangeOrderId != other.ExchangeOrderId) return false;
      if (AggressorExchangeOrderId != other.AggressorExchangeOrderId) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(NetChange, other.NetChange)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PercentChange, other.PercentChange)) return false;
      if (Volume != other.Volume) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Vwap, other.Vwap)) return false;
      if (TradeTime != other.TradeTime) return false;
      if (Ssboe != other.Ssboe) return false;
      if (Usecs != other.Usecs) return false;
      if (SourceSsboe != other.SourceSsboe) return false;
      if (SourceUsecs != other.SourceUsecs) return false;
      if (SourceNsecs != other.SourceNsecs) return false;
      if (JopSsboe != other.JopSsboe) return false;
      if (JopNsecs != other.JopNsecs) return false;
      // Unknown fields are compared last through object.Equals, which treats two null sets as
      // equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each present field, then the unknown-field set. Because
    /// XOR is order-independent, the order of these lines does not affect the result.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (HasTemplateId) hash ^= TemplateId.GetHashCode();
      if (HasSymbol) hash ^= Symbol.GetHashCode();
      if (HasExchange) hash ^= Exchange.GetHashCode();
      if (HasPresenceBits) hash ^= PresenceBits.GetHashCode();
      if (HasClearBits) hash ^= ClearBits.GetHashCode();
      if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
      // Uses the same bitwise double comparer as Equals, so doubles are hashed by their bit
      // pattern.
      if (HasTradePrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TradePrice);
      if (HasTradeSize) hash ^= TradeSize.GetHashCode();
      if (HasTradeSize64) hash ^= TradeSize64.GetHashCode();
      if (HasAggressor) hash ^= Aggressor.GetHashCode();
      if (HasExchangeOrderId) hash ^= ExchangeOrderId.GetHashCode();
      if (HasAggressorExchangeOrderId) hash ^= AggressorExchangeOrderId.GetHashCode();
      if (HasNetChange) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(NetChange);
      if (HasPercentChange) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PercentChange);
      if (HasVolume) hash ^= Volume.GetHashCode();
      if (HasVwap) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Vwap);
      if (HasTradeTime) hash ^= TradeTime.GetHashCode();
      if (HasSsboe) hash ^= Ssboe.GetHashCode();
      if (HasUsecs) hash ^= Usecs.GetHashCode();
      if (HasSourceSsboe) hash ^= SourceSsboe.GetHashCode();
      if (HasSourceUsecs) hash ^= SourceUsecs.GetHashCode();
      if (HasSourceNsecs) hash ^= SourceNsecs.GetHashCode();
      if (HasJopSsboe) hash ^= JopSsboe.GetHashCode();
      if (HasJopNsecs) hash ^= JopNsecs.GetHashCode();
      // The unknown-field set adds to the hash only when at least one unknown field was kept.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Renders the message as JSON through JsonFormatter.ToDiagnosticString; the class's
    /// DebuggerDisplay attribute shows this same text.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Public entry point for serialization; WriteRawMessage routes back into InternalWriteTo
    /// below.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    /// <summary>
    /// Writes each present field as a fixed three-byte tag followed by its value, in ascending
    /// field-number order. Absent fields produce no bytes, and unknown fields come last.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasTradePrice) {
        // Tag bytes are the varint of (field number << 3) | wire type. Here 100006 * 8 + 1 =
        // 800049, which splits into the 7-bit groups 49, 106, 48 and, with the continuation bit
        // set on the first two, becomes 177, 234, 48. The same 800049 is the case label in
        // InternalMergeFrom.
        output.WriteRawTag(177, 234, 48);
        output.WriteDouble(TradePrice);
      }
      if (HasNetChange) {
        output.WriteRawTag(217, 234, 48);
        output.WriteDouble(NetChange);
      }
      if (HasVolume) {
        // Wire type 0 marks a varint: 100032 * 8 + 0 = 800256, matching case 800256 in
        // InternalMergeFrom.
        output.WriteRawTag(128, 236, 48);
        output.WriteUInt64(Volume);
      }
      if (HasPercentChange) {
        output.WriteRawTag(193, 237, 48);
        output.WriteDouble(PercentChange);
      }
      if (HasTradeSize) {
        output.WriteRawTag(144, 245, 48);
        output.WriteInt32(TradeSize);
      }
      if (HasTradeTime) {
        // Wire type 2 is length-delimited: 100379 * 8 + 2 = 803034. WriteString puts the UTF-8
        // byte length before the bytes.
        output.WriteRawTag(218, 129, 49);
        output.WriteString(TradeTime);
      }
      if (HasVwap) {
        output.WriteRawTag(153, 192, 49);
        output.WriteDouble(Vwap);
      }
      if (HasSymbol) {
        output.WriteRawTag(162, 225, 53);
        output.WriteString(Symbol);
      }
      if (HasExchange) {
        output.WriteRawTag(170, 225, 53);
        output.WriteString(Exchange);
      }
      if (HasIsSnapshot) {
        output.WriteRawTag(200, 226, 53);
        output.WriteBool(IsSnapshot);
      }
      if (HasAggressor) {
        output.WriteRawTag(152, 216, 54);
        // The enum is written as its int value, so a number outside TransactionType that was read
        // in earlier is written back unchanged.
        output.WriteEnum((int) Aggressor);
      }
      if (HasPresenceBits) {
        output.WriteRawTag(144, 233, 72);
        output.WriteUInt32(PresenceBits);
      }
      if (HasExchangeOrderId) {
        output.WriteRawTag(178, 239, 72);
        output.WriteString(ExchangeOrderId);
      }
      if (HasSsboe) {
        output.WriteRawTag(160, 165, 73);
        output.WriteInt32(Ssboe);
      }
      if (HasUsecs) {
        output.WriteRawTag(168, 165, 73);
        output.WriteInt32(Usecs);
      }
      if (HasSourceSsboe) {
        output.WriteRawTag(128, 184, 73);
        output.WriteInt32(SourceSsboe);
      }
      if (HasSourceUsecs) {
        output.WriteRawTag(136, 184, 73);
        output.WriteInt32(SourceUsecs);
      }
      if (HasSourceNsecs) {
        output.WriteRawTag(160, 184, 73);
        output.WriteInt32(SourceNsecs);
      }
      if (HasJopSsboe) {
        output.WriteRawTag(192, 196, 73);
        output.WriteInt32(JopSsboe);
      }
      if (HasJopNsecs) {
        output.WriteRawTag(224, 196, 73);
        output.WriteInt32(JopNsecs);
      }
      if (HasTemplateId) {
        // TemplateId is declared first in the class, but its field number 154467 places it after
        // the timestamp fields in this ascending order.
        output.WriteRawTag(152, 182, 75);
        output.WriteInt32(TemplateId);
      }
      if (HasClearBits) {
        output.WriteRawTag(216, 188, 75);
        output.WriteUInt32(ClearBits);
      }
      if (HasAggressorExchangeOrderId) {
        output.WriteRawTag(138, 193, 75);
        output.WriteString(AggressorExchangeOrderId);
      }
      if (HasTradeSize64) {
        // Highest field number, so written last before the unknown fields: 159008 * 8 = 1272064,
        // matching case 1272064.
        output.WriteRawTag(128, 210, 77);
        output.WriteUInt64(TradeSize64);
      }
      // Unknown fields are appended after all known ones, so whatever the parser kept is written
      // out again.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Must agree byte for byte with InternalWriteTo, because the library sizes output buffers from
    /// this count. Any field added to one method needs the same presence check and encoding in the
    /// other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HasTemplateId) {
        // The constant 3 is the tag length. Every field number here lies between 100006 and
        // 159008, so each tag (number * 8 + type) falls between 2^14 and 2^21 and needs exactly
        // three varint bytes.
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(TemplateId);
      }
      if (HasSymbol) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix; a 4-character ASCII
        // string gives 5, so 8 bytes in total with the tag.
        size += 3 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (HasExchange) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(Exchange);
      }
      if (HasPresenceBits) {
        size += 3 + pb::CodedOutputStream.ComputeUInt32Size(PresenceBits);
      }
      if (HasClearBits) {
        size += 3 + pb::CodedOutputStream.ComputeUInt32Size(ClearBits);
      }
      if (HasIsSnapshot) {
        // A bool always encodes as a single byte.
        size += 3 + 1;
      }
      if (HasTradePrice) {
        // Doubles are fixed 64-bit values on the wire, so they take 8 bytes whatever the value.
        size += 3 + 8;
      }
      if (HasTradeSize) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(TradeSize);
      }
      if (HasTradeSize64) {
        size += 3 + pb::CodedOutputStream.ComputeUInt64Size(TradeSize64);
      }
      if (HasAggressor) {
        // ComputeEnumSize sizes the int as a varint: Buy or Sell take one byte, while a negative
        // value would take ten.
        size += 3 + pb::CodedOutputStream.ComputeEnumSize((int) Aggressor);
      }
      if (HasExchangeOrderId) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(ExchangeOrderId);
      }
      if (HasAggressorExchangeOrderId) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(AggressorExchangeOrderId);
      }
      if (HasNetChange) {
        size += 3 + 8;
      }
      if (HasPercentChange) {
        size += 3 + 8;
      }
      if (HasVolume) {
        size += 3 + pb::CodedOutputStream.ComputeUInt64Size(Volume);
      }
      if (HasVwap) {
        size += 3 + 8;
      }
      if (HasTradeTime) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(TradeTime);
      }
      if (HasSsboe) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(Ssboe);
      }
      if (HasUsecs) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(Usecs);
      }
      if (HasSourceSsboe) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(SourceSsboe);
      }
      if (HasSourceUsecs) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(SourceUsecs);
      }
      if (HasSourceNsecs) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(SourceNsecs);
      }
      if (HasJopSsboe) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(JopSsboe);
      }
      if (HasJopNsecs) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(JopNsecs);
      }
      // Unknown fields count only when the set exists, mirroring the null check at the end of
      // InternalWriteTo.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overlays other onto this message. Each field present in other replaces this message's value,
    /// fields absent in other are left alone, and a merge never clears a field. Example: this has
    /// TradePrice 10 and Volume 5, other has only TradePrice 11, and the result has TradePrice 11
    /// and Volume 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LastTrade other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      if (other.HasTemplateId) {
        TemplateId = other.TemplateId;
      }
      if (other.HasSymbol) {
        // Assigning through the setters sets the presence bit, or makes the string non-null, so
        // merged fields count as present here.
        Symbol = other.Symbol;
      }
      if (other.HasExchange) {
        Exchange = other.Exchange;
      }
      if (other.HasPresenceBits) {
        PresenceBits = other.PresenceBits;
      }
      if (other.HasClearBits) {
        ClearBits = other.ClearBits;
      }
      if (other.HasIsSnapshot) {
        IsSnapshot = other.IsSnapshot;
      }
      if (other.HasTradePrice) {
        TradePrice = other.TradePrice;
      }
      if (other.HasTradeSize) {
        TradeSize = other.TradeSize;
      }
      if (other.HasTradeSize64) {
        TradeSize64 = other.TradeSize64;
      }
      if (other.HasAggressor) {
        Aggressor = other.Aggressor;
      }
      if (other.HasExchangeOrderId) {
        ExchangeOrderId = other.ExchangeOrderId;
      }
      if (other.HasAggressorExchangeOrderId) {
        AggressorExchangeOrderId = other.AggressorExchangeOrderId;
      }
      if (other.HasNetChange) {
        NetChange = other.NetChange;
      }
      if (other.HasPercentChange) {
        PercentChange = other.PercentChange;
      }
      if (other.HasVolume) {
        Volume = other.Volume;
      }
      if (other.HasVwap) {
        Vwap = other.Vwap;
      }
      if (other.HasTradeTime) {
        TradeTime = other.TradeTime;
      }
      if (other.HasSsboe) {
        Ssboe = other.Ssboe;
      }
      if (other.HasUsecs) {
        Usecs = other.Usecs;
      }
      if (other.HasSourceSsboe) {
        SourceSsboe = other.SourceSsboe;
      }
      if (other.HasSourceUsecs) {
        SourceUsecs = other.SourceUsecs;
      }
      if (other.HasSourceNsecs) {
        SourceNsecs = other.SourceNsecs;
      }
      if (other.HasJopSsboe) {
        JopSsboe = other.JopSsboe;
      }
      if (other.HasJopNsecs) {
        JopNsecs = other.JopNsecs;
      }
      // Unknown fields from other are combined with this message's own set rather than replacing
      // it.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Parses from a stream into this existing message. ReadRawMessage drives InternalMergeFrom, so
    /// values already set survive unless the input carries the same field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input, and dispatches each one on its full
    /// tag value, field number and wire type together.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group. Returning here hands control back to the enclosing
        // reader instead of treating the marker as a field.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        // The case labels include the wire type, so a known field number that arrives with a
        // different wire type falls to default and is kept as an unknown field instead of being
        // misread.
        switch(tag) {
          default:
            // Unrecognised tags are stored rather than dropped, so InternalWriteTo emits them
            // again on output.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // 800049 = 100006 * 8 + 1: trade_price with wire type 1, a fixed 64-bit double. If a
          // field appears twice, the later value wins, because the setter simply overwrites.
          case 800049: {
            TradePrice = input.ReadDouble();
            break;
          }
          case 800089: {
            NetChange = input.ReadDouble();
            break;
          }
          case 800256: {
            Volume = input.ReadUInt64();
            break;
          }
          case 800449: {
            PercentChange = input.ReadDouble();
            break;
          }
          case 801424: {
            TradeSize = input.ReadInt32();
            break;
          }
          case 803034: {
            TradeTime = input.ReadString();
            break;
          }
          case 811033: {
            Vwap = input.ReadDouble();
            break;
          }
          case 880802: {
            Symbol = input.ReadString();
            break;
          }
          case 880810: {
            Exchange = input.ReadString();
            break;
          }
          case 880968: {
            IsSnapshot = input.ReadBool();
            break;
          }
          case 896024: {
            // The int read is cast without a range check, so values other than 1 and 2 are stored
            // in Aggressor as they are.
            Aggressor = (global::Renlarex.LastTrade.Types.TransactionType) input.ReadEnum();
            break;
          }
          // 1193104 = 149138 * 8: presence_bits read as a varint.
          case 1193104: {
            PresenceBits = input.ReadUInt32();
            break;
          }
          case 1193906: {
            ExchangeOrderId = input.ReadString();
            break;
          }
          // 1200800 = 150100 * 8 for ssboe and 1200808 = 150101 * 8 for usecs; consecutive field
          // numbers give tags 8 apart.
          case 1200800: {
            Ssboe = input.ReadInt32();
            break;
          }
          case 1200808: {
            Usecs = input.ReadInt32();
            break;
          }
          case 1203200: {
            SourceSsboe = input.ReadInt32();
            break;
          }
          case 1203208: {
            SourceUsecs = input.ReadInt32();
            break;
          }
          case 1203232: {
            SourceNsecs = input.ReadInt32();
            break;
          }
          case 1204800: {
            JopSsboe = input.ReadInt32();
            break;
          }
          case 1204832: {
            JopNsecs = input.ReadInt32();
            break;
          }
          // 1235736 = 154467 * 8 for template_id; reading it sets bit 65536 whatever the value.
          case 1235736: {
            TemplateId = input.ReadInt32();
            break;
          }
          case 1236568: {
            ClearBits = input.ReadUInt32();
            break;
          }
          case 1237130: {
            AggressorExchangeOrderId = input.ReadString();
            break;
          }
          // Reading sets bit 262144 even when the decoded value is 0, so HasTradeSize64 reflects
          // what was on the wire.
          case 1272064: {
            TradeSize64 = input.ReadUInt64();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the LastTrade message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// The members are distinct powers of two from 1 to 16, so they can be OR-ed into one mask;
      /// for example, NetChange | Volume = 10. Nothing in this class converts between this enum and
      /// the uint PresenceBits property.
      /// </summary>
      public enum PresenceBits {
        [pbr::OriginalName("LAST_TRADE")] LastTrade = 1,
        [pbr::OriginalName("NET_CHANGE")] NetChange = 2,
        [pbr::OriginalName("PERCENT_CHANGE")] PercentChange = 4,
        [pbr::OriginalName("VOLUME")] Volume = 8,
        [pbr::OriginalName("VWAP")] Vwap = 16,
      }

      /// <summary>
      /// Has no member with value 0, which is why the Aggressor getter falls back to Buy when the
      /// field is unset.
      /// </summary>
      public enum TransactionType {
        /// <summary>
        /// Trade occurred at ask price, on an offer.
        /// </summary>
        [pbr::OriginalName("BUY")] Buy = 1,
        /// <summary>
        /// Trade occurred at bid price, on a bid.
        /// </summary>
        [pbr::OriginalName("SELL")] Sell = 2,
      }

    }
    #endregion

  }

  #endregion Designer generated code
}

#pragma warning restore 1591, 0612, 3021, 8981
