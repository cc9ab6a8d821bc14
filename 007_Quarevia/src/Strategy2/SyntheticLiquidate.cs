/*
 * Holds one protobuf message that names an account, an order id string and a hang id, and gives a
 * time twice: once as an obsolete raw long and once as a Timestamp message. The three numeric
 * scalars share _hasBits0 for presence, while OrderId and WhenUtcTimestamp count as present when
 * non-null. Writing goes from WriteTo to InternalWriteTo, with CalculateSize giving the byte
 * count, and parsing goes from Parser or MergeFrom to InternalMergeFrom. The two time fields are
 * stored, copied, merged and serialized independently, and nothing here converts one into the
 * other.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SyntheticLiquidate : pb::IMessage<SyntheticLiquidate>, pb::IBufferMessage {
  private static readonly pb::MessageParser<SyntheticLiquidate> _parser = new pb::MessageParser<SyntheticLiquidate>(() => new SyntheticLiquidate());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 is AccountId, bit 2 is HangId and bit 4 is WhenUtcTime. OrderId needs no bit because
  /// null already means unset.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<SyntheticLiquidate> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Returns entry 24 of the message list in Strategy2Reflection.Descriptor. If this index
    // pointed elsewhere, reflection and ToString would describe a different message.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[24]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SyntheticLiquidate() {
    OnConstruction();
  }

  partial void OnConstruction();

  public SyntheticLiquidate(SyntheticLiquidate other) : this() {
    _hasBits0 = other._hasBits0;
    accountId_ = other.accountId_;
    // Strings are immutable, so sharing the reference is enough. Only the Timestamp is cloned into
    // a separate object.
    orderId_ = other.orderId_;
    hangId_ = other.hangId_;
    whenUtcTime_ = other.whenUtcTime_;
    whenUtcTimestamp_ = other.whenUtcTimestamp_ != null ? other.whenUtcTimestamp_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public SyntheticLiquidate Clone() {
    return new SyntheticLiquidate(this);
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 1;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    get { if ((_hasBits0 & 1) != 0) { return accountId_; } else { return AccountIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      accountId_ = value;
    }
  }
  /// <summary>Gets whether the "account_id" field is set</summary>
  public bool HasAccountId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "account_id" field</summary>
  public void ClearAccountId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "order_id" field.</summary>
  public const int OrderIdFieldNumber = 2;
  private readonly static string OrderIdDefaultValue = "";

  private string orderId_;
  public string OrderId {
    // An unset OrderId reads as the empty string. HasOrderId stays false until a value is
    // assigned, even if the assigned value is empty.
    get { return orderId_ ?? OrderIdDefaultValue; }
    set {
      // Throws ArgumentNullException on null, so ClearOrderId is the only way to unset the field.
      orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "order_id" field is set</summary>
  public bool HasOrderId {
    get { return orderId_ != null; }
  }
  /// <summary>Clears the value of the "order_id" field</summary>
  public void ClearOrderId() {
    orderId_ = null;
  }

  /// <summary>Field number for the "hang_id" field.</summary>
  public const int HangIdFieldNumber = 3;
  private readonly static int HangIdDefaultValue = 0;

  private int hangId_;
  public int HangId {
    // HangId uses bit 2 rather than bit 1, because bit 1 already belongs to AccountId.
    get { if ((_hasBits0 & 2) != 0) { return hangId_; } else { return HangIdDefaultValue; } }
    set {
      _hasBits0 |= 2;
      hangId_ = value;
    }
  }
  /// <summary>Gets whether the "hang_id" field is set</summary>
  public bool HasHangId {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "hang_id" field</summary>
  public void ClearHangId() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "when_utc_time" field.</summary>
  public const int WhenUtcTimeFieldNumber = 4;
  private readonly static long WhenUtcTimeDefaultValue = 0L;

  private long whenUtcTime_;
  [global::System.ObsoleteAttribute]
  public long WhenUtcTime {
    // Although marked Obsolete, this is still written as tag 32 (field 4, varint) whenever bit 4
    // is set.
    get { if ((_hasBits0 & 4) != 0) { return whenUtcTime_; } else { return WhenUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      whenUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "when_utc_time" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasWhenUtcTime {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "when_utc_time" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearWhenUtcTime() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "when_utc_timestamp" field.</summary>
  public const int WhenUtcTimestampFieldNumber = 5;
  private global::Google.Protobuf.WellKnownTypes.Timestamp whenUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp WhenUtcTimestamp {
    // Assigning null removes the timestamp from output. A non-null Timestamp is written even when
    // it holds zero seconds and zero nanos.
    get { return whenUtcTimestamp_; }
    set {
      whenUtcTimestamp_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as SyntheticLiquidate);
  }

  public bool Equals(SyntheticLiquidate other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (AccountId != other.AccountId) return false;
    // Strings compare by value, so an unset OrderId equals one set to the empty string.
    if (OrderId != other.OrderId) return false;
    if (HangId != other.HangId) return false;
    if (WhenUtcTime != other.WhenUtcTime) return false;
    if (!object.Equals(WhenUtcTimestamp, other.WhenUtcTimestamp)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    // Only present fields feed the hash, each XORed onto a starting value of 1.
    if (HasOrderId) hash ^= OrderId.GetHashCode();
    if (HasHangId) hash ^= HangId.GetHashCode();
    if (HasWhenUtcTime) hash ^= WhenUtcTime.GetHashCode();
    if (whenUtcTimestamp_ != null) hash ^= WhenUtcTimestamp.GetHashCode();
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
  /// Each tag is (field &lt;&lt; 3) | wire type. Tags 8, 24 and 32 are varints for fields 1, 3 and
  /// 4, while 18 and 42 are the length-prefixed fields 2 and 5.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasAccountId) {
      output.WriteRawTag(8);
      output.WriteSInt32(AccountId);
    }
    if (HasOrderId) {
      output.WriteRawTag(18);
      output.WriteString(OrderId);
    }
    if (HasHangId) {
      output.WriteRawTag(24);
      output.WriteSInt32(HangId);
    }
    if (HasWhenUtcTime) {
      output.WriteRawTag(32);
      // SInt64 zigzag encoding keeps small negative values short: -1 becomes 1, which takes one
      // byte.
      output.WriteSInt64(WhenUtcTime);
    }
    if (whenUtcTimestamp_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(WhenUtcTimestamp);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasAccountId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasOrderId) {
      // ComputeStringSize counts the UTF-8 bytes plus their length prefix, so OrderId = "abc" adds
      // 1 + 1 + 3 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
    }
    if (HasHangId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(HangId);
    }
    if (HasWhenUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(WhenUtcTime);
    }
    if (whenUtcTimestamp_ != null) {
      // ComputeMessageSize includes the nested length prefix, which matches what WriteMessage
      // emits in InternalWriteTo.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(WhenUtcTimestamp);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(SyntheticLiquidate other) {
    if (other == null) {
      return;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    // If OrderId is present in other, it replaces ours even when it is empty, because presence
    // rather than content decides.
    if (other.HasOrderId) {
      OrderId = other.OrderId;
    }
    if (other.HasHangId) {
      HangId = other.HangId;
    }
    if (other.HasWhenUtcTime) {
      WhenUtcTime = other.WhenUtcTime;
    }
    if (other.whenUtcTimestamp_ != null) {
      // The incoming Timestamp is merged into the existing instance rather than replacing it, and
      // an empty instance is created first if none exists.
      if (whenUtcTimestamp_ == null) {
        WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      WhenUtcTimestamp.MergeFrom(other.WhenUtcTimestamp);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognized tags are kept and re-emitted after the known fields on write. This
          // includes a known field number that arrives with an unexpected wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          AccountId = input.ReadSInt32();
          break;
        }
        case 18: {
          // ReadString decodes UTF-8, and the setter marks the field present even for an empty
          // string.
          OrderId = input.ReadString();
          break;
        }
        case 24: {
          HangId = input.ReadSInt32();
          break;
        }
        case 32: {
          WhenUtcTime = input.ReadSInt64();
          break;
        }
        case 42: {
          // Repeated tag 42 occurrences merge into one Timestamp instead of keeping only the last
          // one.
          if (whenUtcTimestamp_ == null) {
            WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(WhenUtcTimestamp);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
