/*
 * Defines a protobuf message for a fill on an order: an execution id, a request id, a price, a
 * quantity, an order id, an account id, a list of per-leg fills and an opposite-side message.
 * Scalar fields track presence in one of two ways. The strings use a null reference, and the
 * double and the int use bits in _hasBits0. A field that was never set is therefore left off the
 * wire rather than written as its default. InternalMergeFrom decodes tags into the setters,
 * InternalWriteTo encodes set fields in field-number order, and CalculateSize must add up to
 * exactly what InternalWriteTo emits. Tags it does not recognise are kept in _unknownFields and
 * written out after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class FillCareOrder : pb::IMessage<FillCareOrder>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser for this type; its factory gives each parse a fresh empty instance for
  /// InternalMergeFrom to fill.
  /// </summary>
  private static readonly pb::MessageParser<FillCareOrder> _parser = new pb::MessageParser<FillCareOrder>(() => new FillCareOrder());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the value-typed fields: bit 1 marks fill_price and bit 2 marks account_id as
  /// set. String and message fields need no bit because null already means unset for them.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<FillCareOrder> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Looks up the descriptor by position in the Order2 file's message list, so index 35 has to
    // match where this message is declared there.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[35]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public FillCareOrder() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Presence bits and strings are taken over as they are, since strings are immutable. fill_qty,
  /// opposite_side and the leg list are duplicated through their own Clone calls rather than shared
  /// by reference.
  /// </summary>
  public FillCareOrder(FillCareOrder other) : this() {
    _hasBits0 = other._hasBits0;
    execId_ = other.execId_;
    fillCareOrderRequestId_ = other.fillCareOrderRequestId_;
    fillPrice_ = other.fillPrice_;
    fillQty_ = other.fillQty_ != null ? other.fillQty_.Clone() : null;
    orderId_ = other.orderId_;
    accountId_ = other.accountId_;
    orderLegs_ = other.orderLegs_.Clone();
    oppositeSide_ = other.oppositeSide_ != null ? other.oppositeSide_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public FillCareOrder Clone() {
    return new FillCareOrder(this);
  }

  /// <summary>Field number for the "exec_id" field.</summary>
  public const int ExecIdFieldNumber = 1;
  private readonly static string ExecIdDefaultValue = "";

  private string execId_;
  public string ExecId {
    // An unset id reads as the empty string; HasExecId is the only way to tell unset from
    // explicitly empty.
    get { return execId_ ?? ExecIdDefaultValue; }
    set {
      // Null is rejected by throwing, so ClearExecId is the way to unset the field.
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

  /// <summary>Field number for the "fill_care_order_request_id" field.</summary>
  public const int FillCareOrderRequestIdFieldNumber = 2;
  private readonly static string FillCareOrderRequestIdDefaultValue = "";

  private string fillCareOrderRequestId_;
  public string FillCareOrderRequestId {
    get { return fillCareOrderRequestId_ ?? FillCareOrderRequestIdDefaultValue; }
    set {
      fillCareOrderRequestId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "fill_care_order_request_id" field is set</summary>
  public bool HasFillCareOrderRequestId {
    get { return fillCareOrderRequestId_ != null; }
  }
  /// <summary>Clears the value of the "fill_care_order_request_id" field</summary>
  public void ClearFillCareOrderRequestId() {
    fillCareOrderRequestId_ = null;
  }

  /// <summary>Field number for the "fill_price" field.</summary>
  public const int FillPriceFieldNumber = 3;
  private readonly static double FillPriceDefaultValue = 0D;

  private double fillPrice_;
  public double FillPrice {
    // Returns 0 while bit 1 is clear, even if fillPrice_ still holds an older value.
    get { if ((_hasBits0 & 1) != 0) { return fillPrice_; } else { return FillPriceDefaultValue; } }
    set {
      _hasBits0 |= 1;
      fillPrice_ = value;
    }
  }
  /// <summary>Gets whether the "fill_price" field is set</summary>
  public bool HasFillPrice {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "fill_price" field</summary>
  public void ClearFillPrice() {
    // Only clears the presence bit. The old double stays in fillPrice_, but the getter, Has check,
    // writer and hash all ignore it until a new value is set.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "fill_qty" field.</summary>
  public const int FillQtyFieldNumber = 4;
  /// <summary>
  /// Null means unset, and the getter returns null rather than an empty Decimal, so callers must
  /// check before dereferencing.
  /// </summary>
  private global::Quarevia.Decimal fillQty_;
  public global::Quarevia.Decimal FillQty {
    get { return fillQty_; }
    set {
      fillQty_ = value;
    }
  }

  /// <summary>Field number for the "order_id" field.</summary>
  public const int OrderIdFieldNumber = 5;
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
  public const int AccountIdFieldNumber = 6;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    // Bit 2 gates account_id in the same way that bit 1 gates fill_price.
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

  /// <summary>Field number for the "order_legs" field.</summary>
  public const int OrderLegsFieldNumber = 7;
  /// <summary>
  /// 58 is the full tag: field 7 shifted left three bits (56) plus wire type 2 for
  /// length-delimited, so each leg is written as its own tagged entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.FillCareOrderLeg> _repeated_orderLegs_codec
      = pb::FieldCodec.ForMessage(58, global::Order2.FillCareOrderLeg.Parser);
  /// <summary>
  /// Readonly and never null. The property exposes the live list with no setter, so callers add or
  /// remove legs on it directly.
  /// </summary>
  private readonly pbc::RepeatedField<global::Order2.FillCareOrderLeg> orderLegs_ = new pbc::RepeatedField<global::Order2.FillCareOrderLeg>();
  public pbc::RepeatedField<global::Order2.FillCareOrderLeg> OrderLegs {
    get { return orderLegs_; }
  }

  /// <summary>Field number for the "opposite_side" field.</summary>
  public const int OppositeSideFieldNumber = 8;
  /// <summary>
  /// Null means absent; MergeFrom and parsing create an instance on demand before filling it.
  /// </summary>
  private global::Order2.FillCareOppositeSide oppositeSide_;
  public global::Order2.FillCareOppositeSide OppositeSide {
    get { return oppositeSide_; }
    set {
      oppositeSide_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as FillCareOrder);
  }

  /// <summary>
  /// Compares every field through its getter, so unset fields compare as their defaults. The double
  /// uses a bitwise comparer, under which NaN equals NaN but 0.0 and -0.0 differ. Message fields,
  /// the leg list (in order) and the unknown fields each use their own Equals.
  /// </summary>
  public bool Equals(FillCareOrder other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ExecId != other.ExecId) return false;
    if (FillCareOrderRequestId != other.FillCareOrderRequestId) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FillPrice, other.FillPrice)) return false;
    if (!object.Equals(FillQty, other.FillQty)) return false;
    if (OrderId != other.OrderId) return false;
    if (AccountId != other.AccountId) return false;
    if(!orderLegs_.Equals(other.orderLegs_)) return false;
    if (!object.Equals(OppositeSide, other.OppositeSide)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in only the fields that are set; the leg list's hash is always included
    // because the list always exists.
    int hash = 1;
    if (HasExecId) hash ^= ExecId.GetHashCode();
    if (HasFillCareOrderRequestId) hash ^= FillCareOrderRequestId.GetHashCode();
    if (HasFillPrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FillPrice);
    if (fillQty_ != null) hash ^= FillQty.GetHashCode();
    if (HasOrderId) hash ^= OrderId.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    hash ^= orderLegs_.GetHashCode();
    if (oppositeSide_ != null) hash ^= OppositeSide.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // Renders the message as JSON for debugging; the DebuggerDisplay attribute on the class shows
    // this string.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage leads into InternalWriteTo below, which does the actual encoding.
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes each set field as a one-byte tag followed by its value. Every tag is field number times
  /// 8 plus wire type: fill_price is 3*8+1 = 25 (fixed 64-bit) and account_id is 6*8+0 = 48
  /// (varint). Unset fields are skipped entirely, and unknown fields go last.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasExecId) {
      output.WriteRawTag(10);
      output.WriteString(ExecId);
    }
    if (HasFillCareOrderRequestId) {
      output.WriteRawTag(18);
      output.WriteString(FillCareOrderRequestId);
    }
    if (HasFillPrice) {
      output.WriteRawTag(25);
      output.WriteDouble(FillPrice);
    }
    if (fillQty_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(FillQty);
    }
    if (HasOrderId) {
      output.WriteRawTag(42);
      output.WriteString(OrderId);
    }
    if (HasAccountId) {
      output.WriteRawTag(48);
      // SInt32 uses zigzag encoding, so small negative ids stay short: -1 becomes 1 and fits in
      // one byte instead of ten.
      output.WriteSInt32(AccountId);
    }
    // Writes nothing for an empty list; otherwise it writes one tag-58 entry per leg.
    orderLegs_.WriteTo(ref output, _repeated_orderLegs_codec);
    if (oppositeSide_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(OppositeSide);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must agree byte for byte with InternalWriteTo, because nested length prefixes are computed
  /// from it. Each present field costs one tag byte, as all field numbers are below 16, plus its
  /// payload. An exec id of "abc" adds 1 + 1 length byte + 3 = 5.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasExecId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ExecId);
    }
    if (HasFillCareOrderRequestId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FillCareOrderRequestId);
    }
    if (HasFillPrice) {
      // A double is always 8 bytes on the wire, whatever its value.
      size += 1 + 8;
    }
    if (fillQty_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(FillQty);
    }
    if (HasOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
    }
    if (HasAccountId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    size += orderLegs_.CalculateSize(_repeated_orderLegs_codec);
    if (oppositeSide_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(OppositeSide);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Set scalars in other overwrite this message's values. Nested messages merge field by field
  /// into an existing or newly created instance. Legs are appended, not replaced, and a null other
  /// is ignored.
  /// </summary>
  public void MergeFrom(FillCareOrder other) {
    if (other == null) {
      return;
    }
    if (other.HasExecId) {
      ExecId = other.ExecId;
    }
    if (other.HasFillCareOrderRequestId) {
      FillCareOrderRequestId = other.FillCareOrderRequestId;
    }
    if (other.HasFillPrice) {
      FillPrice = other.FillPrice;
    }
    if (other.fillQty_ != null) {
      if (fillQty_ == null) {
        // Created before merging so that this message holds its own instance rather than sharing
        // other's.
        FillQty = new global::Quarevia.Decimal();
      }
      FillQty.MergeFrom(other.FillQty);
    }
    if (other.HasOrderId) {
      OrderId = other.OrderId;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    // Appends other's legs after the current ones, keeping their order.
    orderLegs_.Add(other.orderLegs_);
    if (other.oppositeSide_ != null) {
      if (oppositeSide_ == null) {
        OppositeSide = new global::Order2.FillCareOppositeSide();
      }
      OppositeSide.MergeFrom(other.OppositeSide);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of the input or the current length limit,
  /// routing each one to its setter. A field seen twice ends with the last value for scalars,
  /// merged content for messages and extra entries for legs.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 in the low three bits is an end-group tag, and it ends this message's parse.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unknown tags land here and are kept so that they survive a later write. This includes
          // a known field number sent with a different wire type, such as 49 for field 6.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          ExecId = input.ReadString();
          break;
        }
        case 18: {
          FillCareOrderRequestId = input.ReadString();
          break;
        }
        case 25: {
          FillPrice = input.ReadDouble();
          break;
        }
        case 34: {
          // Reuses an existing Decimal, so a repeated tag 34 merges into it rather than replacing
          // it.
          if (fillQty_ == null) {
            FillQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(FillQty);
          break;
        }
        case 42: {
          OrderId = input.ReadString();
          break;
        }
        case 48: {
          AccountId = input.ReadSInt32();
          break;
        }
        case 58: {
          // Adds the decoded leg to the end of the existing list.
          orderLegs_.AddEntriesFrom(ref input, _repeated_orderLegs_codec);
          break;
        }
        case 66: {
          if (oppositeSide_ == null) {
            OppositeSide = new global::Order2.FillCareOppositeSide();
          }
          input.ReadMessage(OppositeSide);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
