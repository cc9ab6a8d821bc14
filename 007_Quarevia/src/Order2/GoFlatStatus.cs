/*
 * Defines a protobuf message reporting the status of a request. It carries the request and account
 * ids, a numeric status code, a Text details message, and two Decimal remaining quantities, one
 * for orders and one for positions. The three numeric fields record presence in bits 1, 2 and 4 of
 * _hasBits0, while the three message fields use null for absent. Parsing runs through
 * InternalMergeFrom into the setters and writing runs through InternalWriteTo, with CalculateSize
 * mirroring the writer. Unrecognised tags are carried along in _unknownFields. A nested StatusCode
 * enum names three outcomes, but the field itself is a plain uint.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class GoFlatStatus : pb::IMessage<GoFlatStatus>, pb::IBufferMessage {
  private static readonly pb::MessageParser<GoFlatStatus> _parser = new pb::MessageParser<GoFlatStatus>(() => new GoFlatStatus());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 is request_id, bit 2 is account_id and bit 4 is status_code. Each setter ORs in its bit,
  /// and each Clear method masks it off.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<GoFlatStatus> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 26 must match this message's position in the Order2 file's message list.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[26]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public GoFlatStatus() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits and plain values. details and both quantity messages are duplicated
  /// through their Clone calls, so the copy holds its own instances.
  /// </summary>
  public GoFlatStatus(GoFlatStatus other) : this() {
    _hasBits0 = other._hasBits0;
    requestId_ = other.requestId_;
    accountId_ = other.accountId_;
    statusCode_ = other.statusCode_;
    details_ = other.details_ != null ? other.details_.Clone() : null;
    remainingOrdersQty_ = other.remainingOrdersQty_ != null ? other.remainingOrdersQty_.Clone() : null;
    remainingPositionsQty_ = other.remainingPositionsQty_ != null ? other.remainingPositionsQty_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public GoFlatStatus Clone() {
    return new GoFlatStatus(this);
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 1;
  private readonly static uint RequestIdDefaultValue = 0;

  private uint requestId_;
  public uint RequestId {
    // Returns 0 while bit 1 is clear, so an unset id and an id of 0 read the same; HasRequestId
    // tells them apart.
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
    // Drops only the bit. requestId_ keeps its old value, but nothing reads it while the bit is
    // clear.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 2;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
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

  /// <summary>Field number for the "status_code" field.</summary>
  public const int StatusCodeFieldNumber = 3;
  private readonly static uint StatusCodeDefaultValue = 0;

  private uint statusCode_;
  public uint StatusCode {
    // Any uint is accepted here; nothing limits it to the values of the nested StatusCode enum.
    get { if ((_hasBits0 & 4) != 0) { return statusCode_; } else { return StatusCodeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      statusCode_ = value;
    }
  }
  /// <summary>Gets whether the "status_code" field is set</summary>
  public bool HasStatusCode {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "status_code" field</summary>
  public void ClearStatusCode() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "details" field.</summary>
  public const int DetailsFieldNumber = 4;
  /// <summary>
  /// Null means no details, and MergeFrom and parsing create an empty instance on first use.
  /// </summary>
  private global::Shared1.Text details_;
  public global::Shared1.Text Details {
    get { return details_; }
    set {
      details_ = value;
    }
  }

  /// <summary>Field number for the "remaining_orders_qty" field.</summary>
  public const int RemainingOrdersQtyFieldNumber = 5;
  private global::Quarevia.Decimal remainingOrdersQty_;
  public global::Quarevia.Decimal RemainingOrdersQty {
    get { return remainingOrdersQty_; }
    set {
      remainingOrdersQty_ = value;
    }
  }

  /// <summary>Field number for the "remaining_positions_qty" field.</summary>
  public const int RemainingPositionsQtyFieldNumber = 6;
  private global::Quarevia.Decimal remainingPositionsQty_;
  public global::Quarevia.Decimal RemainingPositionsQty {
    get { return remainingPositionsQty_; }
    set {
      remainingPositionsQty_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as GoFlatStatus);
  }

  /// <summary>
  /// Unset numeric fields compare as 0 through their getters. Message fields use their own Equals:
  /// two nulls are equal, and a null against a set message is unequal.
  /// </summary>
  public bool Equals(GoFlatStatus other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RequestId != other.RequestId) return false;
    if (AccountId != other.AccountId) return false;
    if (StatusCode != other.StatusCode) return false;
    if (!object.Equals(Details, other.Details)) return false;
    if (!object.Equals(RemainingOrdersQty, other.RemainingOrdersQty)) return false;
    if (!object.Equals(RemainingPositionsQty, other.RemainingPositionsQty)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in only the fields that are present.
    int hash = 1;
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasStatusCode) hash ^= StatusCode.GetHashCode();
    if (details_ != null) hash ^= Details.GetHashCode();
    if (remainingOrdersQty_ != null) hash ^= RemainingOrdersQty.GetHashCode();
    if (remainingPositionsQty_ != null) hash ^= RemainingPositionsQty.GetHashCode();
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
  /// Tags 8, 16 and 24 are fields 1 to 3 with wire type 0 (varint). Tags 34, 42 and 50 are fields 4
  /// to 6 with wire type 2 (length-delimited), so each of those messages is preceded by its byte
  /// length.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasRequestId) {
      output.WriteRawTag(8);
      output.WriteUInt32(RequestId);
    }
    if (HasAccountId) {
      output.WriteRawTag(16);
      // Zigzag varint: an account id of -1 is written as 1, which takes one byte.
      output.WriteSInt32(AccountId);
    }
    if (HasStatusCode) {
      output.WriteRawTag(24);
      output.WriteUInt32(StatusCode);
    }
    if (details_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(Details);
    }
    if (remainingOrdersQty_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(RemainingOrdersQty);
    }
    if (remainingPositionsQty_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(RemainingPositionsQty);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must total exactly what InternalWriteTo writes. Varint fields cost 1 tag byte plus 1 to 5
  /// bytes. A request id of 300 takes 1 + 2 = 3 bytes, because 300 needs two 7-bit groups.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasRequestId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestId);
    }
    if (HasAccountId) {
      // ComputeSInt32Size sizes the zigzagged value, so an account id of 64 becomes 128 and needs
      // 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasStatusCode) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StatusCode);
    }
    if (details_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Details);
    }
    if (remainingOrdersQty_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RemainingOrdersQty);
    }
    if (remainingPositionsQty_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RemainingPositionsQty);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies each numeric field that other has set. Each present message in other is merged into
  /// this one's, which is created first if absent. A null other changes nothing.
  /// </summary>
  public void MergeFrom(GoFlatStatus other) {
    if (other == null) {
      return;
    }
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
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
    if (other.remainingOrdersQty_ != null) {
      if (remainingOrdersQty_ == null) {
        RemainingOrdersQty = new global::Quarevia.Decimal();
      }
      RemainingOrdersQty.MergeFrom(other.RemainingOrdersQty);
    }
    if (other.remainingPositionsQty_ != null) {
      if (remainingPositionsQty_ == null) {
        RemainingPositionsQty = new global::Quarevia.Decimal();
      }
      RemainingPositionsQty.MergeFrom(other.RemainingPositionsQty);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Reads until ReadTag returns 0. A repeated scalar tag leaves the last value, and a repeated
    // message tag merges into the existing instance.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Keeps unrecognised tags so that a later write emits them again after the known fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          RequestId = input.ReadUInt32();
          break;
        }
        case 16: {
          AccountId = input.ReadSInt32();
          break;
        }
        case 24: {
          StatusCode = input.ReadUInt32();
          break;
        }
        case 34: {
          if (details_ == null) {
            Details = new global::Shared1.Text();
          }
          input.ReadMessage(Details);
          break;
        }
        case 42: {
          if (remainingOrdersQty_ == null) {
            RemainingOrdersQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(RemainingOrdersQty);
          break;
        }
        case 50: {
          if (remainingPositionsQty_ == null) {
            RemainingPositionsQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(RemainingPositionsQty);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the GoFlatStatus message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Names for the uint status_code field: a received 0 matches Completed, 1 matches TimedOut and
    /// 2 matches Failed. Values outside these have no name here but still parse into the field.
    /// </summary>
    public enum StatusCode {
      [pbr::OriginalName("STATUS_CODE_COMPLETED")] Completed = 0,
      [pbr::OriginalName("STATUS_CODE_TIMED_OUT")] TimedOut = 1,
      [pbr::OriginalName("STATUS_CODE_FAILED")] Failed = 2,
    }

  }
  #endregion

}

}

#endregion Designer generated code
