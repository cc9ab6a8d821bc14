#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class MarketYields : pb::IMessage<MarketYields>, pb::IBufferMessage {
  /// <summary>
  /// The parser builds each message with the parameterless constructor, so every parse starts from
  /// an instance whose mask is zero and then merges input into it.
  /// </summary>
  private static readonly pb::MessageParser<MarketYields> _parser = new pb::MessageParser<MarketYields>(() => new MarketYields());
  /// <summary>
  /// Stays null until an unrecognized tag is parsed or another message's unknown fields are merged
  /// in; the size, write and hash code paths check for null before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence mask: field number n uses bit 1 &lt;&lt; (n - 1). For example, yield_of_close_price
  /// (field 9) uses 256 and yield_of_yesterday_settlement (field 5) uses 16. Bits follow field
  /// numbers, not the order of the properties below, and only the low eleven bits are used.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<MarketYields> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 6 selects this message from the reflection descriptor's list of message types. It must
    // match this message's position in that list, or reflection and JSON formatting would use the
    // wrong schema.
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[6]; }
  }

  /// <summary>
  /// The explicit interface property returns the same static descriptor, so generic protobuf code
  /// and typed callers see one schema.
  /// </summary>
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// OnConstruction is a partial hook; if no other part of the partial class implements it, the
  /// call compiles away.
  /// </summary>
  public MarketYields() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the mask and every backing field as they are, including values left behind by Clear
  /// calls. Those values stay hidden because the getters check the mask first.
  /// </summary>
  public MarketYields(MarketYields other) : this() {
    _hasBits0 = other._hasBits0;
    yieldOfOpenPrice_ = other.yieldOfOpenPrice_;
    yieldOfHighPrice_ = other.yieldOfHighPrice_;
    yieldOfLowPrice_ = other.yieldOfLowPrice_;
    yieldOfLastPrice_ = other.yieldOfLastPrice_;
    yieldOfClosePrice_ = other.yieldOfClosePrice_;
    yieldOfLastPriceNoSettlement_ = other.yieldOfLastPriceNoSettlement_;
    yieldOfExchangeClosePrice_ = other.yieldOfExchangeClosePrice_;
    yieldOfYesterdaySettlement_ = other.yieldOfYesterdaySettlement_;
    yieldOfYesterdayLast_ = other.yieldOfYesterdayLast_;
    yieldOfIndicativeOpen_ = other.yieldOfIndicativeOpen_;
    yieldOfSettlement_ = other.yieldOfSettlement_;
    // Gives the copy its own clone of the unknown-field set rather than sharing the source's set.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Goes through the copy constructor, so the result has the same presence bits, values and
  /// unknown fields as this instance.
  /// </summary>
  public MarketYields Clone() {
    return new MarketYields(this);
  }

  /// <summary>Field number for the "yield_of_open_price" field.</summary>
  public const int YieldOfOpenPriceFieldNumber = 1;
  /// <summary>
  /// Every default is 0D, so an unset field reads the same as one set to 0; only the Has property
  /// tells them apart.
  /// </summary>
  private readonly static double YieldOfOpenPriceDefaultValue = 0D;

  private double yieldOfOpenPrice_;
  public double YieldOfOpenPrice {
    // Example: with _hasBits0 equal to 0, the test 0 & 1 gives 0, so 0D is returned even if
    // yieldOfOpenPrice_ still holds a value from before a Clear call.
    get { if ((_hasBits0 & 1) != 0) { return yieldOfOpenPrice_; } else { return YieldOfOpenPriceDefaultValue; } }
    set {
      // Any assignment, 0 included, marks the field present, so it will be written on output and
      // counted in the size and hash.
      _hasBits0 |= 1;
      yieldOfOpenPrice_ = value;
    }
  }
  /// <summary>Gets whether the "yield_of_open_price" field is set</summary>
  public bool HasYieldOfOpenPrice {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "yield_of_open_price" field</summary>
  public void ClearYieldOfOpenPrice() {
    // Drops only the presence bit; the backing field keeps its old value but is not read while the
    // bit is down. The field is then left out of output, size, hash and merges.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "yield_of_high_price" field.</summary>
  public const int YieldOfHighPriceFieldNumber = 2;
  private readonly static double YieldOfHighPriceDefaultValue = 0D;

  private double yieldOfHighPrice_;
  public double YieldOfHighPrice {
    get { if ((_hasBits0 & 2) != 0) { return yieldOfHighPrice_; } else { return YieldOfHighPriceDefaultValue; } }
    set {
      _hasBits0 |= 2;
      yieldOfHighPrice_ = value;
    }
  }
  /// <summary>Gets whether the "yield_of_high_price" field is set</summary>
  public bool HasYieldOfHighPrice {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "yield_of_high_price" field</summary>
  public void ClearYieldOfHighPrice() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "yield_of_low_price" field.</summary>
  public const int YieldOfLowPriceFieldNumber = 3;
  private readonly static double YieldOfLowPriceDefaultValue = 0D;

  private double yieldOfLowPrice_;
  public double YieldOfLowPrice {
    get { if ((_hasBits0 & 4) != 0) { return yieldOfLowPrice_; } else { return YieldOfLowPriceDefaultValue; } }
    set {
      _hasBits0 |= 4;
      yieldOfLowPrice_ = value;
    }
  }
  /// <summary>Gets whether the "yield_of_low_price" field is set</summary>
  public bool HasYieldOfLowPrice {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "yield_of_low_price" field</summary>
  public void ClearYieldOfLowPrice() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "yield_of_last_price" field.</summary>
  public const int YieldOfLastPriceFieldNumber = 4;
  private readonly static double YieldOfLastPriceDefaultValue = 0D;

  private double yieldOfLastPrice_;
  /// <summary>
  /// Marked obsolete, yet read, written, compared and merged like every other field below.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public double YieldOfLastPrice {
    get { if ((_hasBits0 & 8) != 0) { return yieldOfLastPrice_; } else { return YieldOfLastPriceDefaultValue; } }
    set {
      _hasBits0 |= 8;
      yieldOfLastPrice_ = value;
    }
  }
  /// <summary>Gets whether the "yield_of_last_price" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasYieldOfLastPrice {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "yield_of_last_price" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearYieldOfLastPrice() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "yield_of_close_price" field.</summary>
  public const int YieldOfClosePriceFieldNumber = 9;
  private readonly static double YieldOfClosePriceDefaultValue = 0D;

  private double yieldOfClosePrice_;
  public double YieldOfClosePrice {
    // Field 9 is declared after field 4, but its bit is 256 because bits follow field numbers;
    // fields 5 to 8 take bits 16 to 128 further down.
    get { if ((_hasBits0 & 256) != 0) { return yieldOfClosePrice_; } else { return YieldOfClosePriceDefaultValue; } }
    set {
      _hasBits0 |= 256;
      yieldOfClosePrice_ = value;
    }
  }
  /// <summary>Gets whether the "yield_of_close_price" field is set</summary>
  public bool HasYieldOfClosePrice {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "yield_of_close_price" field</summary>
  public void ClearYieldOfClosePrice() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "yield_of_last_price_no_settlement" field.</summary>
  public const int YieldOfLastPriceNoSettlementFieldNumber = 10;
  private readonly static double YieldOfLastPriceNoSettlementDefaultValue = 0D;

  private double yieldOfLastPriceNoSettlement_;
  public double YieldOfLastPriceNoSettlement {
    get { if ((_hasBits0 & 512) != 0) { return yieldOfLastPriceNoSettlement_; } else { return YieldOfLastPriceNoSettlementDefaultValue; } }
    set {
      _hasBits0 |= 512;
      yieldOfLastPriceNoSettlement_ = value;
    }
  }
  /// <summary>Gets whether the "yield_of_last_price_no_settlement" field is set</summary>
  public bool HasYieldOfLastPriceNoSettlement {
    get { return (_hasBits0 & 512) != 0; }
  }
  /// <summary>Clears the value of the "yield_of_last_price_no_settlement" field</summary>
  public void ClearYieldOfLastPriceNoSettlement() {
    _hasBits0 &= ~512;
  }

  /// <summary>Field number for the "yield_of_exchange_close_price" field.</summary>
  public const int YieldOfExchangeClosePriceFieldNumber = 11;
  private readonly static double YieldOfExchangeClosePriceDefaultValue = 0D;

  private double yieldOfExchangeClosePrice_;
  public double YieldOfExchangeClosePrice {
    get { if ((_hasBits0 & 1024) != 0) { return yieldOfExchangeClosePrice_; } else { return YieldOfExchangeClosePriceDefaultValue; } }
    set {
      _hasBits0 |= 1024;
      yieldOfExchangeClosePrice_ = value;
    }
  }
  /// <summary>Gets whether the "yield_of_exchange_close_price" field is set</summary>
  public bool HasYieldOfExchangeClosePrice {
    get { return (_hasBits0 & 1024) != 0; }
  }
  /// <summary>Clears the value of the "yield_of_exchange_close_price" field</summary>
  public void ClearYieldOfExchangeClosePrice() {
    _hasBits0 &= ~1024;
  }

  /// <summary>Field number for the "yield_of_yesterday_settlement" field.</summary>
  public const int YieldOfYesterdaySettlementFieldNumber = 5;
  private readonly static double YieldOfYesterdaySettlementDefaultValue = 0D;

  private double yieldOfYesterdaySettlement_;
  public double YieldOfYesterdaySettlement {
    // Field 5 uses bit 16 (1 << 4), between the bits of field 4 above and field 6 below.
    get { if ((_hasBits0 & 16) != 0) { return yieldOfYesterdaySettlement_; } else { return YieldOfYesterdaySettlementDefaultValue; } }
    set {
      _hasBits0 |= 16;
      yieldOfYesterdaySettlement_ = value;
    }
  }
  /// <summary>Gets whether the "yield_of_yesterday_settlement" field is set</summary>
  public bool HasYieldOfYesterdaySettlement {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "yield_of_yesterday_settlement" field</summary>
  public void ClearYieldOfYesterdaySettlement() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "yield_of_yesterday_last" field.</summary>
  public const int YieldOfYesterdayLastFieldNumber = 6;
  private readonly static double YieldOfYesterdayLastDefaultValue = 0D;

  private double yieldOfYesterdayLast_;
  /// <summary>
  /// Obsolete like field 4, but still handled in full by Equals, the hash, serialization and both
  /// merge paths.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public double YieldOfYesterdayLast {
    get { if ((_hasBits0 & 32) != 0) { return yieldOfYesterdayLast_; } else { return YieldOfYesterdayLastDefaultValue; } }
    set {
      _hasBits0 |= 32;
      yieldOfYesterdayLast_ = value;
    }
  }
  /// <summary>Gets whether the "yield_of_yesterday_last" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasYieldOfYesterdayLast {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "yield_of_yesterday_last" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearYieldOfYesterdayLast() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "yield_of_indicative_open" field.</summary>
  public const int YieldOfIndicativeOpenFieldNumber = 7;
  private readonly static double YieldOfIndicativeOpenDefaultValue = 0D;

  private double yieldOfIndicativeOpen_;
  public double YieldOfIndicativeOpen {
    get { if ((_hasBits0 & 64) != 0) { return yieldOfIndicativeOpen_; } else { return YieldOfIndicativeOpenDefaultValue; } }
    set {
      _hasBits0 |= 64;
      yieldOfIndicativeOpen_ = value;
    }
  }
  /// <summary>Gets whether the "yield_of_indicative_open" field is set</summary>
  public bool HasYieldOfIndicativeOpen {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "yield_of_indicative_open" field</summary>
  public void ClearYieldOfIndicativeOpen() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "yield_of_settlement" field.</summary>
  public const int YieldOfSettlementFieldNumber = 8;
  private readonly static double YieldOfSettlementDefaultValue = 0D;

  private double yieldOfSettlement_;
  public double YieldOfSettlement {
    get { if ((_hasBits0 & 128) != 0) { return yieldOfSettlement_; } else { return YieldOfSettlementDefaultValue; } }
    set {
      _hasBits0 |= 128;
      yieldOfSettlement_ = value;
    }
  }
  /// <summary>Gets whether the "yield_of_settlement" field is set</summary>
  public bool HasYieldOfSettlement {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "yield_of_settlement" field</summary>
  public void ClearYieldOfSettlement() {
    _hasBits0 &= ~128;
  }

  /// <summary>
  /// The as cast turns an argument of any other type into null, which the typed overload then
  /// rejects.
  /// </summary>
  public override bool Equals(object other) {
    return Equals(other as MarketYields);
  }

  /// <summary>
  /// Compares the values returned by the getters rather than the mask, so an unset field and one
  /// set to 0 read the same. Each double is compared by its bit pattern: 0.0 and -0.0 differ, while
  /// two NaNs with identical bits match.
  /// </summary>
  public bool Equals(MarketYields other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YieldOfOpenPrice, other.YieldOfOpenPrice)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YieldOfHighPrice, other.YieldOfHighPrice)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YieldOfLowPrice, other.YieldOfLowPrice)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YieldOfLastPrice, other.YieldOfLastPrice)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YieldOfClosePrice, other.YieldOfClosePrice)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YieldOfLastPriceNoSettlement, other.YieldOfLastPriceNoSettlement)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YieldOfExchangeClosePrice, other.YieldOfExchangeClosePrice)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YieldOfYesterdaySettlement, other.YieldOfYesterdaySettlement)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YieldOfYesterdayLast, other.YieldOfYesterdayLast)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YieldOfIndicativeOpen, other.YieldOfIndicativeOpen)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YieldOfSettlement, other.YieldOfSettlement)) return false;
    // The static object Equals is used here, so two null unknown-field sets count as equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in the bitwise hash of each present field, then the unknown fields' hash;
  /// absent fields contribute nothing.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (HasYieldOfOpenPrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YieldOfOpenPrice);
    if (HasYieldOfHighPrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YieldOfHighPrice);
    if (HasYieldOfLowPrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YieldOfLowPrice);
    if (HasYieldOfLastPrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YieldOfLastPrice);
    if (HasYieldOfClosePrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YieldOfClosePrice);
    if (HasYieldOfLastPriceNoSettlement) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YieldOfLastPriceNoSettlement);
    if (HasYieldOfExchangeClosePrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YieldOfExchangeClosePrice);
    if (HasYieldOfYesterdaySettlement) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YieldOfYesterdaySettlement);
    if (HasYieldOfYesterdayLast) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YieldOfYesterdayLast);
    if (HasYieldOfIndicativeOpen) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YieldOfIndicativeOpen);
    if (HasYieldOfSettlement) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YieldOfSettlement);
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // Renders the message as JSON for diagnostics; the DebuggerDisplay attribute on the class
    // shows this string in the debugger.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // Hands the stream to the buffer writer, which calls InternalWriteTo below with a write
    // context.
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes present fields in ascending field-number order, 1 through 11, regardless of declaration
  /// order. Each tag is the field number times 8 plus wire type 1 (64-bit); for example, field 5
  /// gives 5 * 8 + 1 = 41 and field 11 gives 89.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasYieldOfOpenPrice) {
      output.WriteRawTag(9);
      output.WriteDouble(YieldOfOpenPrice);
    }
    if (HasYieldOfHighPrice) {
      output.WriteRawTag(17);
      output.WriteDouble(YieldOfHighPrice);
    }
    if (HasYieldOfLowPrice) {
      output.WriteRawTag(25);
      output.WriteDouble(YieldOfLowPrice);
    }
    if (HasYieldOfLastPrice) {
      output.WriteRawTag(33);
      output.WriteDouble(YieldOfLastPrice);
    }
    // Field 5 is written right after field 4, which keeps output sorted by field number even
    // though its property is declared after the close-price fields.
    if (HasYieldOfYesterdaySettlement) {
      output.WriteRawTag(41);
      output.WriteDouble(YieldOfYesterdaySettlement);
    }
    if (HasYieldOfYesterdayLast) {
      output.WriteRawTag(49);
      output.WriteDouble(YieldOfYesterdayLast);
    }
    if (HasYieldOfIndicativeOpen) {
      output.WriteRawTag(57);
      output.WriteDouble(YieldOfIndicativeOpen);
    }
    if (HasYieldOfSettlement) {
      output.WriteRawTag(65);
      output.WriteDouble(YieldOfSettlement);
    }
    if (HasYieldOfClosePrice) {
      output.WriteRawTag(73);
      output.WriteDouble(YieldOfClosePrice);
    }
    if (HasYieldOfLastPriceNoSettlement) {
      output.WriteRawTag(81);
      output.WriteDouble(YieldOfLastPriceNoSettlement);
    }
    if (HasYieldOfExchangeClosePrice) {
      output.WriteRawTag(89);
      output.WriteDouble(YieldOfExchangeClosePrice);
    }
    // Unknown fields are written after all known ones, so they survive a round trip, though not
    // necessarily in their original position among the fields.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Each present field costs one tag byte plus eight bytes for the double; every tag here is below
  /// 128, so it fits in a single varint byte. Example: three present fields and no unknown fields
  /// give 3 * 9 = 27 bytes. Unlike writing, the order of the sums does not matter.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasYieldOfOpenPrice) {
      size += 1 + 8;
    }
    if (HasYieldOfHighPrice) {
      size += 1 + 8;
    }
    if (HasYieldOfLowPrice) {
      size += 1 + 8;
    }
    if (HasYieldOfLastPrice) {
      size += 1 + 8;
    }
    if (HasYieldOfClosePrice) {
      size += 1 + 8;
    }
    if (HasYieldOfLastPriceNoSettlement) {
      size += 1 + 8;
    }
    if (HasYieldOfExchangeClosePrice) {
      size += 1 + 8;
    }
    if (HasYieldOfYesterdaySettlement) {
      size += 1 + 8;
    }
    if (HasYieldOfYesterdayLast) {
      size += 1 + 8;
    }
    if (HasYieldOfIndicativeOpen) {
      size += 1 + 8;
    }
    if (HasYieldOfSettlement) {
      size += 1 + 8;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies only the fields present in other, through the setters, so their bits are raised here
  /// too. Fields absent from other keep their current values and bits, and a null argument changes
  /// nothing.
  /// </summary>
  public void MergeFrom(MarketYields other) {
    if (other == null) {
      return;
    }
    if (other.HasYieldOfOpenPrice) {
      YieldOfOpenPrice = other.YieldOfOpenPrice;
    }
    if (other.HasYieldOfHighPrice) {
      YieldOfHighPrice = other.YieldOfHighPrice;
    }
    if (other.HasYieldOfLowPrice) {
      YieldOfLowPrice = other.YieldOfLowPrice;
    }
    if (other.HasYieldOfLastPrice) {
      YieldOfLastPrice = other.YieldOfLastPrice;
    }
    if (other.HasYieldOfClosePrice) {
      YieldOfClosePrice = other.YieldOfClosePrice;
    }
    if (other.HasYieldOfLastPriceNoSettlement) {
      YieldOfLastPriceNoSettlement = other.YieldOfLastPriceNoSettlement;
    }
    if (other.HasYieldOfExchangeClosePrice) {
      YieldOfExchangeClosePrice = other.YieldOfExchangeClosePrice;
    }
    if (other.HasYieldOfYesterdaySettlement) {
      YieldOfYesterdaySettlement = other.YieldOfYesterdaySettlement;
    }
    if (other.HasYieldOfYesterdayLast) {
      YieldOfYesterdayLast = other.YieldOfYesterdayLast;
    }
    if (other.HasYieldOfIndicativeOpen) {
      YieldOfIndicativeOpen = other.YieldOfIndicativeOpen;
    }
    if (other.HasYieldOfSettlement) {
      YieldOfSettlement = other.YieldOfSettlement;
    }
    // Combines other's unknown fields with this message's set instead of replacing it.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    // Parses through the buffer reader, which calls InternalMergeFrom below; fields already
    // present are overwritten only where the input carries them.
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of input. If a field number appears more than
  /// once, each value overwrites the last, so the last occurrence wins.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 is the low three bits of an end-group tag; returning stops this message's parse
    // at that point.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not matched below is stored in the unknown-field set instead of being dropped,
          // so it can be written back out. This includes a known field number sent with another
          // wire type, such as tag 8 for field 1 as a varint.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // Tag 9 is field 1 with wire type 1; ReadDouble consumes eight bytes, and the setter marks
        // the field present.
        case 9: {
          YieldOfOpenPrice = input.ReadDouble();
          break;
        }
        case 17: {
          YieldOfHighPrice = input.ReadDouble();
          break;
        }
        case 25: {
          YieldOfLowPrice = input.ReadDouble();
          break;
        }
        case 33: {
          YieldOfLastPrice = input.ReadDouble();
          break;
        }
        case 41: {
          YieldOfYesterdaySettlement = input.ReadDouble();
          break;
        }
        case 49: {
          YieldOfYesterdayLast = input.ReadDouble();
          break;
        }
        case 57: {
          YieldOfIndicativeOpen = input.ReadDouble();
          break;
        }
        case 65: {
          YieldOfSettlement = input.ReadDouble();
          break;
        }
        // Tag 73 is field 9 (9 * 8 + 1), the first of the three fields numbered above 8, whose
        // bits are 256, 512 and 1024.
        case 73: {
          YieldOfClosePrice = input.ReadDouble();
          break;
        }
        case 81: {
          YieldOfLastPriceNoSettlement = input.ReadDouble();
          break;
        }
        case 89: {
          YieldOfExchangeClosePrice = input.ReadDouble();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
