/*
 * Represents an approval decision on an order and serialises it in the protobuf wire format. It
 * holds an order id, an account id, an action number, a timestamp, an optional side allocation and
 * a list of named extra attributes. Reading enters through Parser or MergeFrom(CodedInputStream)
 * into InternalMergeFrom, and writing goes through WriteTo into InternalWriteTo. CalculateSize
 * must return exactly the length InternalWriteTo produces. The two number fields record presence
 * in _hasBits0, the string and messages in non-null references, and the attribute list has only a
 * length. Unrecognised fields are kept in _unknownFields and written back unchanged.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ApproveOrder : pb::IMessage<ApproveOrder>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ApproveOrder> _parser = new pb::MessageParser<ApproveOrder>(() => new ApproveOrder());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks AccountId as set and bit 2 marks Action; clearing a field only drops its bit.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ApproveOrder> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[34]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ApproveOrder() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits along with the values, so the copy reports the same Has* state. The
  /// timestamp, side allocation, attribute list and unknown fields are cloned rather than shared.
  /// </summary>
  public ApproveOrder(ApproveOrder other) : this() {
    _hasBits0 = other._hasBits0;
    orderId_ = other.orderId_;
    accountId_ = other.accountId_;
    action_ = other.action_;
    whenUtcTimestamp_ = other.whenUtcTimestamp_ != null ? other.whenUtcTimestamp_.Clone() : null;
    sideAllocation_ = other.sideAllocation_ != null ? other.sideAllocation_.Clone() : null;
    extraAttributes_ = other.extraAttributes_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ApproveOrder Clone() {
    return new ApproveOrder(this);
  }

  /// <summary>Field number for the "order_id" field.</summary>
  public const int OrderIdFieldNumber = 1;
  private readonly static string OrderIdDefaultValue = "";

  private string orderId_;
  public string OrderId {
    get { return orderId_ ?? OrderIdDefaultValue; }
    set {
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
    // Reads 0 while bit 1 is clear, even if accountId_ still holds a value from before
    // ClearAccountId.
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

  /// <summary>Field number for the "action" field.</summary>
  public const int ActionFieldNumber = 3;
  private readonly static uint ActionDefaultValue = 0;

  private uint action_;
  /// <summary>
  /// A plain uint: any number is stored and sent as given, and nothing here ties it to the nested
  /// Action enum.
  /// </summary>
  public uint Action {
    get { if ((_hasBits0 & 2) != 0) { return action_; } else { return ActionDefaultValue; } }
    set {
      _hasBits0 |= 2;
      action_ = value;
    }
  }
  /// <summary>Gets whether the "action" field is set</summary>
  public bool HasAction {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "action" field</summary>
  public void ClearAction() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "when_utc_timestamp" field.</summary>
  public const int WhenUtcTimestampFieldNumber = 4;
  private global::Google.Protobuf.WellKnownTypes.Timestamp whenUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp WhenUtcTimestamp {
    get { return whenUtcTimestamp_; }
    set {
      whenUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "side_allocation" field.</summary>
  public const int SideAllocationFieldNumber = 5;
  private global::Order2.SideAllocation sideAllocation_;
  public global::Order2.SideAllocation SideAllocation {
    get { return sideAllocation_; }
    set {
      sideAllocation_ = value;
    }
  }

  /// <summary>Field number for the "extra_attributes" field.</summary>
  public const int ExtraAttributesFieldNumber = 6;
  /// <summary>
  /// Codec for extra_attributes using tag 50 = (6 &lt;&lt; 3) | 2, one length-delimited entry per
  /// NamedValue.
  /// </summary>
  private static readonly pb::FieldCodec<global::Shared1.NamedValue> _repeated_extraAttributes_codec
      = pb::FieldCodec.ForMessage(50, global::Shared1.NamedValue.Parser);
  private readonly pbc::RepeatedField<global::Shared1.NamedValue> extraAttributes_ = new pbc::RepeatedField<global::Shared1.NamedValue>();
  public pbc::RepeatedField<global::Shared1.NamedValue> ExtraAttributes {
    get { return extraAttributes_; }
  }

  public override bool Equals(object other) {
    return Equals(other as ApproveOrder);
  }

  public bool Equals(ApproveOrder other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (OrderId != other.OrderId) return false;
    if (AccountId != other.AccountId) return false;
    // The getters are compared, so an unset Action and one set to 0 are equal, although only the
    // set one is written out.
    if (Action != other.Action) return false;
    if (!object.Equals(WhenUtcTimestamp, other.WhenUtcTimestamp)) return false;
    if (!object.Equals(SideAllocation, other.SideAllocation)) return false;
    if(!extraAttributes_.Equals(other.extraAttributes_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasOrderId) hash ^= OrderId.GetHashCode();
    // Only present fields contribute; unset number fields add nothing to the hash.
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasAction) hash ^= Action.GetHashCode();
    if (whenUtcTimestamp_ != null) hash ^= WhenUtcTimestamp.GetHashCode();
    if (sideAllocation_ != null) hash ^= SideAllocation.GetHashCode();
    hash ^= extraAttributes_.GetHashCode();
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
    if (HasOrderId) {
      output.WriteRawTag(10);
      output.WriteString(OrderId);
    }
    if (HasAccountId) {
      output.WriteRawTag(16);
      // Zigzag sint32 encoding keeps small negatives short: -1 is written as 1 and 1 as 2, each
      // taking one byte after tag 16 = (2 << 3) | 0.
      output.WriteSInt32(AccountId);
    }
    if (HasAction) {
      output.WriteRawTag(24);
      // A plain unsigned varint under tag 24 = (3 << 3) | 0; values below 128 take one byte.
      output.WriteUInt32(Action);
    }
    if (whenUtcTimestamp_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(WhenUtcTimestamp);
    }
    if (sideAllocation_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(SideAllocation);
    }
    // The attributes come after field 5, so the output stays in field-number order; an empty list
    // emits nothing.
    extraAttributes_.WriteTo(ref output, _repeated_extraAttributes_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
    }
    if (HasAccountId) {
      // The zigzag size matches WriteSInt32 above; for -1 it is 1 byte, whereas the plain int32
      // size would be 10.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasAction) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Action);
    }
    if (whenUtcTimestamp_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(WhenUtcTimestamp);
    }
    if (sideAllocation_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SideAllocation);
    }
    size += extraAttributes_.CalculateSize(_repeated_extraAttributes_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Set number and string fields in other overwrite this one's values. The timestamp and side
  /// allocation are merged into existing or new empty instances, attributes are appended, and
  /// unknown fields are combined.
  /// </summary>
  public void MergeFrom(ApproveOrder other) {
    if (other == null) {
      return;
    }
    if (other.HasOrderId) {
      OrderId = other.OrderId;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.HasAction) {
      Action = other.Action;
    }
    if (other.whenUtcTimestamp_ != null) {
      // Starting from an empty Timestamp means the merge copies only the parts that other sets,
      // rather than replacing the whole value.
      if (whenUtcTimestamp_ == null) {
        WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      WhenUtcTimestamp.MergeFrom(other.WhenUtcTimestamp);
    }
    if (other.sideAllocation_ != null) {
      if (sideAllocation_ == null) {
        SideAllocation = new global::Order2.SideAllocation();
      }
      SideAllocation.MergeFrom(other.SideAllocation);
    }
    extraAttributes_.Add(other.extraAttributes_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 closes an enclosing group, so parsing stops here and leaves the tag to that
    // caller.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          OrderId = input.ReadString();
          break;
        }
        case 16: {
          // Decoded with zigzag to mirror WriteSInt32; for example, a wire value of 3 gives -2.
          AccountId = input.ReadSInt32();
          break;
        }
        case 24: {
          Action = input.ReadUInt32();
          break;
        }
        case 34: {
          if (whenUtcTimestamp_ == null) {
            WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(WhenUtcTimestamp);
          break;
        }
        case 42: {
          // A second occurrence of field 5 merges into the SideAllocation already read instead of
          // replacing it.
          if (sideAllocation_ == null) {
            SideAllocation = new global::Order2.SideAllocation();
          }
          input.ReadMessage(SideAllocation);
          break;
        }
        case 50: {
          // Appends each parsed NamedValue, so attributes from repeated occurrences of tag 50
          // accumulate in stream order.
          extraAttributes_.AddEntriesFrom(ref input, _repeated_extraAttributes_codec);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the ApproveOrder message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Declares approve as 0 and reject as 1. The Action property holds a uint, so these values
    /// reach it only through an explicit cast.
    /// </summary>
    public enum Action {
      [pbr::OriginalName("APPROVE_ORDER_ACTION_APPROVE")] ApproveOrderActionApprove = 0,
      [pbr::OriginalName("APPROVE_ORDER_ACTION_REJECT")] ApproveOrderActionReject = 1,
    }

  }
  #endregion

}

}

#endregion Designer generated code
