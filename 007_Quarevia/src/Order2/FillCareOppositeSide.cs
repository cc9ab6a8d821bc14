/*
 * Holds a protobuf message with an exec id, an order id, a create-new-order flag, an account id
 * and a repeated list of FillCareOrderLeg messages. The strings track presence with null, while
 * the flag and the account id share _hasBits0 as bits 1 and 2. InternalMergeFrom maps each wire
 * tag onto a setter or appends a leg, and keeps tags it does not recognise. InternalWriteTo writes
 * the set fields and every leg in field-number order, and CalculateSize has to match it.
 * MergeFrom(other) overwrites the set scalars and appends legs.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class FillCareOppositeSide : pb::IMessage<FillCareOppositeSide>, pb::IBufferMessage {
  private static readonly pb::MessageParser<FillCareOppositeSide> _parser = new pb::MessageParser<FillCareOppositeSide>(() => new FillCareOppositeSide());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 flags CreateNewOrder and bit 2 flags AccountId; each is set and cleared without touching
  /// the other.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<FillCareOppositeSide> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[37]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public FillCareOppositeSide() {
    OnConstruction();
  }

  partial void OnConstruction();

  public FillCareOppositeSide(FillCareOppositeSide other) : this() {
    _hasBits0 = other._hasBits0;
    execId_ = other.execId_;
    orderId_ = other.orderId_;
    createNewOrder_ = other.createNewOrder_;
    accountId_ = other.accountId_;
    // The leg list is cloned so the copy can change without affecting the source; _hasBits0 is
    // copied above so both scalar flags keep their presence.
    orderLegs_ = other.orderLegs_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public FillCareOppositeSide Clone() {
    return new FillCareOppositeSide(this);
  }

  /// <summary>Field number for the "exec_id" field.</summary>
  public const int ExecIdFieldNumber = 1;
  private readonly static string ExecIdDefaultValue = "";

  private string execId_;
  public string ExecId {
    get { return execId_ ?? ExecIdDefaultValue; }
    set {
      execId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "exec_id" field is set</summary>
  public bool HasExecId {
    get { return execId_ != null; }
  }
  /// <summary>Clears the value of the "exec_id" field</summary>
  public void ClearExecId() {
    execId_ = null;
  }

  /// <summary>Field number for the "order_id" field.</summary>
  public const int OrderIdFieldNumber = 2;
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

  /// <summary>Field number for the "create_new_order" field.</summary>
  public const int CreateNewOrderFieldNumber = 3;
  private readonly static bool CreateNewOrderDefaultValue = false;

  private bool createNewOrder_;
  public bool CreateNewOrder {
    // An unset flag reads as false, the same as an explicit false; only HasCreateNewOrder tells
    // the two apart.
    get { if ((_hasBits0 & 1) != 0) { return createNewOrder_; } else { return CreateNewOrderDefaultValue; } }
    set {
      _hasBits0 |= 1;
      createNewOrder_ = value;
    }
  }
  /// <summary>Gets whether the "create_new_order" field is set</summary>
  public bool HasCreateNewOrder {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "create_new_order" field</summary>
  public void ClearCreateNewOrder() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 4;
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
    // Masking with ~2 clears only AccountId's bit, so with both set the bits go from 3 to 1 and
    // CreateNewOrder stays present.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "order_legs" field.</summary>
  public const int OrderLegsFieldNumber = 5;
  /// <summary>
  /// Tag 42 is field 5 with wire type 2; each leg is written as its own length-delimited entry,
  /// because message fields are never packed.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.FillCareOrderLeg> _repeated_orderLegs_codec
      = pb::FieldCodec.ForMessage(42, global::Order2.FillCareOrderLeg.Parser);
  private readonly pbc::RepeatedField<global::Order2.FillCareOrderLeg> orderLegs_ = new pbc::RepeatedField<global::Order2.FillCareOrderLeg>();
  public pbc::RepeatedField<global::Order2.FillCareOrderLeg> OrderLegs {
    get { return orderLegs_; }
  }

  public override bool Equals(object other) {
    return Equals(other as FillCareOppositeSide);
  }

  public bool Equals(FillCareOppositeSide other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ExecId != other.ExecId) return false;
    if (OrderId != other.OrderId) return false;
    if (CreateNewOrder != other.CreateNewOrder) return false;
    if (AccountId != other.AccountId) return false;
    if(!orderLegs_.Equals(other.orderLegs_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasExecId) hash ^= ExecId.GetHashCode();
    if (HasOrderId) hash ^= OrderId.GetHashCode();
    if (HasCreateNewOrder) hash ^= CreateNewOrder.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    // The leg list always contributes, even when empty, unlike the optional fields, which count
    // only when set.
    hash ^= orderLegs_.GetHashCode();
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
    if (HasExecId) {
      output.WriteRawTag(10);
      output.WriteString(ExecId);
    }
    if (HasOrderId) {
      output.WriteRawTag(18);
      output.WriteString(OrderId);
    }
    if (HasCreateNewOrder) {
      // Tag 24 is field 3 as a varint; a bool always takes one byte, which matches the 1 + 1 in
      // CalculateSize.
      output.WriteRawTag(24);
      output.WriteBool(CreateNewOrder);
    }
    if (HasAccountId) {
      output.WriteRawTag(32);
      // Tag 32 is field 4 as a varint, zigzag-encoded so negative account ids stay short.
      output.WriteSInt32(AccountId);
    }
    orderLegs_.WriteTo(ref output, _repeated_orderLegs_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasExecId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ExecId);
    }
    if (HasOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
    }
    if (HasCreateNewOrder) {
      size += 1 + 1;
    }
    if (HasAccountId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    // Each leg costs its tag byte, a length prefix and its own encoded size; an empty list adds 0.
    size += orderLegs_.CalculateSize(_repeated_orderLegs_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(FillCareOppositeSide other) {
    if (other == null) {
      return;
    }
    if (other.HasExecId) {
      ExecId = other.ExecId;
    }
    if (other.HasOrderId) {
      OrderId = other.OrderId;
    }
    if (other.HasCreateNewOrder) {
      CreateNewOrder = other.CreateNewOrder;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    // Legs from other go after the existing ones and are not merged by position, so merging two
    // messages with two legs each leaves four.
    orderLegs_.Add(other.orderLegs_);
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
          // Unmatched tags, such as field 3 sent length-delimited as tag 26, are kept here instead
          // of setting CreateNewOrder.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          ExecId = input.ReadString();
          break;
        }
        case 18: {
          OrderId = input.ReadString();
          break;
        }
        case 24: {
          // ReadBool treats any non-zero varint as true.
          CreateNewOrder = input.ReadBool();
          break;
        }
        case 32: {
          AccountId = input.ReadSInt32();
          break;
        }
        case 42: {
          // Each tag 42 adds one leg parsed by FillCareOrderLeg.Parser, so the legs keep their
          // input order.
          orderLegs_.AddEntriesFrom(ref input, _repeated_orderLegs_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
