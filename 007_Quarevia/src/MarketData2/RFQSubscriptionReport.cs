/*
 * RFQSubscriptionReport carries one report about an RFQ subscription and converts it to and from
 * the protobuf wire format. The report holds a request id, a status code, optional details text, a
 * contract id and a list of RFQ entries. Three scalars record whether they are set in the
 * _hasBits0 mask, Details by a non-null reference, and the RFQ list always exists and is empty by
 * default. Serialising goes through InternalWriteTo and CalculateSize, parsing goes through Parser
 * or MergeFrom into InternalMergeFrom, and unrecognised tags are kept in _unknownFields. The
 * nested Types.StatusCode enum lists named status values, while the StatusCode property itself is
 * stored as a plain uint.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RFQSubscriptionReport : pb::IMessage<RFQSubscriptionReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<RFQSubscriptionReport> _parser = new pb::MessageParser<RFQSubscriptionReport>(() => new RFQSubscriptionReport());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit mask of which fields are set: 1 RequestId, 2 StatusCode, 4 ContractId. Details and the RFQ
  /// list need no bit.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RFQSubscriptionReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The index into the file-level MessageTypes list selects this message's descriptor, which
    // reflection and JsonFormatter use.
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[23]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RFQSubscriptionReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the bit mask and scalars directly, clones Details when it is set, and clones the RFQ
  /// list, so adding to or removing from the copy's list does not change the source.
  /// </summary>
  public RFQSubscriptionReport(RFQSubscriptionReport other) : this() {
    _hasBits0 = other._hasBits0;
    requestId_ = other.requestId_;
    statusCode_ = other.statusCode_;
    details_ = other.details_ != null ? other.details_.Clone() : null;
    contractId_ = other.contractId_;
    requestsForQuotation_ = other.requestsForQuotation_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RFQSubscriptionReport Clone() {
    return new RFQSubscriptionReport(this);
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

  /// <summary>Field number for the "status_code" field.</summary>
  public const int StatusCodeFieldNumber = 2;
  private readonly static uint StatusCodeDefaultValue = 0;

  private uint statusCode_;
  public uint StatusCode {
    // StatusCode is read and written as a uint, not as Types.StatusCode. Any number therefore
    // round-trips, including numbers with no name in the enum; cast to the enum to compare against
    // named values.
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

  /// <summary>Field number for the "details" field.</summary>
  public const int DetailsFieldNumber = 3;
  private global::Shared1.Text details_;
  /// <summary>
  /// Null means the field is not set. The setter accepts null and stores the given reference as is,
  /// without copying.
  /// </summary>
  public global::Shared1.Text Details {
    get { return details_; }
    set {
      details_ = value;
    }
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 4;
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  public uint ContractId {
    get { if ((_hasBits0 & 4) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
    set {
      _hasBits0 |= 4;
      contractId_ = value;
    }
  }
  /// <summary>Gets whether the "contract_id" field is set</summary>
  public bool HasContractId {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "contract_id" field</summary>
  public void ClearContractId() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "requests_for_quotation" field.</summary>
  public const int RequestsForQuotationFieldNumber = 5;
  /// <summary>
  /// Tag 42 is field 5 with wire type 2 (5 &lt;&lt; 3 | 2). The codec writes that tag before each
  /// RFQ and parses each entry with RFQ.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::MarketData2.RFQ> _repeated_requestsForQuotation_codec
      = pb::FieldCodec.ForMessage(42, global::MarketData2.RFQ.Parser);
  /// <summary>
  /// Readonly and created up front, so the list is never null; callers can change its contents but
  /// cannot replace it.
  /// </summary>
  private readonly pbc::RepeatedField<global::MarketData2.RFQ> requestsForQuotation_ = new pbc::RepeatedField<global::MarketData2.RFQ>();
  public pbc::RepeatedField<global::MarketData2.RFQ> RequestsForQuotation {
    get { return requestsForQuotation_; }
  }

  public override bool Equals(object other) {
    return Equals(other as RFQSubscriptionReport);
  }

  public bool Equals(RFQSubscriptionReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RequestId != other.RequestId) return false;
    if (StatusCode != other.StatusCode) return false;
    if (!object.Equals(Details, other.Details)) return false;
    if (ContractId != other.ContractId) return false;
    // The lists are equal only if they have the same count and pairwise-equal elements in the same
    // order.
    if(!requestsForQuotation_.Equals(other.requestsForQuotation_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    if (HasStatusCode) hash ^= StatusCode.GetHashCode();
    if (details_ != null) hash ^= Details.GetHashCode();
    if (HasContractId) hash ^= ContractId.GetHashCode();
    // The list is hashed whether or not it has entries, unlike the optional fields above.
    hash ^= requestsForQuotation_.GetHashCode();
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
    if (details_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(Details);
    }
    if (HasContractId) {
      output.WriteRawTag(32);
      output.WriteUInt32(ContractId);
    }
    // Writes one tag-42 record per RFQ in list order; an empty list writes nothing.
    requestsForQuotation_.WriteTo(ref output, _repeated_requestsForQuotation_codec);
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
    if (details_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Details);
    }
    if (HasContractId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    // Counts the tag and length prefix of every entry as well as its contents.
    size += requestsForQuotation_.CalculateSize(_repeated_requestsForQuotation_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(RFQSubscriptionReport other) {
    if (other == null) {
      return;
    }
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    if (other.HasStatusCode) {
      StatusCode = other.StatusCode;
    }
    if (other.details_ != null) {
      if (details_ == null) {
        Details = new global::Shared1.Text();
      }
      Details.MergeFrom(other.Details);
    }
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    // Appends other's entries after this message's own rather than replacing them, so merging the
    // same report twice doubles the list.
    requestsForQuotation_.Add(other.requestsForQuotation_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Each tag-42 record carries one RFQ, which AddEntriesFrom parses and appends, so entries keep
  /// their input order.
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
          StatusCode = input.ReadUInt32();
          break;
        }
        case 26: {
          if (details_ == null) {
            Details = new global::Shared1.Text();
          }
          input.ReadMessage(Details);
          break;
        }
        case 32: {
          ContractId = input.ReadUInt32();
          break;
        }
        case 42: {
          requestsForQuotation_.AddEntriesFrom(ref input, _repeated_requestsForQuotation_codec);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the RFQSubscriptionReport message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Values are 1 to 4 and 101 to 106, with 105 declared before 104. No member has the value 0,
    /// so default(StatusCode) has no name. OriginalName keeps the names used in JSON and
    /// reflection.
    /// </summary>
    public enum StatusCode {
      [pbr::OriginalName("STATUS_CODE_SUBSCRIBED")] Subscribed = 1,
      [pbr::OriginalName("STATUS_CODE_DROPPED")] Dropped = 2,
      [pbr::OriginalName("STATUS_CODE_UPDATE")] Update = 3,
      [pbr::OriginalName("STATUS_CODE_DISCONNECTED")] Disconnected = 4,
      [pbr::OriginalName("STATUS_CODE_FAILURE")] Failure = 101,
      [pbr::OriginalName("STATUS_CODE_INVALID_PARAMS")] InvalidParams = 102,
      [pbr::OriginalName("STATUS_CODE_REQUEST_RATE_LIMIT_VIOLATION")] RequestRateLimitViolation = 103,
      [pbr::OriginalName("STATUS_CODE_SUBSCRIPTION_LIMIT_VIOLATION")] SubscriptionLimitViolation = 105,
      [pbr::OriginalName("STATUS_CODE_NOT_FOUND")] NotFound = 104,
      [pbr::OriginalName("STATUS_CODE_ACCESS_DENIED")] AccessDenied = 106,
    }

  }
  #endregion

}

}

#endregion Designer generated code
