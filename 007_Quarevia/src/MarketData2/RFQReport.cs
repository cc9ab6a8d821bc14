/*
 * Holds a six-field protobuf message and converts it to and from the protobuf binary wire format.
 * The three uint fields track presence in bits 1, 2 and 4 of _hasBits0, and the two strings and
 * the nested Details message count as set when non-null. Writing goes through WriteTo into
 * InternalWriteTo, and CalculateSize predicts the length. Reading goes through
 * MergeFrom(CodedInputStream) or Parser into InternalMergeFrom. Clone, Equals, GetHashCode and
 * MergeFrom follow the same presence rules and carry unknown fields through.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RFQReport : pb::IMessage<RFQReport>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds an empty RFQReport, which parsing then fills in.
  /// </summary>
  private static readonly pb::MessageParser<RFQReport> _parser = new pb::MessageParser<RFQReport>(() => new RFQReport());
  /// <summary>
  /// Holds unrecognized fields from parsing so they survive cloning, merging, comparison and
  /// re-serialization. It stays null until one is met.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 for ClientRequestId, 2 for StatusCode and 4 for
  /// EffectiveRegulatoryAlgorithmId.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RFQReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 14 must match this message's position in the package reflection descriptor's message
    // list.
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[14]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RFQReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Scalars, strings and presence bits are copied directly; only Details is cloned, so editing the
  /// copy's Details leaves the original untouched.
  /// </summary>
  public RFQReport(RFQReport other) : this() {
    _hasBits0 = other._hasBits0;
    clientRequestId_ = other.clientRequestId_;
    exchangeRequestId_ = other.exchangeRequestId_;
    statusCode_ = other.statusCode_;
    details_ = other.details_ != null ? other.details_.Clone() : null;
    effectiveRegulatoryAlgorithmId_ = other.effectiveRegulatoryAlgorithmId_;
    operatorId_ = other.operatorId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RFQReport Clone() {
    return new RFQReport(this);
  }

  /// <summary>Field number for the "client_request_id" field.</summary>
  public const int ClientRequestIdFieldNumber = 1;
  private readonly static uint ClientRequestIdDefaultValue = 0;

  private uint clientRequestId_;
  public uint ClientRequestId {
    // Returns 0 unless bit 1 is set, so a stored value that was later cleared is hidden.
    get { if ((_hasBits0 & 1) != 0) { return clientRequestId_; } else { return ClientRequestIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      clientRequestId_ = value;
    }
  }
  /// <summary>Gets whether the "client_request_id" field is set</summary>
  public bool HasClientRequestId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "client_request_id" field</summary>
  public void ClearClientRequestId() {
    // Only the bit is cleared; clientRequestId_ keeps its value but is no longer read, written or
    // hashed.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "exchange_request_id" field.</summary>
  public const int ExchangeRequestIdFieldNumber = 2;
  private readonly static string ExchangeRequestIdDefaultValue = "";

  private string exchangeRequestId_;
  public string ExchangeRequestId {
    // An unset field reads as empty string; use HasExchangeRequestId to tell unset from empty.
    get { return exchangeRequestId_ ?? ExchangeRequestIdDefaultValue; }
    set {
      // Null is rejected; ClearExchangeRequestId is the way to unset.
      exchangeRequestId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "exchange_request_id" field is set</summary>
  public bool HasExchangeRequestId {
    get { return exchangeRequestId_ != null; }
  }
  /// <summary>Clears the value of the "exchange_request_id" field</summary>
  public void ClearExchangeRequestId() {
    exchangeRequestId_ = null;
  }

  /// <summary>Field number for the "status_code" field.</summary>
  public const int StatusCodeFieldNumber = 3;
  private readonly static uint StatusCodeDefaultValue = 0;

  private uint statusCode_;
  public uint StatusCode {
    // Bit 2 gates this value, so a stored 101 reads as 0 after ClearStatusCode.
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
  public const int DetailsFieldNumber = 4;
  private global::Shared1.Text details_;
  /// <summary>
  /// Message field with no Has flag: null means absent, and assigning null removes it.
  /// </summary>
  public global::Shared1.Text Details {
    get { return details_; }
    set {
      details_ = value;
    }
  }

  /// <summary>Field number for the "effective_regulatory_algorithm_id" field.</summary>
  public const int EffectiveRegulatoryAlgorithmIdFieldNumber = 5;
  private readonly static uint EffectiveRegulatoryAlgorithmIdDefaultValue = 0;

  private uint effectiveRegulatoryAlgorithmId_;
  public uint EffectiveRegulatoryAlgorithmId {
    // Bit 4 gates this field the same way the other uint fields are gated.
    get { if ((_hasBits0 & 4) != 0) { return effectiveRegulatoryAlgorithmId_; } else { return EffectiveRegulatoryAlgorithmIdDefaultValue; } }
    set {
      _hasBits0 |= 4;
      effectiveRegulatoryAlgorithmId_ = value;
    }
  }
  /// <summary>Gets whether the "effective_regulatory_algorithm_id" field is set</summary>
  public bool HasEffectiveRegulatoryAlgorithmId {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "effective_regulatory_algorithm_id" field</summary>
  public void ClearEffectiveRegulatoryAlgorithmId() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "operator_id" field.</summary>
  public const int OperatorIdFieldNumber = 6;
  private readonly static string OperatorIdDefaultValue = "";

  private string operatorId_;
  public string OperatorId {
    // Unset reads as empty; HasOperatorId is the only way to tell unset from an explicit empty
    // string.
    get { return operatorId_ ?? OperatorIdDefaultValue; }
    set {
      // Null is rejected here; ClearOperatorId is the way to unset.
      operatorId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "operator_id" field is set</summary>
  public bool HasOperatorId {
    get { return operatorId_ != null; }
  }
  /// <summary>Clears the value of the "operator_id" field</summary>
  public void ClearOperatorId() {
    operatorId_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as RFQReport);
  }

  public bool Equals(RFQReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so each unset field is compared as its default value. Details
    // is compared with object.Equals, which treats two nulls as equal. Unknown fields are compared
    // last.
    if (ClientRequestId != other.ClientRequestId) return false;
    if (ExchangeRequestId != other.ExchangeRequestId) return false;
    if (StatusCode != other.StatusCode) return false;
    if (!object.Equals(Details, other.Details)) return false;
    if (EffectiveRegulatoryAlgorithmId != other.EffectiveRegulatoryAlgorithmId) return false;
    if (OperatorId != other.OperatorId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in only the present fields. For example, a report with just
    // ClientRequestId 7 hashes to 1 ^ 7.GetHashCode().
    int hash = 1;
    if (HasClientRequestId) hash ^= ClientRequestId.GetHashCode();
    if (HasExchangeRequestId) hash ^= ExchangeRequestId.GetHashCode();
    if (HasStatusCode) hash ^= StatusCode.GetHashCode();
    if (details_ != null) hash ^= Details.GetHashCode();
    if (HasEffectiveRegulatoryAlgorithmId) hash ^= EffectiveRegulatoryAlgorithmId.GetHashCode();
    if (HasOperatorId) hash ^= OperatorId.GetHashCode();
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
  /// Each present field is written in field-number order after its tag, (field &lt;&lt; 3) | wire
  /// type. For example, 8 is field 1 varint (1&lt;&lt;3|0), 18 is field 2 length-delimited
  /// (2&lt;&lt;3|2), 40 is field 5 varint (5&lt;&lt;3|0), and 50 is field 6 length-delimited
  /// (6&lt;&lt;3|2).
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasClientRequestId) {
      output.WriteRawTag(8);
      output.WriteUInt32(ClientRequestId);
    }
    if (HasExchangeRequestId) {
      output.WriteRawTag(18);
      output.WriteString(ExchangeRequestId);
    }
    if (HasStatusCode) {
      output.WriteRawTag(24);
      output.WriteUInt32(StatusCode);
    }
    if (details_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(Details);
    }
    if (HasEffectiveRegulatoryAlgorithmId) {
      output.WriteRawTag(40);
      output.WriteUInt32(EffectiveRegulatoryAlgorithmId);
    }
    if (HasOperatorId) {
      output.WriteRawTag(50);
      output.WriteString(OperatorId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Sums one tag byte plus the encoded value for each present field, and must stay in step with
  /// InternalWriteTo. For example, ClientRequestId 300 costs 1 tag byte plus a 2-byte varint, which
  /// is 3 bytes.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasClientRequestId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ClientRequestId);
    }
    if (HasExchangeRequestId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ExchangeRequestId);
    }
    if (HasStatusCode) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StatusCode);
    }
    if (details_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Details);
    }
    if (HasEffectiveRegulatoryAlgorithmId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EffectiveRegulatoryAlgorithmId);
    }
    if (HasOperatorId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OperatorId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Scalars and strings set in other overwrite this instance's values. Details is merged field by
  /// field into the existing instance, which is created first when absent. A null other is ignored.
  /// </summary>
  public void MergeFrom(RFQReport other) {
    if (other == null) {
      return;
    }
    if (other.HasClientRequestId) {
      ClientRequestId = other.ClientRequestId;
    }
    if (other.HasExchangeRequestId) {
      ExchangeRequestId = other.ExchangeRequestId;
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
    if (other.HasEffectiveRegulatoryAlgorithmId) {
      EffectiveRegulatoryAlgorithmId = other.EffectiveRegulatoryAlgorithmId;
    }
    if (other.HasOperatorId) {
      OperatorId = other.OperatorId;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Loops until ReadTag returns 0 at end of input. A field repeated on the wire keeps its last
  /// scalar value, while repeated Details data merges into one instance.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 closes a group, so parsing stops and returns to the enclosing reader.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unmatched tags, including a known field number sent with another wire type, are kept
          // rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          ClientRequestId = input.ReadUInt32();
          break;
        }
        case 18: {
          ExchangeRequestId = input.ReadString();
          break;
        }
        case 24: {
          StatusCode = input.ReadUInt32();
          break;
        }
        case 34: {
          // Details is created only when missing, so a second Details on the wire merges into the
          // first instead of replacing it.
          if (details_ == null) {
            Details = new global::Shared1.Text();
          }
          input.ReadMessage(Details);
          break;
        }
        case 40: {
          EffectiveRegulatoryAlgorithmId = input.ReadUInt32();
          break;
        }
        case 50: {
          OperatorId = input.ReadString();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the RFQReport message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Success is 0, the same value the StatusCode getter returns when unset, while failure values
    /// start at 101. The StatusCode property is a plain uint, so any mapping to this enum is left
    /// to the caller.
    /// </summary>
    public enum StatusCode {
      [pbr::OriginalName("STATUS_CODE_SUCCESS")] Success = 0,
      [pbr::OriginalName("STATUS_CODE_FAILURE")] Failure = 101,
      [pbr::OriginalName("STATUS_CODE_INVALID_PARAMS")] InvalidParams = 102,
      [pbr::OriginalName("STATUS_CODE_NOT_SUPPORTED_FOR_CONTRACT")] NotSupportedForContract = 103,
    }

  }
  #endregion

}

}

#endregion Designer generated code
