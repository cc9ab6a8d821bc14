/*
 * Defines a protobuf message reporting results for a request: a request id, a numeric status code,
 * a time value, an interest rate, a scaled underlying price, a list of OptionCalculationValues
 * entries, an optional Shared1.Text details message and a completeness flag. Six scalar fields
 * track presence through bits in one shared integer, and the details message tracks it by being
 * non-null. Serialization writes present fields in field-number order, then any unknown fields.
 * Merging overwrites present scalars, appends values and merges details into any existing
 * instance. The nested StatusCode enum lists named codes, though the StatusCode property itself
 * holds a plain uint.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OptionCalculationReport : pb::IMessage<OptionCalculationReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OptionCalculationReport> _parser = new pb::MessageParser<OptionCalculationReport>(() => new OptionCalculationReport());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 request id, 2 status code, 4 up-to time, 8 interest rate, 16 scaled price, 32
  /// report-complete; for example, setting only RequestId and InterestRate leaves the value 1 | 8 =
  /// 9.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<OptionCalculationReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[21]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OptionCalculationReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copying _hasBits0 together with the raw fields keeps presence the same; values and details are
  /// cloned in depth, so the copy shares no mutable state with the source.
  /// </summary>
  public OptionCalculationReport(OptionCalculationReport other) : this() {
    _hasBits0 = other._hasBits0;
    requestId_ = other.requestId_;
    statusCode_ = other.statusCode_;
    upToUtcTime_ = other.upToUtcTime_;
    interestRate_ = other.interestRate_;
    scaledUnderlyingPrice_ = other.scaledUnderlyingPrice_;
    values_ = other.values_.Clone();
    details_ = other.details_ != null ? other.details_.Clone() : null;
    isReportComplete_ = other.isReportComplete_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OptionCalculationReport Clone() {
    return new OptionCalculationReport(this);
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 1;
  private readonly static uint RequestIdDefaultValue = 0;

  private uint requestId_;
  public uint RequestId {
    // An unset field returns its default, not the stored field, so a value left behind by a Clear
    // call stays hidden.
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
    // Only the presence bit is cleared; the old value stays in requestId_ but is no longer read,
    // written or compared.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "status_code" field.</summary>
  public const int StatusCodeFieldNumber = 2;
  private readonly static uint StatusCodeDefaultValue = 0;

  private uint statusCode_;
  public uint StatusCode {
    get { if ((_hasBits0 & 2) != 0) { return statusCode_; } else { return StatusCodeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      statusCode_ = value;
    }
  }
  /// <summary>Gets whether the "status_code" field is set</summary>
  public bool HasStatusCode {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "status_code" field</summary>
  public void ClearStatusCode() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "up_to_utc_time" field.</summary>
  public const int UpToUtcTimeFieldNumber = 3;
  /// <summary>
  /// Up-to time uses signed varint encoding on the wire, so a negative value takes the full ten
  /// bytes.
  /// </summary>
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

  /// <summary>Field number for the "interest_rate" field.</summary>
  public const int InterestRateFieldNumber = 4;
  private readonly static double InterestRateDefaultValue = 0D;

  private double interestRate_;
  public double InterestRate {
    get { if ((_hasBits0 & 8) != 0) { return interestRate_; } else { return InterestRateDefaultValue; } }
    set {
      _hasBits0 |= 8;
      interestRate_ = value;
    }
  }
  /// <summary>Gets whether the "interest_rate" field is set</summary>
  public bool HasInterestRate {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "interest_rate" field</summary>
  public void ClearInterestRate() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "scaled_underlying_price" field.</summary>
  public const int ScaledUnderlyingPriceFieldNumber = 5;
  private readonly static long ScaledUnderlyingPriceDefaultValue = 0L;

  private long scaledUnderlyingPrice_;
  public long ScaledUnderlyingPrice {
    get { if ((_hasBits0 & 16) != 0) { return scaledUnderlyingPrice_; } else { return ScaledUnderlyingPriceDefaultValue; } }
    set {
      _hasBits0 |= 16;
      scaledUnderlyingPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_underlying_price" field is set</summary>
  public bool HasScaledUnderlyingPrice {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "scaled_underlying_price" field</summary>
  public void ClearScaledUnderlyingPrice() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "values" field.</summary>
  public const int ValuesFieldNumber = 6;
  /// <summary>
  /// Tag 50 is (6 &lt;&lt; 3) | 2; each values entry is written as its own length-delimited
  /// message.
  /// </summary>
  private static readonly pb::FieldCodec<global::MarketData2.OptionCalculationValues> _repeated_values_codec
      = pb::FieldCodec.ForMessage(50, global::MarketData2.OptionCalculationValues.Parser);
  private readonly pbc::RepeatedField<global::MarketData2.OptionCalculationValues> values_ = new pbc::RepeatedField<global::MarketData2.OptionCalculationValues>();
  public pbc::RepeatedField<global::MarketData2.OptionCalculationValues> Values {
    get { return values_; }
  }

  /// <summary>Field number for the "details" field.</summary>
  public const int DetailsFieldNumber = 7;
  /// <summary>
  /// Presence of details is null versus non-null, and unlike the string setters this setter accepts
  /// null, which makes the field unset.
  /// </summary>
  private global::Shared1.Text details_;
  public global::Shared1.Text Details {
    get { return details_; }
    set {
      details_ = value;
    }
  }

  /// <summary>Field number for the "is_report_complete" field.</summary>
  public const int IsReportCompleteFieldNumber = 8;
  /// <summary>
  /// Unlike the other scalars, an unset completeness flag reads as true, so a report that omits
  /// field 8 counts as complete.
  /// </summary>
  private readonly static bool IsReportCompleteDefaultValue = true;

  private bool isReportComplete_;
  public bool IsReportComplete {
    get { if ((_hasBits0 & 32) != 0) { return isReportComplete_; } else { return IsReportCompleteDefaultValue; } }
    set {
      _hasBits0 |= 32;
      isReportComplete_ = value;
    }
  }
  /// <summary>Gets whether the "is_report_complete" field is set</summary>
  public bool HasIsReportComplete {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "is_report_complete" field</summary>
  public void ClearIsReportComplete() {
    _hasBits0 &= ~32;
  }

  public override bool Equals(object other) {
    return Equals(other as OptionCalculationReport);
  }

  public bool Equals(OptionCalculationReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RequestId != other.RequestId) return false;
    if (StatusCode != other.StatusCode) return false;
    if (UpToUtcTime != other.UpToUtcTime) return false;
    // Doubles are compared by their bit pattern, so two NaN values with the same bits count as
    // equal while 0.0 and -0.0 do not.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(InterestRate, other.InterestRate)) return false;
    if (ScaledUnderlyingPrice != other.ScaledUnderlyingPrice) return false;
    if(!values_.Equals(other.values_)) return false;
    if (!object.Equals(Details, other.Details)) return false;
    if (IsReportComplete != other.IsReportComplete) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Each field present is XORed into the hash; fields left unset add nothing.
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    if (HasStatusCode) hash ^= StatusCode.GetHashCode();
    if (HasUpToUtcTime) hash ^= UpToUtcTime.GetHashCode();
    if (HasInterestRate) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(InterestRate);
    if (HasScaledUnderlyingPrice) hash ^= ScaledUnderlyingPrice.GetHashCode();
    hash ^= values_.GetHashCode();
    if (details_ != null) hash ^= Details.GetHashCode();
    if (HasIsReportComplete) hash ^= IsReportComplete.GetHashCode();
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

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasRequestId) {
      output.WriteRawTag(8);
      output.WriteUInt32(RequestId);
    }
    if (HasStatusCode) {
      output.WriteRawTag(16);
      output.WriteUInt32(StatusCode);
    }
    if (HasUpToUtcTime) {
      output.WriteRawTag(24);
      output.WriteInt64(UpToUtcTime);
    }
    if (HasInterestRate) {
      // Tag 33 is (4 << 3) | 1, the fixed 64-bit wire type, so the rate always takes eight bytes
      // after its tag.
      output.WriteRawTag(33);
      output.WriteDouble(InterestRate);
    }
    if (HasScaledUnderlyingPrice) {
      output.WriteRawTag(40);
      // Zigzag encoding keeps small negative prices short; for example, -1 is encoded as 1 and
      // takes one byte.
      output.WriteSInt64(ScaledUnderlyingPrice);
    }
    values_.WriteTo(ref output, _repeated_values_codec);
    if (details_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(Details);
    }
    if (HasIsReportComplete) {
      output.WriteRawTag(64);
      output.WriteBool(IsReportComplete);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasRequestId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestId);
    }
    if (HasStatusCode) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StatusCode);
    }
    if (HasUpToUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(UpToUtcTime);
    }
    if (HasInterestRate) {
      // One tag byte plus the fixed eight bytes of a double, regardless of the value.
      size += 1 + 8;
    }
    if (HasScaledUnderlyingPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledUnderlyingPrice);
    }
    size += values_.CalculateSize(_repeated_values_codec);
    if (details_ != null) {
      // Tag byte plus the nested message's length prefix and body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Details);
    }
    if (HasIsReportComplete) {
      // One tag byte plus one varint byte for the boolean.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(OptionCalculationReport other) {
    if (other == null) {
      return;
    }
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    if (other.HasStatusCode) {
      StatusCode = other.StatusCode;
    }
    if (other.HasUpToUtcTime) {
      UpToUtcTime = other.UpToUtcTime;
    }
    if (other.HasInterestRate) {
      InterestRate = other.InterestRate;
    }
    if (other.HasScaledUnderlyingPrice) {
      ScaledUnderlyingPrice = other.ScaledUnderlyingPrice;
    }
    // Entries from other are appended after existing ones, never replaced or deduplicated.
    values_.Add(other.values_);
    // Details is merged field by field into an existing instance instead of being replaced, and a
    // new one is created only when this instance has none.
    if (other.details_ != null) {
      if (details_ == null) {
        Details = new global::Shared1.Text();
      }
      Details.MergeFrom(other.Details);
    }
    if (other.HasIsReportComplete) {
      IsReportComplete = other.IsReportComplete;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // A tag with wire type 4 closes a group, which ends this message's parsing early and leaves
    // the remaining input to the caller.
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
          StatusCode = input.ReadUInt32();
          break;
        }
        case 24: {
          UpToUtcTime = input.ReadInt64();
          break;
        }
        case 33: {
          InterestRate = input.ReadDouble();
          break;
        }
        case 40: {
          ScaledUnderlyingPrice = input.ReadSInt64();
          break;
        }
        case 50: {
          values_.AddEntriesFrom(ref input, _repeated_values_codec);
          break;
        }
        case 58: {
          // A repeated details field in the input merges into the same instance, matching how
          // MergeFrom combines two objects.
          if (details_ == null) {
            Details = new global::Shared1.Text();
          }
          input.ReadMessage(Details);
          break;
        }
        case 64: {
          IsReportComplete = input.ReadBool();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the OptionCalculationReport message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Codes fall into two ranges, 1 to 4 and 101 to 107; since the StatusCode property is a uint,
    /// callers have to cast between it and these names.
    /// </summary>
    public enum StatusCode {
      [pbr::OriginalName("STATUS_CODE_SUBSCRIBED")] Subscribed = 1,
      [pbr::OriginalName("STATUS_CODE_DROPPED")] Dropped = 2,
      [pbr::OriginalName("STATUS_CODE_UPDATE")] Update = 3,
      [pbr::OriginalName("STATUS_CODE_DISCONNECTED")] Disconnected = 4,
      [pbr::OriginalName("STATUS_CODE_FAILURE")] Failure = 101,
      [pbr::OriginalName("STATUS_CODE_INVALID_PARAMS")] InvalidParams = 102,
      [pbr::OriginalName("STATUS_CODE_ACCESS_DENIED")] AccessDenied = 103,
      [pbr::OriginalName("STATUS_CODE_SUBSCRIPTION_LIMIT_VIOLATION")] SubscriptionLimitViolation = 104,
      [pbr::OriginalName("STATUS_CODE_REQUEST_RATE_LIMIT_VIOLATION")] RequestRateLimitViolation = 105,
      [pbr::OriginalName("STATUS_CODE_DELETED")] Deleted = 106,
      [pbr::OriginalName("STATUS_CODE_CONTRIBUTOR_REQUIRED")] ContributorRequired = 107,
    }

  }
  #endregion

}

}

#endregion Designer generated code
