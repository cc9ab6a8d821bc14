/*
 * Holds a cancel request as a protobuf message. Its fields are string ids for the order and the
 * original and new client order, a signed account number, an obsolete integer time beside a
 * Timestamp, and a repeated list of NamedValue attributes. Presence of the two numeric fields is
 * kept in the _hasBits0 mask, and presence of the strings by null versus non-null backing fields;
 * hashing, sizing, writing and merging check that presence before using a field. CalculateSize and
 * InternalWriteTo must skip and emit the same fields so a length prefix matches the bytes written.
 * InternalMergeFrom reverses InternalWriteTo using the same tag numbers.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class CancelOrder : pb::IMessage<CancelOrder>, pb::IBufferMessage {
  /// <summary>
  /// Shared by all parsing callers; the factory gives each parse a fresh, empty CancelOrder to
  /// fill.
  /// </summary>
  private static readonly pb::MessageParser<CancelOrder> _parser = new pb::MessageParser<CancelOrder>(() => new CancelOrder());
  /// <summary>
  /// Keeps tags this type doesn't recognise so a read-then-write round trip preserves them; stays
  /// null until the first such field arrives.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence flags for the numeric fields: bit 1 is AccountId, bit 2 is WhenUtcTime. Clearing a
  /// bit leaves the old value in the backing field but hides it behind the default.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<CancelOrder> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Looks the message up by position 13 in Order2Reflection's message list, so that position has
    // to match this type's place there.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[13]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public CancelOrder() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence mask with the raw values, so values hidden by a cleared bit stay hidden in
  /// the copy. Strings are immutable and can be shared. The Timestamp and the attribute list are
  /// cloned so later edits to one message don't reach the other.
  /// </summary>
  public CancelOrder(CancelOrder other) : this() {
    _hasBits0 = other._hasBits0;
    orderId_ = other.orderId_;
    accountId_ = other.accountId_;
    origClOrderId_ = other.origClOrderId_;
    clOrderId_ = other.clOrderId_;
    whenUtcTime_ = other.whenUtcTime_;
    whenUtcTimestamp_ = other.whenUtcTimestamp_ != null ? other.whenUtcTimestamp_.Clone() : null;
    extraAttributes_ = other.extraAttributes_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public CancelOrder Clone() {
    return new CancelOrder(this);
  }

  /// <summary>Field number for the "order_id" field.</summary>
  public const int OrderIdFieldNumber = 1;
  private readonly static string OrderIdDefaultValue = "";

  private string orderId_;
  public string OrderId {
    // An unset id reads as the empty string; use HasOrderId to tell unset from set-to-empty.
    get { return orderId_ ?? OrderIdDefaultValue; }
    set {
      // A null value throws ArgumentNullException; ClearOrderId is the way to unset.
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

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 2;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    // Returns 0 while bit 1 is clear, even if accountId_ still holds an older value.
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

  /// <summary>Field number for the "orig_cl_order_id" field.</summary>
  public const int OrigClOrderIdFieldNumber = 3;
  private readonly static string OrigClOrderIdDefaultValue = "";

  private string origClOrderId_;
  public string OrigClOrderId {
    get { return origClOrderId_ ?? OrigClOrderIdDefaultValue; }
    set {
      origClOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "orig_cl_order_id" field is set</summary>
  public bool HasOrigClOrderId {
    get { return origClOrderId_ != null; }
  }
  /// <summary>Clears the value of the "orig_cl_order_id" field</summary>
  public void ClearOrigClOrderId() {
    origClOrderId_ = null;
  }

  /// <summary>Field number for the "cl_order_id" field.</summary>
  public const int ClOrderIdFieldNumber = 4;
  private readonly static string ClOrderIdDefaultValue = "";

  private string clOrderId_;
  public string ClOrderId {
    get { return clOrderId_ ?? ClOrderIdDefaultValue; }
    set {
      clOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "cl_order_id" field is set</summary>
  public bool HasClOrderId {
    get { return clOrderId_ != null; }
  }
  /// <summary>Clears the value of the "cl_order_id" field</summary>
  public void ClearClOrderId() {
    clOrderId_ = null;
  }

  /// <summary>Field number for the "when_utc_time" field.</summary>
  public const int WhenUtcTimeFieldNumber = 5;
  private readonly static long WhenUtcTimeDefaultValue = 0L;

  private long whenUtcTime_;
  /// <summary>
  /// Marked obsolete; field 6 holds a Timestamp beside it, and nothing here keeps the two in step,
  /// so a message may carry either, both or neither.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public long WhenUtcTime {
    get { if ((_hasBits0 & 2) != 0) { return whenUtcTime_; } else { return WhenUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      whenUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "when_utc_time" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasWhenUtcTime {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "when_utc_time" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearWhenUtcTime() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "when_utc_timestamp" field.</summary>
  public const int WhenUtcTimestampFieldNumber = 6;
  /// <summary>
  /// Presence here is nullity, not a mask bit: the getter returns null when unset rather than an
  /// empty Timestamp.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp whenUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp WhenUtcTimestamp {
    get { return whenUtcTimestamp_; }
    set {
      whenUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "extra_attributes" field.</summary>
  public const int ExtraAttributesFieldNumber = 7;
  /// <summary>
  /// Tag 58 is field 7 with wire type 2 (7 &lt;&lt; 3 | 2); each attribute is written as its own
  /// length-delimited entry under that tag.
  /// </summary>
  private static readonly pb::FieldCodec<global::Shared1.NamedValue> _repeated_extraAttributes_codec
      = pb::FieldCodec.ForMessage(58, global::Shared1.NamedValue.Parser);
  /// <summary>
  /// Readonly and never null; callers add to or clear the list through ExtraAttributes rather than
  /// replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::Shared1.NamedValue> extraAttributes_ = new pbc::RepeatedField<global::Shared1.NamedValue>();
  public pbc::RepeatedField<global::Shared1.NamedValue> ExtraAttributes {
    get { return extraAttributes_; }
  }

  public override bool Equals(object other) {
    return Equals(other as CancelOrder);
  }

  /// <summary>
  /// Compares through the getters, so an unset string equals one set to the empty string. The
  /// attribute lists must match element by element in order, and unknown fields are compared too.
  /// </summary>
  public bool Equals(CancelOrder other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (OrderId != other.OrderId) return false;
    if (AccountId != other.AccountId) return false;
    if (OrigClOrderId != other.OrigClOrderId) return false;
    if (ClOrderId != other.ClOrderId) return false;
    if (WhenUtcTime != other.WhenUtcTime) return false;
    if (!object.Equals(WhenUtcTimestamp, other.WhenUtcTimestamp)) return false;
    if(!extraAttributes_.Equals(other.extraAttributes_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in the hash of each field that is present, then the attribute list and
  /// any unknown fields.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (HasOrderId) hash ^= OrderId.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasOrigClOrderId) hash ^= OrigClOrderId.GetHashCode();
    if (HasClOrderId) hash ^= ClOrderId.GetHashCode();
    if (HasWhenUtcTime) hash ^= WhenUtcTime.GetHashCode();
    if (whenUtcTimestamp_ != null) hash ^= WhenUtcTimestamp.GetHashCode();
    hash ^= extraAttributes_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // Renders diagnostic JSON, which is also what the DebuggerDisplay attribute on the class
    // shows.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes present fields in field-number order, each as a one-byte tag and then the value;
  /// unknown fields go last. A tag is field &lt;&lt; 3 | wire type: 10 is 1 &lt;&lt; 3 | 2
  /// (length-delimited) and 16 is 2 &lt;&lt; 3 | 0 (varint). AccountId and WhenUtcTime use ZigZag
  /// encoding, so -1 goes out as varint 1 in one byte instead of ten.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasOrderId) {
      output.WriteRawTag(10);
      output.WriteString(OrderId);
    }
    if (HasAccountId) {
      output.WriteRawTag(16);
      output.WriteSInt32(AccountId);
    }
    if (HasOrigClOrderId) {
      output.WriteRawTag(26);
      output.WriteString(OrigClOrderId);
    }
    if (HasClOrderId) {
      output.WriteRawTag(34);
      output.WriteString(ClOrderId);
    }
    if (HasWhenUtcTime) {
      output.WriteRawTag(40);
      output.WriteSInt64(WhenUtcTime);
    }
    if (whenUtcTimestamp_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(WhenUtcTimestamp);
    }
    extraAttributes_.WriteTo(ref output, _repeated_extraAttributes_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must mirror InternalWriteTo field for field. Each added 1 is the single tag byte, which holds
  /// for field numbers up to 15, and ComputeStringSize includes the length prefix. For OrderId "A1"
  /// that is 1 + (1 + 2) = 4 bytes.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
    }
    if (HasAccountId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasOrigClOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrigClOrderId);
    }
    if (HasClOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClOrderId);
    }
    if (HasWhenUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(WhenUtcTime);
    }
    if (whenUtcTimestamp_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(WhenUtcTimestamp);
    }
    size += extraAttributes_.CalculateSize(_repeated_extraAttributes_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Present strings and numbers in other overwrite ours, and absent ones leave ours alone. A
  /// Timestamp in other is merged into ours, which is created empty first if missing. Attributes
  /// are appended, not replaced, and a null other does nothing.
  /// </summary>
  public void MergeFrom(CancelOrder other) {
    if (other == null) {
      return;
    }
    if (other.HasOrderId) {
      OrderId = other.OrderId;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.HasOrigClOrderId) {
      OrigClOrderId = other.OrigClOrderId;
    }
    if (other.HasClOrderId) {
      ClOrderId = other.ClOrderId;
    }
    if (other.HasWhenUtcTime) {
      WhenUtcTime = other.WhenUtcTime;
    }
    if (other.whenUtcTimestamp_ != null) {
      if (whenUtcTimestamp_ == null) {
        WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      WhenUtcTimestamp.MergeFrom(other.WhenUtcTimestamp);
    }
    extraAttributes_.Add(other.extraAttributes_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of the input. A later string or number replaces
  /// an earlier one, a later Timestamp merges into the one already there, and each tag 58 appends
  /// one attribute.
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
          // Any tag not listed, including a known field number sent with another wire type, is
          // kept in _unknownFields rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          OrderId = input.ReadString();
          break;
        }
        case 16: {
          // ReadSInt32 undoes ZigZag to match WriteSInt32; a plain varint read would turn the
          // encoded 1 for -1 into 1.
          AccountId = input.ReadSInt32();
          break;
        }
        case 26: {
          OrigClOrderId = input.ReadString();
          break;
        }
        case 34: {
          ClOrderId = input.ReadString();
          break;
        }
        case 40: {
          WhenUtcTime = input.ReadSInt64();
          break;
        }
        case 50: {
          // Creating the Timestamp only when absent lets a second tag 50 merge into the first
          // instead of replacing it.
          if (whenUtcTimestamp_ == null) {
            WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(WhenUtcTimestamp);
          break;
        }
        case 58: {
          extraAttributes_.AddEntriesFrom(ref input, _repeated_extraAttributes_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
