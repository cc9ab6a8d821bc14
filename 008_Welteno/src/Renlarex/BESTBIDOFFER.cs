#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Renlarex {

  #region Messages
  /// <summary>
  /// One best bid and offer update. Every field has explicit presence, so a field being absent
  /// differs from a field carrying a zero value.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class BestBidOffer : pb::IMessage<BestBidOffer>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A shared parser that creates a new empty instance for each message it parses.
    /// </summary>
    private static readonly pb::MessageParser<BestBidOffer> _parser = new pb::MessageParser<BestBidOffer>(() => new BestBidOffer());
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Presence bits for the non-string fields. Each field owns one bit: BidPrice 1, AskPrice 2,
    /// BidSize 4, AskSize 8, IsSnapshot 16, PresenceBits 32, Ssboe 64, Usecs 128, BidOrders 256,
    /// AskOrders 512, TemplateId 1024, ClearBits 2048, BidImplicitSize 4096, AskImplicitSize 8192,
    /// LeanPrice 16384, BidSize64 32768, BidImplicitSize64 65536, AskSize64 131072,
    /// AskImplicitSize64 262144. A new field must take an unused bit and use it in its getter,
    /// setter, Has and Clear members alike.
    /// </summary>
    private int _hasBits0;

    public static pb::MessageParser<BestBidOffer> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // This type is the first message declared in its descriptor file, so it sits at index 0.
      get { return global::Renlarex.BestBidOfferReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public BestBidOffer() {
    }

    public BestBidOffer(BestBidOffer other) : this() {
      // The presence bits are copied together with the raw values, so a cleared field stays
      // cleared in the copy. Strings are immutable and can be shared.
      _hasBits0 = other._hasBits0;
      templateId_ = other.templateId_;
      symbol_ = other.symbol_;
      exchange_ = other.exchange_;
      presenceBits_ = other.presenceBits_;
      clearBits_ = other.clearBits_;
      isSnapshot_ = other.isSnapshot_;
      bidPrice_ = other.bidPrice_;
      bidSize_ = other.bidSize_;
      bidSize64_ = other.bidSize64_;
      bidOrders_ = other.bidOrders_;
      bidImplicitSize_ = other.bidImplicitSize_;
      bidImplicitSize64_ = other.bidImplicitSize64_;
      bidTime_ = other.bidTime_;
      askPrice_ = other.askPrice_;
      askSize_ = other.askSize_;
      askSize64_ = other.askSize64_;
      askOrders_ = other.askOrders_;
      askImplicitSize_ = other.askImplicitSize_;
      askImplicitSize64_ = other.askImplicitSize64_;
      askTime_ = other.askTime_;
      leanPrice_ = other.leanPrice_;
      ssboe_ = other.ssboe_;
      usecs_ = other.usecs_;
      // Unknown fields get their own copy, so the clone and the source do not share that set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// A copy made through the copy constructor. Later changes to either instance do not affect the
    /// other.
    /// </summary>
    public BestBidOffer Clone() {
      return new BestBidOffer(this);
    }

    /// <summary>
    /// Field number for the "template_id" field.
    /// </summary>
    public const int TemplateIdFieldNumber = 154467;
    private readonly static int TemplateIdDefaultValue = 0;

    private int templateId_;
    /// <summary>
    /// Gets or sets the templateId field value.
    /// </summary>
    public int TemplateId {
      // An unset field reads as its default even if an older value is still stored in the backing
      // field.
      get { if ((_hasBits0 & 1024) != 0) { return templateId_; } else { return TemplateIdDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        templateId_ = value;
      }
    }
    /// <summary>Gets whether the "template_id" field is set</summary>
    public bool HasTemplateId {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "template_id" field</summary>
    public void ClearTemplateId() {
      // Only the presence bit is dropped. The stored value stays but is no longer returned or
      // written.
      _hasBits0 &= ~1024;
    }

    /// <summary>
    /// Field number for the "symbol" field.
    /// </summary>
    public const int SymbolFieldNumber = 110100;
    private readonly static string SymbolDefaultValue = "";

    private string symbol_;
    /// <summary>
    /// Gets or sets the symbol field value.
    /// </summary>
    public string Symbol {
      // For string fields, presence is tracked by null rather than by a bit. An unset string reads
      // as "" and is distinct from a string explicitly set to "".
      get { return symbol_ ?? SymbolDefaultValue; }
      set {
        // Null is rejected here. To mark the field absent, call ClearSymbol instead.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "symbol" field is set</summary>
    public bool HasSymbol {
      get { return symbol_ != null; }
    }
    /// <summary>Clears the value of the "symbol" field</summary>
    public void ClearSymbol() {
      // Setting the field to null is what makes HasSymbol false and omits the field from the
      // output.
      symbol_ = null;
    }

    /// <summary>
    /// Field number for the "exchange" field.
    /// </summary>
    public const int ExchangeFieldNumber = 110101;
    private readonly static string ExchangeDefaultValue = "";

    private string exchange_;
    /// <summary>
    /// Gets or sets the exchange field value.
    /// </summary>
    public string Exchange {
      get { return exchange_ ?? ExchangeDefaultValue; }
      set {
        exchange_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "exchange" field is set</summary>
    public bool HasExchange {
      get { return exchange_ != null; }
    }
    /// <summary>Clears the value of the "exchange" field</summary>
    public void ClearExchange() {
      exchange_ = null;
    }

    /// <summary>
    /// Field number for the "presence_bits" field.
    /// </summary>
    public const int PresenceBitsFieldNumber = 149138;
    private readonly static uint PresenceBitsDefaultValue = 0;

    private uint presenceBits_;
    /// <summary>
    /// Gets or sets the presenceBits field value.
    /// </summary>
    public uint PresenceBits {
      // This is the uint field, not the nested Types.PresenceBits enum. The enum only names the
      // bit values that may appear in it.
      get { if ((_hasBits0 & 32) != 0) { return presenceBits_; } else { return PresenceBitsDefaultValue; } }
      set {
        _hasBits0 |= 32;
        presenceBits_ = value;
      }
    }
    /// <summary>Gets whether the "presence_bits" field is set</summary>
    public bool HasPresenceBits {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "presence_bits" field</summary>
    public void ClearPresenceBits() {
      _hasBits0 &= ~32;
    }

    /// <summary>
    /// Field number for the "clear_bits" field.
    /// </summary>
    public const int ClearBitsFieldNumber = 154571;
    private readonly static uint ClearBitsDefaultValue = 0;

    private uint clearBits_;
    /// <summary>
    /// Gets or sets the clearBits field value.
    /// </summary>
    public uint ClearBits {
      // The same bit values as Types.PresenceBits apply here, marking which parts of the quote are
      // cleared.
      get { if ((_hasBits0 & 2048) != 0) { return clearBits_; } else { return ClearBitsDefaultValue; } }
      set {
        _hasBits0 |= 2048;
        clearBits_ = value;
      }
    }
    /// <summary>Gets whether the "clear_bits" field is set</summary>
    public bool HasClearBits {
      get { return (_hasBits0 & 2048) != 0; }
    }
    /// <summary>Clears the value of the "clear_bits" field</summary>
    public void ClearClearBits() {
      _hasBits0 &= ~2048;
    }

    /// <summary>
    /// Field number for the "is_snapshot" field.
    /// </summary>
    public const int IsSnapshotFieldNumber = 110121;
    private readonly static bool IsSnapshotDefaultValue = false;

    private bool isSnapshot_;
    /// <summary>
    /// Gets or sets the isSnapshot field value.
    /// </summary>
    public bool IsSnapshot {
      get { if ((_hasBits0 & 16) != 0) { return isSnapshot_; } else { return IsSnapshotDefaultValue; } }
      set {
        _hasBits0 |= 16;
        isSnapshot_ = value;
      }
    }
    /// <summary>Gets whether the "is_snapshot" field is set</summary>
    public bool HasIsSnapshot {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "is_snapshot" field</summary>
    public void ClearIsSnapshot() {
      _hasBits0 &= ~16;
    }

    /// <summary>
    /// Field number for the "bid_price" field.
    /// </summary>
    public const int BidPriceFieldNumber = 100022;
    private readonly static double BidPriceDefaultValue = 0D;

    private double bidPrice_;
    /// <summary>
    /// Gets or sets the bidPrice field value.
    /// </summary>
    public double BidPrice {
      get { if ((_hasBits0 & 1) != 0) { return bidPrice_; } else { return BidPriceDefaultValue; } }
      set {
        _hasBits0 |= 1;
        bidPrice_ = value;
      }
    }
    /// <summary>Gets whether the "bid_price" field is set</summary>
    public bool HasBidPrice {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "bid_price" field</summary>
    public void ClearBidPrice() {
      _hasBits0 &= ~1;
    }

    /// <summary>
    /// Field number for the "bid_size" field.
    /// </summary>
    public const int BidSizeFieldNumber = 100030;
    private readonly static int BidSizeDefaultValue = 0;

    private int bidSize_;
    /// <summary>
    /// Gets or sets the bidSize field value.
    /// </summary>
    public int BidSize {
      get { if ((_hasBits0 & 4) != 0) { return bidSize_; } else { return BidSizeDefaultValue; } }
      set {
        _hasBits0 |= 4;
        bidSize_ = value;
      }
    }
    /// <summary>Gets whether the "bid_size" field is set</summary>
    public bool HasBidSize {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "bid_size" field</summary>
    public void ClearBidSize() {
      _hasBits0 &= ~4;
    }

    /// <summary>
    /// Field number for the "bid_size_64" field.
    /// </summary>
    public const int BidSize64FieldNumber = 159000;
    private readonly static ulong BidSize64DefaultValue = 0UL;

    private ulong bidSize64_;
    /// <summary>
    /// Gets or sets the bidSize64 field value.
    /// </summary>
    public ulong BidSize64 {
      get { if ((_hasBits0 & 32768) != 0) { return bidSize64_; } else { return BidSize64DefaultValue; } }
      set {
        _hasBits0 |= 32768;
        bidSize64_ = value;
      }
    }
    /// <summary>Gets whether the "bid_size_64" field is set</summary>
    public bool HasBidSize64 {
      get { return (_hasBits0 & 32768) != 0; }
    }
    /// <summary>Clears the value of the "bid_size_64" field</summary>
    public void ClearBidSize64() {
      _hasBits0 &= ~32768;
    }

    /// <summary>
    /// Field number for the "bid_orders" field.
    /// </summary>
    public const int BidOrdersFieldNumber = 154403;
    private readonly static int BidOrdersDefaultValue = 0;

    private int bidOrders_;
    /// <summary>
    /// Gets or sets the bidOrders field value.
    /// </summary>
    public int BidOrders {
      get { if ((_hasBits0 & 256) != 0) { return bidOrders_; } else { return BidOrdersDefaultValue; } }
      set {
        _hasBits0 |= 256;
        bidOrders_ = value;
      }
    }
    /// <summary>Gets whether the "bid_orders" field is set</summary>
    public bool HasBidOrders {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "bid_orders" field</summary>
    public void ClearBidOrders() {
      _hasBits0 &= ~256;
    }

    /// <summary>
    /// Field number for the "bid_implicit_size" field.
    /// </summary>
    public const int BidImplicitSizeFieldNumber = 154867;
    private readonly static int BidImplicitSizeDefaultValue = 0;

    private int bidImplicitSize_;
    /// <summary>
    /// Gets or sets the bidImplicitSize field value.
    /// </summary>
    public int BidImplicitSize {
      get { if ((_hasBits0 & 4096) != 0) { return bidImplicitSize_; } else { return BidImplicitSizeDefaultValue; } }
      set {
        _hasBits0 |= 4096;
        bidImplicitSize_ = value;
      }
    }
    /// <summary>Gets whether the "bid_implicit_size" field is set</summary>
    public bool HasBidImplicitSize {
      get { return (_hasBits0 & 4096) != 0; }
    }
    /// <summary>Clears the value of the "bid_implicit_size" field</summary>
    public void ClearBidImplicitSize() {
      _hasBits0 &= ~4096;
    }

    /// <summary>
    /// Field number for the "bid_implicit_size_64" field.
    /// </summary>
    public const int BidImplicitSize64FieldNumber = 159001;
    private readonly static ulong BidImplicitSize64DefaultValue = 0UL;

    private ulong bidImplicitSize64_;
    /// <summary>
    /// Gets or sets the bidImplicitSize64 field value.
    /// </summary>
    public ulong BidImplicitSize64 {
      get { if ((_hasBits0 & 65536) != 0) { return bidImplicitSize64_; } else { return BidImplicitSize64DefaultValue; } }
      set {
        _hasBits0 |= 65536;
        bidImplicitSize64_ = value;
      }
    }
    /// <summary>Gets whether the "bid_implicit_size_64" field is set</summary>
    public bool HasBidImplicitSize64 {
      get { return (_hasBits0 & 65536) != 0; }
    }
    /// <summary>Clears the value of the "bid_implicit_size_64" field</summary>
    public void ClearBidImplicitSize64() {
      _hasBits0 &= ~65536;
    }

    /// <summary>
    /// Field number for the "bid_time" field.
    /// </summary>
    public const int BidTimeFieldNumber = 100266;
    private readonly static string BidTimeDefaultValue = "";

    private string bidTime_;
    /// <summary>
    /// Gets or sets the bidTime field value.
    /// </summary>
    public string BidTime {
      get { return bidTime_ ?? BidTimeDefaultValue; }
      set {
        bidTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "bid_time" field is set</summary>
    public bool HasBidTime {
      get { return bidTime_ != null; }
    }
    /// <summary>Clears the value of the "bid_time" field</summary>
    public void ClearBidTime() {
      bidTime_ = null;
    }

    /// <summary>
    /// Field number for the "ask_price" field.
    /// </summary>
    public const int AskPriceFieldNumber = 100025;
    private readonly static double AskPriceDefaultValue = 0D;

    private double askPrice_;
    /// <summary>
    /// Gets or sets the askPrice field value.
    /// </summary>
    public double AskPrice {
      get { if ((_hasBits0 & 2) != 0) { return askPrice_; } else { return AskPriceDefaultValue; } }
      set {
        _hasBits0 |= 2;
        askPrice_ = value;
      }
    }
    /// <summary>Gets whether the "ask_price" field is set</summary>
    public bool HasAskPrice {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "ask_price" field</summary>
    public void ClearAskPrice() {
      _hasBits0 &= ~2;
    }

    /// <summary>
    /// Field number for the "ask_size" field.
    /// </summary>
    public const int AskSizeFieldNumber = 100031;
    private readonly static int AskSizeDefaultValue = 0;

    private int askSize_;
    /// <summary>
    /// Gets or sets the askSize field value.
    /// </summary>
    public int AskSize {
      get { if ((_hasBits0 & 8) != 0) { return askSize_; } else { return AskSizeDefaultValue; } }
      set {
        _hasBits0 |= 8;
        askSize_ = value;
      }
    }
    /// <summary>Gets whether the "ask_size" field is set</summary>
    public bool HasAskSize {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "ask_size" field</summary>
    public void ClearAskSize() {
      _hasBits0 &= ~8;
    }

    /// <summary>
    /// Field number for the "ask_size_64" field.
    /// </summary>
    public const int AskSize64FieldNumber = 159002;
    private readonly static ulong AskSize64DefaultValue = 0UL;

    private ulong askSize64_;
    /// <summary>
    /// Gets or sets the askSize64 field value.
    /// </summary>
    public ulong AskSize64 {
      get { if ((_hasBits0 & 131072) != 0) { return askSize64_; } else { return AskSize64DefaultValue; } }
      set {
        _hasBits0 |= 131072;
        askSize64_ = value;
      }
    }
    /// <summary>Gets whether the "ask_size_64" field is set</summary>
    public bool HasAskSize64 {
      get { return (_hasBits0 & 131072) != 0; }
    }
    /// <summary>Clears the value of the "ask_size_64" field</summary>
    public void ClearAskSize64() {
      _hasBits0 &= ~131072;
    }

    /// <summary>
    /// Field number for the "ask_orders" field.
    /// </summary>
    public const int AskOrdersFieldNumber = 154404;
    private readonly static int AskOrdersDefaultValue = 0;

    private int askOrders_;
    /// <summary>
    /// Gets or sets the askOrders field value.
    /// </summary>
    public int AskOrders {
      get { if ((_hasBits0 & 512) != 0) { return askOrders_; } else { return AskOrdersDefaultValue; } }
      set {
        _hasBits0 |= 512;
        askOrders_ = value;
      }
    }
    /// <summary>Gets whether the "ask_orders" field is set</summary>
    public bool HasAskOrders {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "ask_orders" field</summary>
    public void ClearAskOrders() {
      _hasBits0 &= ~512;
    }

    /// <summary>
    /// Field number for the "ask_implicit_size" field.
    /// </summary>
    public const int AskImplicitSizeFieldNumber = 154868;
    private readonly static int AskImplicitSizeDefaultValue = 0;

    private int askImplicitSize_;
    /// <summary>
    /// Gets or sets the askImplicitSize field value.
    /// </summary>
    public int AskImplicitSize {
      get { if ((_hasBits0 & 8192) != 0) { return askImplicitSize_; } else { return AskImplicitSizeDefaultValue; } }
      set {
        _hasBits0 |= 8192;
        askImplicitSize_ = value;
      }
    }
    /// <summary>Gets whether the "ask_implicit_size" field is set</summary>
    public bool HasAskImplicitSize {
      get { return (_hasBits0 & 8192) != 0; }
    }
    /// <summary>Clears the value of the "ask_implicit_size" field</summary>
    public void ClearAskImplicitSize() {
      _hasBits0 &= ~8192;
    }

    /// <summary>
    /// Field number for the "ask_implicit_size_64" field.
    /// </summary>
    public const int AskImplicitSize64FieldNumber = 159003;
    private readonly static ulong AskImplicitSize64DefaultValue = 0UL;

    private ulong askImplicitSize64_;
    /// <summary>
    /// Gets or sets the askImplicitSize64 field value.
    /// </summary>
    public ulong AskImplicitSize64 {
      get { if ((_hasBits0 & 262144) != 0) { return askImplicitSize64_; } else { return AskImplicitSize64DefaultValue; } }
      set {
        _hasBits0 |= 262144;
        askImplicitSize64_ = value;
      }
    }
    /// <summary>Gets whether the "ask_implicit_size_64" field is set</summary>
    public bool HasAskImplicitSize64 {
      get { return (_hasBits0 & 262144) != 0; }
    }
    /// <summary>Clears the value of the "ask_implicit_size_64" field</summary>
    public void ClearAskImplicitSize64() {
      _hasBits0 &= ~262144;
    }

    /// <summary>
    /// Field number for the "ask_time" field.
    /// </summary>
    public const int AskTimeFieldNumber = 100267;
    private readonly static string AskTimeDefaultValue = "";

    private string askTime_;
    /// <summary>
    /// Gets or sets the askTime field value.
    /// </summary>
    public string AskTime {
      get { return askTime_ ?? AskTimeDefaultValue; }
      set {
        askTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "ask_time" field is set</summary>
    public bool HasAskTime {
      get { return askTime_ != null; }
    }
    /// <summary>Clears the value of the "ask_time" field</summary>
    public void ClearAskTime() {
      askTime_ = null;
    }

    /// <summary>
    /// Field number for the "lean_price" field.
    /// </summary>
    public const int LeanPriceFieldNumber = 154909;
    private readonly static double LeanPriceDefaultValue = 0D;

    private double leanPrice_;
    /// <summary>
    /// Gets or sets the leanPrice field value.
    /// </summary>
    public double LeanPrice {
      get { if ((_hasBits0 & 16384) != 0) { return leanPrice_; } else { return LeanPriceDefaultValue; } }
      set {
        _hasBits0 |= 16384;
        leanPrice_ = value;
      }
    }
    /// <summary>Gets whether the "lean_price" field is set</summary>
    public bool HasLeanPrice {
      get { return (_hasBits0 & 16384) != 0; }
    }
    /// <summary>Clears the value of the "lean_price" field</summary>
    public void ClearLeanPrice() {
      _hasBits0 &= ~16384;
    }

    /// <summary>
    /// Field number for the "ssboe" field.
    /// </summary>
    public const int SsboeFieldNumber = 150100;
    private readonly static int SsboeDefaultValue = 0;

    private int ssboe_;
    /// <summary>
    /// Gets or sets the ssboe field value.
    /// </summary>
    public int Ssboe {
      // The value is read as a plain int, paired with Usecs.
      get { if ((_hasBits0 & 64) != 0) { return ssboe_; } else { return SsboeDefaultValue; } }
      set {
        _hasBits0 |= 64;
        ssboe_ = value;
      }
    }
    /// <summary>Gets whether the "ssboe" field is set</summary>
    public bool HasSsboe {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "ssboe" field</summary>
    public void ClearSsboe() {
      _hasBits0 &= ~64;
    }

    /// <summary>
    /// Field number for the "usecs" field.
    /// </summary>
    public const int UsecsFieldNumber = 150101;
    private readonly static int UsecsDefaultValue = 0;

    private int usecs_;
    /// <summary>
    /// Gets or sets the usecs field value.
    /// </summary>
    public int Usecs {
      get { if ((_hasBits0 & 128) != 0) { return usecs_; } else { return UsecsDefaultValue; } }
      set {
        _hasBits0 |= 128;
        usecs_ = value;
      }
    }
    /// <summary>Gets whether the "usecs" field is set</summary>
    public bool HasUsecs {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "usecs" field</summary>
    public void ClearUsecs() {
      _hasBits0 &= ~128;
    }

    public override bool Equals(object other) {
      return Equals(other as BestBidOffer);
    }

    public bool Equals(BestBidOffer other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparison goes through the getters, so an unset field is compared as its default value.
      if (TemplateId != other.TemplateId) return false;
      if (Symbol != other.Symbol) return false;
      if (Exchange != other.Exchange) return false;
      if (PresenceBits != other.PresenceBits) return false;
      if (ClearBits != other.ClearBits) return false;
      if (IsSnapshot != other.IsSnapshot) return false;
      // Doubles are compared by bit pattern. Two NaNs with the same bits count as equal, while 0.0
      // and -0.0 count as different.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidPrice, other.BidPrice)) return false;
      if (BidSize != other.BidSize) return false;
      if (BidSize64 != other.BidSize64) return false;
      if (BidOrders != other.BidOrders) return false;
      if (BidImplicitSize != other.BidImplicitSize) return false;
      if (BidImplicitSize64 != other.BidImplicitSize64) return false;
      if (BidTime != other.BidTime) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskPrice, other.AskPrice)) return false;
      if (AskSize != other.AskSize) return false;
      if (AskSize64 != other.AskSize64) return false;
      if (AskOrders != other.AskOrders) return false;
      if (AskImplicitSize != other.AskImplicitSize) return false;
      if (AskImplicitSize64 != other.AskImplicitSize64) return false;
      if (AskTime != other.AskTime) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(LeanPrice, other.LeanPrice)) return false;
      if (Ssboe != other.Ssboe) return false;
      if (Usecs != other.Usecs) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Only fields that are set contribute to the hash, and each is XORed into a starting value of
    /// 1.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (HasTemplateId) hash ^= TemplateId.GetHashCode();
      if (HasSymbol) hash ^= Symbol.GetHashCode();
      if (HasExchange) hash ^= Exchange.GetHashCode();
      if (HasPresenceBits) hash ^= PresenceBits.GetHashCode();
      if (HasClearBits) hash ^= ClearBits.GetHashCode();
      if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
      if (HasBidPrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidPrice);
      if (HasBidSize) hash ^= BidSize.GetHashCode();
      if (HasBidSize64) hash ^= BidSize64.GetHashCode();
      if (HasBidOrders) hash ^= BidOrders.GetHashCode();
      if (HasBidImplicitSize) hash ^= BidImplicitSize.GetHashCode();
      if (HasBidImplicitSize64) hash ^= BidImplicitSize64.GetHashCode();
      if (HasBidTime) hash ^= BidTime.GetHashCode();
      if (HasAskPrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskPrice);
      if (HasAskSize) hash ^= AskSize.GetHashCode();
      if (HasAskSize64) hash ^= AskSize64.GetHashCode();
      if (HasAskOrders) hash ^= AskOrders.GetHashCode();
      if (HasAskImplicitSize) hash ^= AskImplicitSize.GetHashCode();
      if (HasAskImplicitSize64) hash ^= AskImplicitSize64.GetHashCode();
      if (HasAskTime) hash ^= AskTime.GetHashCode();
      if (HasLeanPrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(LeanPrice);
      if (HasSsboe) hash ^= Ssboe.GetHashCode();
      if (HasUsecs) hash ^= Usecs.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// The output is diagnostic JSON meant for logging and debugging, not a wire format.
    /// </summary>
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// This delegates to InternalWriteTo through the buffer-based path.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field-number order, not declaration order. The parser
      // accepts any order, but this keeps the output stable for a given set of values.
      if (HasBidPrice) {
        // These bytes are the varint form of the tag (field number << 3 | wire type). For example,
        // bid_price is 100022 << 3 | 1 (64-bit) = 800177. That encodes as 177, 235, 48, because 49
        // + 107·128 + 48·16384 = 800177. Each tag here must match its case value in
        // InternalMergeFrom.
        output.WriteRawTag(177, 235, 48);
        output.WriteDouble(BidPrice);
      }
      if (HasAskPrice) {
        output.WriteRawTag(201, 235, 48);
        output.WriteDouble(AskPrice);
      }
      if (HasBidSize) {
        output.WriteRawTag(240, 235, 48);
        // A negative int32 is sign-extended to 64 bits on the wire and takes 10 bytes.
        output.WriteInt32(BidSize);
      }
      if (HasAskSize) {
        output.WriteRawTag(248, 235, 48);
        output.WriteInt32(AskSize);
      }
      if (HasBidTime) {
        output.WriteRawTag(210, 250, 48);
        output.WriteString(BidTime);
      }
      if (HasAskTime) {
        output.WriteRawTag(218, 250, 48);
        output.WriteString(AskTime);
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
      if (HasPresenceBits) {
        output.WriteRawTag(144, 233, 72);
        // This is written as a plain unsigned varint, so values with high bits set take up to 5
        // bytes.
        output.WriteUInt32(PresenceBits);
      }
      if (HasSsboe) {
        output.WriteRawTag(160, 165, 73);
        output.WriteInt32(Ssboe);
      }
      if (HasUsecs) {
        output.WriteRawTag(168, 165, 73);
        output.WriteInt32(Usecs);
      }
      if (HasBidOrders) {
        output.WriteRawTag(152, 178, 75);
        output.WriteInt32(BidOrders);
      }
      if (HasAskOrders) {
        output.WriteRawTag(160, 178, 75);
        output.WriteInt32(AskOrders);
      }
      if (HasTemplateId) {
        output.WriteRawTag(152, 182, 75);
        output.WriteInt32(TemplateId);
      }
      if (HasClearBits) {
        output.WriteRawTag(216, 188, 75);
        output.WriteUInt32(ClearBits);
      }
      if (HasBidImplicitSize) {
        output.WriteRawTag(152, 207, 75);
        output.WriteInt32(BidImplicitSize);
      }
      if (HasAskImplicitSize) {
        output.WriteRawTag(160, 207, 75);
        output.WriteInt32(AskImplicitSize);
      }
      if (HasLeanPrice) {
        output.WriteRawTag(233, 209, 75);
        output.WriteDouble(LeanPrice);
      }
      if (HasBidSize64) {
        output.WriteRawTag(192, 209, 77);
        // The 64-bit sizes are written as separate fields from the 32-bit ones. Setting one never
        // sets or clears the other.
        output.WriteUInt64(BidSize64);
      }
      if (HasBidImplicitSize64) {
        output.WriteRawTag(200, 209, 77);
        output.WriteUInt64(BidImplicitSize64);
      }
      if (HasAskSize64) {
        output.WriteRawTag(208, 209, 77);
        output.WriteUInt64(AskSize64);
      }
      if (HasAskImplicitSize64) {
        output.WriteRawTag(216, 209, 77);
        output.WriteUInt64(AskImplicitSize64);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// This must count exactly the fields InternalWriteTo writes, or a length-prefixed write will
    /// be wrong.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (HasTemplateId) {
        // Every field number here lies between 100022 and 159003. So each tag (number · 8 + wire
        // type) falls between 2^14 and 2^21 and always takes 3 varint bytes. A field numbered
        // below 2048 would need a smaller constant.
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(TemplateId);
      }
      if (HasSymbol) {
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
        // A bool is always encoded as a single varint byte.
        size += 3 + 1;
      }
      if (HasBidPrice) {
        // A double uses the fixed 64-bit wire type, so its payload is always 8 bytes whatever the
        // value.
        size += 3 + 8;
      }
      if (HasBidSize) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(BidSize);
      }
      if (HasBidSize64) {
        size += 3 + pb::CodedOutputStream.ComputeUInt64Size(BidSize64);
      }
      if (HasBidOrders) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(BidOrders);
      }
      if (HasBidImplicitSize) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(BidImplicitSize);
      }
      if (HasBidImplicitSize64) {
        size += 3 + pb::CodedOutputStream.ComputeUInt64Size(BidImplicitSize64);
      }
      if (HasBidTime) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(BidTime);
      }
      if (HasAskPrice) {
        size += 3 + 8;
      }
      if (HasAskSize) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(AskSize);
      }
      if (HasAskSize64) {
        size += 3 + pb::CodedOutputStream.ComputeUInt64Size(AskSize64);
      }
      if (HasAskOrders) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(AskOrders);
      }
      if (HasAskImplicitSize) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(AskImplicitSize);
      }
      if (HasAskImplicitSize64) {
        size += 3 + pb::CodedOutputStream.ComputeUInt64Size(AskImplicitSize64);
      }
      if (HasAskTime) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(AskTime);
      }
      if (HasLeanPrice) {
        size += 3 + 8;
      }
      if (HasSsboe) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(Ssboe);
      }
      if (HasUsecs) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(Usecs);
      }
      if (_unknownFields != null) {
        // Unknown fields are written verbatim, so their stored size is added unchanged.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Only fields set in other overwrite this instance. Fields that are absent there keep their
    /// current values here, and a null argument leaves this instance unchanged.
    /// </summary>
    public void MergeFrom(BestBidOffer other) {
      if (other == null) {
        return;
      }
      if (other.HasTemplateId) {
        TemplateId = other.TemplateId;
      }
      if (other.HasSymbol) {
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
      if (other.HasBidPrice) {
        BidPrice = other.BidPrice;
      }
      if (other.HasBidSize) {
        BidSize = other.BidSize;
      }
      if (other.HasBidSize64) {
        BidSize64 = other.BidSize64;
      }
      if (other.HasBidOrders) {
        BidOrders = other.BidOrders;
      }
      if (other.HasBidImplicitSize) {
        BidImplicitSize = other.BidImplicitSize;
      }
      if (other.HasBidImplicitSize64) {
        BidImplicitSize64 = other.BidImplicitSize64;
      }
      if (other.HasBidTime) {
        BidTime = other.BidTime;
      }
      if (other.HasAskPrice) {
        AskPrice = other.AskPrice;
      }
      if (other.HasAskSize) {
        AskSize = other.AskSize;
      }
      if (other.HasAskSize64) {
        AskSize64 = other.AskSize64;
      }
      if (other.HasAskOrders) {
        AskOrders = other.AskOrders;
      }
      if (other.HasAskImplicitSize) {
        AskImplicitSize = other.AskImplicitSize;
      }
      if (other.HasAskImplicitSize64) {
        AskImplicitSize64 = other.AskImplicitSize64;
      }
      if (other.HasAskTime) {
        AskTime = other.AskTime;
      }
      if (other.HasLeanPrice) {
        LeanPrice = other.LeanPrice;
      }
      if (other.HasSsboe) {
        Ssboe = other.Ssboe;
      }
      if (other.HasUsecs) {
        Usecs = other.Usecs;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// This delegates to InternalMergeFrom. Values read here overwrite fields already set, in the
    /// same way as MergeFrom(BestBidOffer).
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group. When this message is parsed as a group, that tag
        // ends it, so the loop returns instead of reading the enclosing message's fields.
        if ((tag & 7) == 4) {
          return;
        }
        // Each case value is the full tag, so a field arriving with an unexpected wire type falls
        // into default and is kept as unknown.
        switch(tag) {
          default:
            // Tags this type does not know are kept in _unknownFields instead of being dropped.
            // They are written back out after the known fields and counted in the size, so a round
            // trip keeps them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 800177: {
            // Assigning through the property also sets the presence bit. A parsed field therefore
            // counts as set even when its value equals the default.
            BidPrice = input.ReadDouble();
            break;
          }
          case 800201: {
            AskPrice = input.ReadDouble();
            break;
          }
          case 800240: {
            BidSize = input.ReadInt32();
            break;
          }
          case 800248: {
            AskSize = input.ReadInt32();
            break;
          }
          case 802130: {
            BidTime = input.ReadString();
            break;
          }
          case 802138: {
            AskTime = input.ReadString();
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
          case 1193104: {
            PresenceBits = input.ReadUInt32();
            break;
          }
          case 1200800: {
            Ssboe = input.ReadInt32();
            break;
          }
          case 1200808: {
            Usecs = input.ReadInt32();
            break;
          }
          case 1235224: {
            BidOrders = input.ReadInt32();
            break;
          }
          case 1235232: {
            AskOrders = input.ReadInt32();
            break;
          }
          case 1235736: {
            TemplateId = input.ReadInt32();
            break;
          }
          case 1236568: {
            ClearBits = input.ReadUInt32();
            break;
          }
          case 1238936: {
            BidImplicitSize = input.ReadInt32();
            break;
          }
          case 1238944: {
            AskImplicitSize = input.ReadInt32();
            break;
          }
          case 1239273: {
            LeanPrice = input.ReadDouble();
            break;
          }
          case 1272000: {
            BidSize64 = input.ReadUInt64();
            break;
          }
          case 1272008: {
            BidImplicitSize64 = input.ReadUInt64();
            break;
          }
          case 1272016: {
            AskSize64 = input.ReadUInt64();
            break;
          }
          case 1272024: {
            AskImplicitSize64 = input.ReadUInt64();
            break;
          }
        }
      }
    }

    /// <summary>Container for nested types declared in the BestBidOffer message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// The values are distinct powers of two, so they can be ORed together into the uint
      /// PresenceBits or ClearBits fields and tested with a mask. For example, Bid | LeanPrice = 5.
      /// </summary>
      public enum PresenceBits {
        [pbr::OriginalName("BID")] Bid = 1,
        [pbr::OriginalName("ASK")] Ask = 2,
        [pbr::OriginalName("LEAN_PRICE")] LeanPrice = 4,
      }

    }
  }

  #endregion

}

#endregion Designer generated code
