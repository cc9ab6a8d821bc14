/*
 * RFQRequest holds one request-for-quote message and converts it to and from the protobuf binary
 * wire format using Google.Protobuf. Scalar fields record whether they are set in the _hasBits0
 * bit mask, string fields by being non-null, and the three message fields (Size and the two
 * timestamps) by a non-null reference. GetHashCode, InternalWriteTo, CalculateSize and MergeFrom
 * all use these same tests to decide which fields to include. Writing runs from WriteTo into
 * InternalWriteTo, and reading runs from Parser or MergeFrom(CodedInputStream) into
 * InternalMergeFrom. Tags that InternalMergeFrom does not recognise are kept in _unknownFields, so
 * they survive a parse-and-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RFQRequest : pb::IMessage<RFQRequest>, pb::IBufferMessage {
  /// <summary>
  /// One parser shared by all callers; its factory creates an empty RFQRequest, which
  /// InternalMergeFrom then fills from the input.
  /// </summary>
  private static readonly pb::MessageParser<RFQRequest> _parser = new pb::MessageParser<RFQRequest>(() => new RFQRequest());
  /// <summary>
  /// Holds fields read from input whose tags this class does not handle. It stays null until the
  /// first such field arrives, so hashing, writing and sizing check for null before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit mask of which scalar fields are set: 1 ClientRequestId, 2 AccountId, 4 ContractId, 8
  /// IsManual, 16 Side, 32 ClientRegulatoryAlgorithmId. Bits follow the order of the scalar fields,
  /// not their field numbers, so field 8 uses bit 32.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RFQRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The index into the file-level descriptor's MessageTypes list ties this class to its
    // reflection metadata, which JsonFormatter uses in ToString.
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[13]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RFQRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copy constructor used by Clone. The bit mask, value-type fields and strings are copied
  /// directly, and strings are immutable, so sharing them does no harm. Each non-null message field
  /// is cloned, so the copy does not share a mutable sub-message with the source.
  /// </summary>
  public RFQRequest(RFQRequest other) : this() {
    _hasBits0 = other._hasBits0;
    clientRequestId_ = other.clientRequestId_;
    accountId_ = other.accountId_;
    contractId_ = other.contractId_;
    isManual_ = other.isManual_;
    side_ = other.side_;
    size_ = other.size_ != null ? other.size_.Clone() : null;
    executionUtcTimestamp_ = other.executionUtcTimestamp_ != null ? other.executionUtcTimestamp_.Clone() : null;
    clientRegulatoryAlgorithmId_ = other.clientRegulatoryAlgorithmId_;
    expirationUtcTimestamp_ = other.expirationUtcTimestamp_ != null ? other.expirationUtcTimestamp_.Clone() : null;
    senderLocationId_ = other.senderLocationId_;
    senderOperatorId_ = other.senderOperatorId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RFQRequest Clone() {
    return new RFQRequest(this);
  }

  /// <summary>Field number for the "client_request_id" field.</summary>
  public const int ClientRequestIdFieldNumber = 1;
  private readonly static uint ClientRequestIdDefaultValue = 0;

  private uint clientRequestId_;
  public uint ClientRequestId {
    // Returns the stored value only when bit 1 is set. After ClearClientRequestId the old value
    // stays in clientRequestId_, but the getter returns 0 again.
    get { if ((_hasBits0 & 1) != 0) { return clientRequestId_; } else { return ClientRequestIdDefaultValue; } }
    set {
      // Setting any value, even 0, marks the field as set, so a later write emits it: setting 0
      // writes tag 8 followed by a one-byte 0.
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
    // Only the flag is dropped; the backing field keeps its value until the next set overwrites
    // it.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 2;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  /// <summary>
  /// AccountId is the only signed scalar in this message. On the wire it uses sint32 zigzag
  /// encoding (see InternalWriteTo), which keeps small negative ids short.
  /// </summary>
  public int AccountId {
    get { if ((_hasBits0 & 2) != 0) { return accountId_; } else { return AccountIdDefaultValue; } }
    set {
      _hasBits0 |= 2;
      accountId_ = value;
    }
  }
  /// <summary>Gets whether the "account_id" field is set</summary>
  public bool HasAccountId {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "account_id" field</summary>
  public void ClearAccountId() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 3;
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

  /// <summary>Field number for the "is_manual" field.</summary>
  public const int IsManualFieldNumber = 4;
  private readonly static bool IsManualDefaultValue = false;

  private bool isManual_;
  public bool IsManual {
    get { if ((_hasBits0 & 8) != 0) { return isManual_; } else { return IsManualDefaultValue; } }
    set {
      _hasBits0 |= 8;
      isManual_ = value;
    }
  }
  /// <summary>Gets whether the "is_manual" field is set</summary>
  public bool HasIsManual {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "is_manual" field</summary>
  public void ClearIsManual() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "side" field.</summary>
  public const int SideFieldNumber = 5;
  private readonly static uint SideDefaultValue = 0;

  private uint side_;
  public uint Side {
    get { if ((_hasBits0 & 16) != 0) { return side_; } else { return SideDefaultValue; } }
    set {
      _hasBits0 |= 16;
      side_ = value;
    }
  }
  /// <summary>Gets whether the "side" field is set</summary>
  public bool HasSide {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "side" field</summary>
  public void ClearSide() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "size" field.</summary>
  public const int SizeFieldNumber = 6;
  /// <summary>
  /// Message fields have no bit in the mask: null means not set, and the setter accepts null, which
  /// clears the field. Assigning an instance stores that reference, so later changes to the
  /// instance show up in this message.
  /// </summary>
  private global::Quarevia.Decimal size_;
  public global::Quarevia.Decimal Size {
    get { return size_; }
    set {
      size_ = value;
    }
  }

  /// <summary>Field number for the "execution_utc_timestamp" field.</summary>
  public const int ExecutionUtcTimestampFieldNumber = 7;
  private global::Google.Protobuf.WellKnownTypes.Timestamp executionUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp ExecutionUtcTimestamp {
    get { return executionUtcTimestamp_; }
    set {
      executionUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "client_regulatory_algorithm_id" field.</summary>
  public const int ClientRegulatoryAlgorithmIdFieldNumber = 8;
  private readonly static uint ClientRegulatoryAlgorithmIdDefaultValue = 0;

  private uint clientRegulatoryAlgorithmId_;
  public uint ClientRegulatoryAlgorithmId {
    // Uses bit 32 even though its field number is 8, because bits are assigned in the order of the
    // scalar fields.
    get { if ((_hasBits0 & 32) != 0) { return clientRegulatoryAlgorithmId_; } else { return ClientRegulatoryAlgorithmIdDefaultValue; } }
    set {
      _hasBits0 |= 32;
      clientRegulatoryAlgorithmId_ = value;
    }
  }
  /// <summary>Gets whether the "client_regulatory_algorithm_id" field is set</summary>
  public bool HasClientRegulatoryAlgorithmId {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "client_regulatory_algorithm_id" field</summary>
  public void ClearClientRegulatoryAlgorithmId() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "expiration_utc_timestamp" field.</summary>
  public const int ExpirationUtcTimestampFieldNumber = 9;
  private global::Google.Protobuf.WellKnownTypes.Timestamp expirationUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp ExpirationUtcTimestamp {
    get { return expirationUtcTimestamp_; }
    set {
      expirationUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "sender_location_id" field.</summary>
  public const int SenderLocationIdFieldNumber = 10;
  private readonly static string SenderLocationIdDefaultValue = "";

  private string senderLocationId_;
  public string SenderLocationId {
    // Whether a string is set is tracked by null. An unset field reads as the empty default while
    // HasSenderLocationId stays false, and an explicitly assigned empty string counts as set and
    // is written.
    get { return senderLocationId_ ?? SenderLocationIdDefaultValue; }
    set {
      // Null is rejected with an ArgumentNullException; call ClearSenderLocationId to unset the
      // field.
      senderLocationId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "sender_location_id" field is set</summary>
  public bool HasSenderLocationId {
    get { return senderLocationId_ != null; }
  }
  /// <summary>Clears the value of the "sender_location_id" field</summary>
  public void ClearSenderLocationId() {
    senderLocationId_ = null;
  }

  /// <summary>Field number for the "sender_operator_id" field.</summary>
  public const int SenderOperatorIdFieldNumber = 11;
  private readonly static string SenderOperatorIdDefaultValue = "";

  private string senderOperatorId_;
  public string SenderOperatorId {
    get { return senderOperatorId_ ?? SenderOperatorIdDefaultValue; }
    set {
      senderOperatorId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "sender_operator_id" field is set</summary>
  public bool HasSenderOperatorId {
    get { return senderOperatorId_ != null; }
  }
  /// <summary>Clears the value of the "sender_operator_id" field</summary>
  public void ClearSenderOperatorId() {
    senderOperatorId_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as RFQRequest);
  }

  /// <summary>
  /// Compares through the getters, so an unset scalar and one explicitly set to its default compare
  /// equal. Message fields are compared by value with object.Equals, which treats two nulls as
  /// equal, and the unknown fields must match too.
  /// </summary>
  public bool Equals(RFQRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ClientRequestId != other.ClientRequestId) return false;
    if (AccountId != other.AccountId) return false;
    if (ContractId != other.ContractId) return false;
    if (IsManual != other.IsManual) return false;
    if (Side != other.Side) return false;
    if (!object.Equals(Size, other.Size)) return false;
    if (!object.Equals(ExecutionUtcTimestamp, other.ExecutionUtcTimestamp)) return false;
    if (ClientRegulatoryAlgorithmId != other.ClientRegulatoryAlgorithmId) return false;
    if (!object.Equals(ExpirationUtcTimestamp, other.ExpirationUtcTimestamp)) return false;
    if (SenderLocationId != other.SenderLocationId) return false;
    if (SenderOperatorId != other.SenderOperatorId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts from 1 and XORs in only the fields that are set. Fields that are not set add nothing,
  /// and the order of the XORs does not affect the result.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (HasClientRequestId) hash ^= ClientRequestId.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasContractId) hash ^= ContractId.GetHashCode();
    if (HasIsManual) hash ^= IsManual.GetHashCode();
    if (HasSide) hash ^= Side.GetHashCode();
    if (size_ != null) hash ^= Size.GetHashCode();
    if (executionUtcTimestamp_ != null) hash ^= ExecutionUtcTimestamp.GetHashCode();
    if (HasClientRegulatoryAlgorithmId) hash ^= ClientRegulatoryAlgorithmId.GetHashCode();
    if (expirationUtcTimestamp_ != null) hash ^= ExpirationUtcTimestamp.GetHashCode();
    if (HasSenderLocationId) hash ^= SenderLocationId.GetHashCode();
    if (HasSenderOperatorId) hash ^= SenderOperatorId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Passes the stream to the buffer-based writer; the library then calls InternalWriteTo through
  /// IBufferMessage.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes the set fields in field-number order, each preceded by its tag, which is (field number
  /// &lt;&lt; 3) | wire type. For example, 8 is field 1 as a varint and 50 is field 6 as a
  /// length-delimited message. Fields that are not set produce no bytes.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasClientRequestId) {
      output.WriteRawTag(8);
      output.WriteUInt32(ClientRequestId);
    }
    if (HasAccountId) {
      // Tag 16 is field 2 as a varint. WriteSInt32 zigzag-encodes the value, so -1 goes out as 1
      // and takes one byte instead of ten.
      output.WriteRawTag(16);
      output.WriteSInt32(AccountId);
    }
    if (HasContractId) {
      output.WriteRawTag(24);
      output.WriteUInt32(ContractId);
    }
    if (HasIsManual) {
      output.WriteRawTag(32);
      output.WriteBool(IsManual);
    }
    if (HasSide) {
      output.WriteRawTag(40);
      output.WriteUInt32(Side);
    }
    if (size_ != null) {
      // WriteMessage writes the sub-message's length before its bytes, matching wire type 2 in tag
      // 50.
      output.WriteRawTag(50);
      output.WriteMessage(Size);
    }
    if (executionUtcTimestamp_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(ExecutionUtcTimestamp);
    }
    if (HasClientRegulatoryAlgorithmId) {
      output.WriteRawTag(64);
      output.WriteUInt32(ClientRegulatoryAlgorithmId);
    }
    if (expirationUtcTimestamp_ != null) {
      output.WriteRawTag(74);
      output.WriteMessage(ExpirationUtcTimestamp);
    }
    if (HasSenderLocationId) {
      output.WriteRawTag(82);
      output.WriteString(SenderLocationId);
    }
    if (HasSenderOperatorId) {
      output.WriteRawTag(90);
      output.WriteString(SenderOperatorId);
    }
    // Unknown fields are written last, after all known fields, so a parsed message writes them out
    // again.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must match InternalWriteTo case by case, because the library uses this result to size the
  /// output before writing. Each field adds 1 tag byte, since every field number here is at most
  /// 15, plus the size of its encoded value.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasClientRequestId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ClientRequestId);
    }
    if (HasAccountId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasContractId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    if (HasIsManual) {
      // A bool is always one varint byte, so no compute call is needed.
      size += 1 + 1;
    }
    if (HasSide) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Side);
    }
    if (size_ != null) {
      // ComputeMessageSize counts the length prefix as well as the sub-message's own bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Size);
    }
    if (executionUtcTimestamp_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExecutionUtcTimestamp);
    }
    if (HasClientRegulatoryAlgorithmId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ClientRegulatoryAlgorithmId);
    }
    if (expirationUtcTimestamp_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExpirationUtcTimestamp);
    }
    if (HasSenderLocationId) {
      // ComputeStringSize counts the UTF-8 byte length plus its length prefix, not the number of
      // characters.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SenderLocationId);
    }
    if (HasSenderOperatorId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SenderOperatorId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Applies other on top of this message: set scalars and strings overwrite, fields not set in
  /// other leave this message's values untouched, and a null other changes nothing.
  /// </summary>
  public void MergeFrom(RFQRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasClientRequestId) {
      ClientRequestId = other.ClientRequestId;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    if (other.HasIsManual) {
      IsManual = other.IsManual;
    }
    if (other.HasSide) {
      Side = other.Side;
    }
    // Sub-messages are merged field by field rather than replaced. If this message has none, an
    // empty one is created first, so after the merge Size is a separate instance from other.Size.
    if (other.size_ != null) {
      if (size_ == null) {
        Size = new global::Quarevia.Decimal();
      }
      Size.MergeFrom(other.Size);
    }
    if (other.executionUtcTimestamp_ != null) {
      if (executionUtcTimestamp_ == null) {
        ExecutionUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      ExecutionUtcTimestamp.MergeFrom(other.ExecutionUtcTimestamp);
    }
    if (other.HasClientRegulatoryAlgorithmId) {
      ClientRegulatoryAlgorithmId = other.ClientRegulatoryAlgorithmId;
    }
    if (other.expirationUtcTimestamp_ != null) {
      if (expirationUtcTimestamp_ == null) {
        ExpirationUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      ExpirationUtcTimestamp.MergeFrom(other.ExpirationUtcTimestamp);
    }
    if (other.HasSenderLocationId) {
      SenderLocationId = other.SenderLocationId;
    }
    if (other.HasSenderOperatorId) {
      SenderOperatorId = other.SenderOperatorId;
    }
    // Combines both unknown-field sets; the library's MergeFrom accepts either side being null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Goes through ReadRawMessage, which calls InternalMergeFrom; existing values are kept unless
  /// the input sets them.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of input. It switches on the full tag, so a
  /// known field number arriving with a different wire type falls to default and is kept as
  /// unknown.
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
          // An unrecognised tag is stored together with its data, so WriteTo emits it again
          // unchanged.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // If a scalar tag appears more than once, each read overwrites the previous one, so the
          // last value in the input wins.
          ClientRequestId = input.ReadUInt32();
          break;
        }
        case 16: {
          AccountId = input.ReadSInt32();
          break;
        }
        case 24: {
          ContractId = input.ReadUInt32();
          break;
        }
        case 32: {
          IsManual = input.ReadBool();
          break;
        }
        case 40: {
          Side = input.ReadUInt32();
          break;
        }
        case 50: {
          // If field 6 appears more than once, each occurrence is merged into the same Size
          // instance instead of replacing it.
          if (size_ == null) {
            Size = new global::Quarevia.Decimal();
          }
          input.ReadMessage(Size);
          break;
        }
        case 58: {
          if (executionUtcTimestamp_ == null) {
            ExecutionUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(ExecutionUtcTimestamp);
          break;
        }
        case 64: {
          ClientRegulatoryAlgorithmId = input.ReadUInt32();
          break;
        }
        case 74: {
          if (expirationUtcTimestamp_ == null) {
            ExpirationUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(ExpirationUtcTimestamp);
          break;
        }
        case 82: {
          // ReadString decodes UTF-8 and assigns through the setter, which never receives null
          // here.
          SenderLocationId = input.ReadString();
          break;
        }
        case 90: {
          SenderOperatorId = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
