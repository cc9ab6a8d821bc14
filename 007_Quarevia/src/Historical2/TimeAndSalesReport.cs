/*
 * Carries one reply to a time-and-sales request: the request id and result code, lists of quotes
 * and corrections, the time the data reaches, completion and truncation flags, flags echoing what
 * was included, and optional text. Seven scalar fields track presence in _hasBits0, while the
 * string and nested Text fields count as present when their reference is non-null and the two
 * lists are always present. InternalWriteTo emits fields in field-number order, CalculateSize adds
 * up the same set fields, and InternalMergeFrom reads them back by tag, sending unrecognised tags
 * into _unknownFields. MergeFrom(message) overwrites scalars that are set in the source, appends
 * list entries and merges the nested Text into any existing instance.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TimeAndSalesReport : pb::IMessage<TimeAndSalesReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<TimeAndSalesReport> _parser = new pb::MessageParser<TimeAndSalesReport>(() => new TimeAndSalesReport());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 RequestId, 2 ResultCode, 4 UpToUtcTime, 8 IsReportComplete, 16 Truncated, 32
  /// OffMarketTradesIncluded, 64 TradeAttributesIncluded; TextMessage and Details use null checks
  /// instead.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<TimeAndSalesReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 2 in the shared descriptor's message list, after the parameters and request messages.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[2]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TimeAndSalesReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Makes a deep copy: both lists and Details are cloned, so the copy can be changed without
  /// touching the source; a string needs no copy because strings cannot be changed.
  /// </summary>
  public TimeAndSalesReport(TimeAndSalesReport other) : this() {
    _hasBits0 = other._hasBits0;
    requestId_ = other.requestId_;
    resultCode_ = other.resultCode_;
    quotes_ = other.quotes_.Clone();
    corrections_ = other.corrections_.Clone();
    upToUtcTime_ = other.upToUtcTime_;
    isReportComplete_ = other.isReportComplete_;
    textMessage_ = other.textMessage_;
    details_ = other.details_ != null ? other.details_.Clone() : null;
    truncated_ = other.truncated_;
    offMarketTradesIncluded_ = other.offMarketTradesIncluded_;
    tradeAttributesIncluded_ = other.tradeAttributesIncluded_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TimeAndSalesReport Clone() {
    return new TimeAndSalesReport(this);
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 1;
  private readonly static uint RequestIdDefaultValue = 0;

  private uint requestId_;
  public uint RequestId {
    get { if ((_hasBits0 & 1) != 0) { return requestId_; } else { return RequestIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      requestId_ = value;
    }
  }
  /// <summary>Gets whether the "request_id" field is set</summary>
  public bool HasRequestId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "request_id" field</summary>
  public void ClearRequestId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "result_code" field.</summary>
  public const int ResultCodeFieldNumber = 2;
  private readonly static uint ResultCodeDefaultValue = 0;

  private uint resultCode_;
  public uint ResultCode {
    get { if ((_hasBits0 & 2) != 0) { return resultCode_; } else { return ResultCodeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      resultCode_ = value;
    }
  }
  /// <summary>Gets whether the "result_code" field is set</summary>
  public bool HasResultCode {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "result_code" field</summary>
  public void ClearResultCode() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "quotes" field.</summary>
  public const int QuotesFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with wire type 2 (3&lt;&lt;3|2), so each quote is written as its own
  /// length-prefixed entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::MarketData2.Quote> _repeated_quotes_codec
      = pb::FieldCodec.ForMessage(26, global::MarketData2.Quote.Parser);
  /// <summary>
  /// Read-only reference with no setter: callers add to or remove from this list in place, and it
  /// is never null.
  /// </summary>
  private readonly pbc::RepeatedField<global::MarketData2.Quote> quotes_ = new pbc::RepeatedField<global::MarketData2.Quote>();
  public pbc::RepeatedField<global::MarketData2.Quote> Quotes {
    get { return quotes_; }
  }

  /// <summary>Field number for the "corrections" field.</summary>
  public const int CorrectionsFieldNumber = 10;
  /// <summary>
  /// Tag 82 is field 10 with wire type 2 (10&lt;&lt;3|2 = 82).
  /// </summary>
  private static readonly pb::FieldCodec<global::MarketData2.Quote> _repeated_corrections_codec
      = pb::FieldCodec.ForMessage(82, global::MarketData2.Quote.Parser);
  private readonly pbc::RepeatedField<global::MarketData2.Quote> corrections_ = new pbc::RepeatedField<global::MarketData2.Quote>();
  public pbc::RepeatedField<global::MarketData2.Quote> Corrections {
    get { return corrections_; }
  }

  /// <summary>Field number for the "up_to_utc_time" field.</summary>
  public const int UpToUtcTimeFieldNumber = 4;
  private readonly static long UpToUtcTimeDefaultValue = 0L;

  private long upToUtcTime_;
  public long UpToUtcTime {
    get { if ((_hasBits0 & 4) != 0) { return upToUtcTime_; } else { return UpToUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      upToUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "up_to_utc_time" field is set</summary>
  public bool HasUpToUtcTime {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "up_to_utc_time" field</summary>
  public void ClearUpToUtcTime() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "is_report_complete" field.</summary>
  public const int IsReportCompleteFieldNumber = 5;
  /// <summary>
  /// Unlike the other defaults this is true, so a report that never sets field 5 reads as complete.
  /// </summary>
  private readonly static bool IsReportCompleteDefaultValue = true;

  private bool isReportComplete_;
  public bool IsReportComplete {
    // Returns true while bit 8 is clear; only an explicit false, which sets the bit and is written
    // to the wire, reads as incomplete.
    get { if ((_hasBits0 & 8) != 0) { return isReportComplete_; } else { return IsReportCompleteDefaultValue; } }
    set {
      _hasBits0 |= 8;
      isReportComplete_ = value;
    }
  }
  /// <summary>Gets whether the "is_report_complete" field is set</summary>
  public bool HasIsReportComplete {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "is_report_complete" field</summary>
  public void ClearIsReportComplete() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "text_message" field.</summary>
  public const int TextMessageFieldNumber = 6;
  private readonly static string TextMessageDefaultValue = "";

  /// <summary>
  /// Presence is kept by nullness rather than a bit: null means unset, and the getter then returns
  /// the empty default.
  /// </summary>
  private string textMessage_;
  [global::System.ObsoleteAttribute]
  public string TextMessage {
    get { return textMessage_ ?? TextMessageDefaultValue; }
    set {
      // Rejects null with an exception; ClearTextMessage is the way to unset the field.
      textMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "text_message" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasTextMessage {
    get { return textMessage_ != null; }
  }
  /// <summary>Clears the value of the "text_message" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearTextMessage() {
    textMessage_ = null;
  }

  /// <summary>Field number for the "details" field.</summary>
  public const int DetailsFieldNumber = 11;
  /// <summary>
  /// Nested message field, present when non-null; the setter accepts null, which unsets it.
  /// </summary>
  private global::Shared1.Text details_;
  public global::Shared1.Text Details {
    get { return details_; }
    set {
      details_ = value;
    }
  }

  /// <summary>Field number for the "truncated" field.</summary>
  public const int TruncatedFieldNumber = 7;
  private readonly static bool TruncatedDefaultValue = false;

  private bool truncated_;
  public bool Truncated {
    get { if ((_hasBits0 & 16) != 0) { return truncated_; } else { return TruncatedDefaultValue; } }
    set {
      _hasBits0 |= 16;
      truncated_ = value;
    }
  }
  /// <summary>Gets whether the "truncated" field is set</summary>
  public bool HasTruncated {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "truncated" field</summary>
  public void ClearTruncated() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "off_market_trades_included" field.</summary>
  public const int OffMarketTradesIncludedFieldNumber = 8;
  private readonly static bool OffMarketTradesIncludedDefaultValue = false;

  private bool offMarketTradesIncluded_;
  public bool OffMarketTradesIncluded {
    get { if ((_hasBits0 & 32) != 0) { return offMarketTradesIncluded_; } else { return OffMarketTradesIncludedDefaultValue; } }
    set {
      _hasBits0 |= 32;
      offMarketTradesIncluded_ = value;
    }
  }
  /// <summary>Gets whether the "off_market_trades_included" field is set</summary>
  public bool HasOffMarketTradesIncluded {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "off_market_trades_included" field</summary>
  public void ClearOffMarketTradesIncluded() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "trade_attributes_included" field.</summary>
  public const int TradeAttributesIncludedFieldNumber = 9;
  private readonly static bool TradeAttributesIncludedDefaultValue = false;

  private bool tradeAttributesIncluded_;
  public bool TradeAttributesIncluded {
    get { if ((_hasBits0 & 64) != 0) { return tradeAttributesIncluded_; } else { return TradeAttributesIncludedDefaultValue; } }
    set {
      _hasBits0 |= 64;
      tradeAttributesIncluded_ = value;
    }
  }
  /// <summary>Gets whether the "trade_attributes_included" field is set</summary>
  public bool HasTradeAttributesIncluded {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "trade_attributes_included" field</summary>
  public void ClearTradeAttributesIncluded() {
    _hasBits0 &= ~64;
  }

  public override bool Equals(object other) {
    return Equals(other as TimeAndSalesReport);
  }

  /// <summary>
  /// Scalars and TextMessage compare through their getters, lists compare entry by entry in order,
  /// and Details compares by value through object.Equals, which also handles one side being null.
  /// </summary>
  public bool Equals(TimeAndSalesReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RequestId != other.RequestId) return false;
    if (ResultCode != other.ResultCode) return false;
    if(!quotes_.Equals(other.quotes_)) return false;
    if(!corrections_.Equals(other.corrections_)) return false;
    if (UpToUtcTime != other.UpToUtcTime) return false;
    if (IsReportComplete != other.IsReportComplete) return false;
    if (TextMessage != other.TextMessage) return false;
    if (!object.Equals(Details, other.Details)) return false;
    if (Truncated != other.Truncated) return false;
    if (OffMarketTradesIncluded != other.OffMarketTradesIncluded) return false;
    if (TradeAttributesIncluded != other.TradeAttributesIncluded) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Both lists always add to the hash, empty or not, while each other field adds only when it is
  /// present.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    if (HasResultCode) hash ^= ResultCode.GetHashCode();
    hash ^= quotes_.GetHashCode();
    hash ^= corrections_.GetHashCode();
    if (HasUpToUtcTime) hash ^= UpToUtcTime.GetHashCode();
    if (HasIsReportComplete) hash ^= IsReportComplete.GetHashCode();
    if (HasTextMessage) hash ^= TextMessage.GetHashCode();
    if (details_ != null) hash ^= Details.GetHashCode();
    if (HasTruncated) hash ^= Truncated.GetHashCode();
    if (HasOffMarketTradesIncluded) hash ^= OffMarketTradesIncluded.GetHashCode();
    if (HasTradeAttributesIncluded) hash ^= TradeAttributesIncluded.GetHashCode();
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
  /// Writes fields in field-number order, which is why quotes (3) come after field 2 and
  /// corrections (10) and Details (11) come after field 9.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasRequestId) {
      output.WriteRawTag(8);
      output.WriteUInt32(RequestId);
    }
    if (HasResultCode) {
      output.WriteRawTag(16);
      output.WriteUInt32(ResultCode);
    }
    // Writes each quote with tag 26; an empty list writes nothing.
    quotes_.WriteTo(ref output, _repeated_quotes_codec);
    if (HasUpToUtcTime) {
      output.WriteRawTag(32);
      // Plain Int64 encoding here, unlike the zigzag encoding of the time fields in
      // TimeAndSalesParameters; the reader uses ReadInt64 to match.
      output.WriteInt64(UpToUtcTime);
    }
    if (HasIsReportComplete) {
      output.WriteRawTag(40);
      output.WriteBool(IsReportComplete);
    }
    if (HasTextMessage) {
      output.WriteRawTag(50);
      output.WriteString(TextMessage);
    }
    if (HasTruncated) {
      output.WriteRawTag(56);
      output.WriteBool(Truncated);
    }
    if (HasOffMarketTradesIncluded) {
      output.WriteRawTag(64);
      output.WriteBool(OffMarketTradesIncluded);
    }
    if (HasTradeAttributesIncluded) {
      output.WriteRawTag(72);
      output.WriteBool(TradeAttributesIncluded);
    }
    // Field 10 placed after field 9 to keep field-number order.
    corrections_.WriteTo(ref output, _repeated_corrections_codec);
    if (details_ != null) {
      output.WriteRawTag(90);
      output.WriteMessage(Details);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must add up exactly what InternalWriteTo writes; the order of the sums differs from the write
  /// order, but the total is the same.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasRequestId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestId);
    }
    if (HasResultCode) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ResultCode);
    }
    // Each list computes its tag and length-prefix bytes per entry through its codec, and an empty
    // list gives 0.
    size += quotes_.CalculateSize(_repeated_quotes_codec);
    size += corrections_.CalculateSize(_repeated_corrections_codec);
    if (HasUpToUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(UpToUtcTime);
    }
    if (HasIsReportComplete) {
      size += 1 + 1;
    }
    if (HasTextMessage) {
      // 1 tag byte plus the length prefix and UTF-8 bytes of the string.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TextMessage);
    }
    if (details_ != null) {
      // Tag 90 fits in one byte because field 11 is below 16; ComputeMessageSize adds the nested
      // size and its length prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Details);
    }
    if (HasTruncated) {
      size += 1 + 1;
    }
    if (HasOffMarketTradesIncluded) {
      size += 1 + 1;
    }
    if (HasTradeAttributesIncluded) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Scalars set in other overwrite this instance's values, lists are concatenated rather than
  /// replaced, and Details is merged field by field.
  /// </summary>
  public void MergeFrom(TimeAndSalesReport other) {
    if (other == null) {
      return;
    }
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    if (other.HasResultCode) {
      ResultCode = other.ResultCode;
    }
    // Appends other's entries after the existing ones, so merging two reports of 3 and 2 quotes
    // leaves 5, in that order.
    quotes_.Add(other.quotes_);
    corrections_.Add(other.corrections_);
    if (other.HasUpToUtcTime) {
      UpToUtcTime = other.UpToUtcTime;
    }
    if (other.HasIsReportComplete) {
      IsReportComplete = other.IsReportComplete;
    }
    if (other.HasTextMessage) {
      TextMessage = other.TextMessage;
    }
    // Creates an empty Text first if this instance has none, then merges other's Text into it, so
    // fields set only on this side are kept.
    if (other.details_ != null) {
      if (details_ == null) {
        Details = new global::Shared1.Text();
      }
      Details.MergeFrom(other.Details);
    }
    if (other.HasTruncated) {
      Truncated = other.Truncated;
    }
    if (other.HasOffMarketTradesIncluded) {
      OffMarketTradesIncluded = other.OffMarketTradesIncluded;
    }
    if (other.HasTradeAttributesIncluded) {
      TradeAttributesIncluded = other.TradeAttributesIncluded;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0; list tags append one entry per occurrence, and scalar tags
  /// seen twice keep the later value.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          RequestId = input.ReadUInt32();
          break;
        }
        case 16: {
          ResultCode = input.ReadUInt32();
          break;
        }
        case 26: {
          // Each occurrence of tag 26 adds the quote or quotes it carries to the end of the list,
          // so the order on the wire is kept.
          quotes_.AddEntriesFrom(ref input, _repeated_quotes_codec);
          break;
        }
        case 32: {
          UpToUtcTime = input.ReadInt64();
          break;
        }
        case 40: {
          IsReportComplete = input.ReadBool();
          break;
        }
        case 50: {
          TextMessage = input.ReadString();
          break;
        }
        case 56: {
          Truncated = input.ReadBool();
          break;
        }
        case 64: {
          OffMarketTradesIncluded = input.ReadBool();
          break;
        }
        case 72: {
          TradeAttributesIncluded = input.ReadBool();
          break;
        }
        case 82: {
          corrections_.AddEntriesFrom(ref input, _repeated_corrections_codec);
          break;
        }
        // An existing Details instance is reused, so a second field-11 entry on the wire merges
        // into the first rather than replacing it.
        case 90: {
          if (details_ == null) {
            Details = new global::Shared1.Text();
          }
          input.ReadMessage(Details);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the TimeAndSalesReport message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Named values for ResultCode, which is typed as uint; an unset ResultCode reads 0, which is
    /// Success.
    /// </summary>
    public enum ResultCode {
      [pbr::OriginalName("RESULT_CODE_SUCCESS")] Success = 0,
      [pbr::OriginalName("RESULT_CODE_DROPPED")] Dropped = 2,
      [pbr::OriginalName("RESULT_CODE_DISCONNECTED")] Disconnected = 4,
      [pbr::OriginalName("RESULT_CODE_FAILURE")] Failure = 101,
      [pbr::OriginalName("RESULT_CODE_ACCESS_DENIED")] AccessDenied = 103,
      [pbr::OriginalName("RESULT_CODE_NOT_FOUND")] NotFound = 104,
      [pbr::OriginalName("RESULT_CODE_OUTSIDE_ALLOWED_RANGE")] OutsideAllowedRange = 105,
      [pbr::OriginalName("RESULT_CODE_ACTIVE_REQUESTS_LIMIT_VIOLATION")] ActiveRequestsLimitViolation = 106,
      [pbr::OriginalName("RESULT_CODE_REQUEST_RATE_LIMIT_VIOLATION")] RequestRateLimitViolation = 107,
      [pbr::OriginalName("RESULT_CODE_NOT_SUPPORTED")] NotSupported = 110,
      [pbr::OriginalName("RESULT_CODE_INVALID_PARAMS")] InvalidParams = 111,
    }

  }
  #endregion

}

}

#endregion Designer generated code
