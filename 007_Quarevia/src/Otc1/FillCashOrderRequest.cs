/*
 * Defines an extendable protobuf message with seven optional fields. Fields 1 and 4 are unsigned
 * ids, 2 and 7 are strings, 3 is a zigzag-encoded signed int, 5 is a nested Quarevia.Decimal
 * quantity and 6 is a zigzag-encoded signed 64-bit price. Scalar presence lives in _hasBits0, a
 * string is present when its backing field is not null, and Qty is present when qty_ is not null.
 * Besides unknown fields the message holds an ExtensionSet, which the parser tries before unknown
 * storage and which is written, sized, compared, merged and cloned along with the declared fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class FillCashOrderRequest : pb::IExtendableMessage<FillCashOrderRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<FillCashOrderRequest> _parser = new pb::MessageParser<FillCashOrderRequest>(() => new FillCashOrderRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Stays null until an extension is set, merged or parsed; the ExtensionSet helpers take it by
  /// ref so they can assign a new set.
  /// </summary>
  private pb::ExtensionSet<FillCashOrderRequest> _extensions;
  private pb::ExtensionSet<FillCashOrderRequest> _Extensions { get { return _extensions; } }
  /// <summary>
  /// Four bits are in use: 1 for OtcInstanceId, 2 for AccountId, 4 for ContractId and 8 for
  /// ScaledFillPrice.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<FillCashOrderRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[20]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public FillCashOrderRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public FillCashOrderRequest(FillCashOrderRequest other) : this() {
    _hasBits0 = other._hasBits0;
    otcInstanceId_ = other.otcInstanceId_;
    chainOrderId_ = other.chainOrderId_;
    accountId_ = other.accountId_;
    contractId_ = other.contractId_;
    // Qty is a message, so it is cloned; the copy then does not hold the same Decimal instance as
    // the source.
    qty_ = other.qty_ != null ? other.qty_.Clone() : null;
    scaledFillPrice_ = other.scaledFillPrice_;
    contributorId_ = other.contributorId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    _extensions = pb::ExtensionSet.Clone(other._extensions);
  }

  public FillCashOrderRequest Clone() {
    return new FillCashOrderRequest(this);
  }

  /// <summary>Field number for the "otc_instance_id" field.</summary>
  public const int OtcInstanceIdFieldNumber = 1;
  private readonly static uint OtcInstanceIdDefaultValue = 0;

  private uint otcInstanceId_;
  public uint OtcInstanceId {
    get { if ((_hasBits0 & 1) != 0) { return otcInstanceId_; } else { return OtcInstanceIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      otcInstanceId_ = value;
    }
  }
  /// <summary>Gets whether the "otc_instance_id" field is set</summary>
  public bool HasOtcInstanceId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "otc_instance_id" field</summary>
  public void ClearOtcInstanceId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "chain_order_id" field.</summary>
  public const int ChainOrderIdFieldNumber = 2;
  private readonly static string ChainOrderIdDefaultValue = "";

  private string chainOrderId_;
  public string ChainOrderId {
    get { return chainOrderId_ ?? ChainOrderIdDefaultValue; }
    set {
      chainOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "chain_order_id" field is set</summary>
  public bool HasChainOrderId {
    get { return chainOrderId_ != null; }
  }
  /// <summary>Clears the value of the "chain_order_id" field</summary>
  public void ClearChainOrderId() {
    chainOrderId_ = null;
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 3;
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

  /// <summary>Field number for the "qty" field.</summary>
  public const int QtyFieldNumber = 5;
  /// <summary>
  /// There is no presence bit: a null qty_ means absent, and the setter accepts null, which leaves
  /// the quantity out of output, size and hash.
  /// </summary>
  private global::Quarevia.Decimal qty_;
  public global::Quarevia.Decimal Qty {
    get { return qty_; }
    set {
      qty_ = value;
    }
  }

  /// <summary>Field number for the "scaled_fill_price" field.</summary>
  public const int ScaledFillPriceFieldNumber = 6;
  private readonly static long ScaledFillPriceDefaultValue = 0L;

  private long scaledFillPrice_;
  public long ScaledFillPrice {
    get { if ((_hasBits0 & 8) != 0) { return scaledFillPrice_; } else { return ScaledFillPriceDefaultValue; } }
    set {
      _hasBits0 |= 8;
      scaledFillPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_fill_price" field is set</summary>
  public bool HasScaledFillPrice {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "scaled_fill_price" field</summary>
  public void ClearScaledFillPrice() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "contributor_id" field.</summary>
  public const int ContributorIdFieldNumber = 7;
  private readonly static string ContributorIdDefaultValue = "";

  private string contributorId_;
  public string ContributorId {
    get { return contributorId_ ?? ContributorIdDefaultValue; }
    set {
      contributorId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "contributor_id" field is set</summary>
  public bool HasContributorId {
    get { return contributorId_ != null; }
  }
  /// <summary>Clears the value of the "contributor_id" field</summary>
  public void ClearContributorId() {
    contributorId_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as FillCashOrderRequest);
  }

  public bool Equals(FillCashOrderRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (OtcInstanceId != other.OtcInstanceId) return false;
    if (ChainOrderId != other.ChainOrderId) return false;
    if (AccountId != other.AccountId) return false;
    if (ContractId != other.ContractId) return false;
    // object.Equals handles a null on either side and otherwise uses Decimal's own Equals.
    if (!object.Equals(Qty, other.Qty)) return false;
    if (ScaledFillPrice != other.ScaledFillPrice) return false;
    if (ContributorId != other.ContributorId) return false;
    // Extensions count toward equality, so two messages with the same declared fields but
    // different extension values are not equal.
    if (!Equals(_extensions, other._extensions)) {
      return false;
    }
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasOtcInstanceId) hash ^= OtcInstanceId.GetHashCode();
    if (HasChainOrderId) hash ^= ChainOrderId.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasContractId) hash ^= ContractId.GetHashCode();
    if (qty_ != null) hash ^= Qty.GetHashCode();
    if (HasScaledFillPrice) hash ^= ScaledFillPrice.GetHashCode();
    if (HasContributorId) hash ^= ContributorId.GetHashCode();
    if (_extensions != null) {
      hash ^= _extensions.GetHashCode();
    }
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
    if (HasOtcInstanceId) {
      output.WriteRawTag(8);
      output.WriteUInt32(OtcInstanceId);
    }
    if (HasChainOrderId) {
      output.WriteRawTag(18);
      output.WriteString(ChainOrderId);
    }
    if (HasAccountId) {
      output.WriteRawTag(24);
      // Tag 24 is field 3 as a varint; WriteSInt32 zigzag-encodes, so AccountId -3 becomes 5 and
      // takes one byte instead of the ten a plain negative int32 would use.
      output.WriteSInt32(AccountId);
    }
    if (HasContractId) {
      output.WriteRawTag(32);
      output.WriteUInt32(ContractId);
    }
    if (qty_ != null) {
      // Tag 42 is field 5 with wire type 2; WriteMessage writes Qty's length and then its bytes.
      output.WriteRawTag(42);
      output.WriteMessage(Qty);
    }
    if (HasScaledFillPrice) {
      output.WriteRawTag(48);
      // Tag 48 is field 6 as a zigzag varint: a price of -1 is written as 1, and 1 as 2.
      output.WriteSInt64(ScaledFillPrice);
    }
    if (HasContributorId) {
      output.WriteRawTag(58);
      output.WriteString(ContributorId);
    }
    // Extensions are written after the declared fields and before unknown fields; readers match
    // fields by tag, so this order does not change parsing.
    if (_extensions != null) {
      _extensions.WriteTo(ref output);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasOtcInstanceId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OtcInstanceId);
    }
    if (HasChainOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ChainOrderId);
    }
    if (HasAccountId) {
      // Zigzag affects the size: 63 maps to 126 and fits in one byte, while 64 maps to 128 and
      // needs two.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasContractId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    if (qty_ != null) {
      // ComputeMessageSize includes Qty's length prefix, and the 1 is the tag byte.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Qty);
    }
    if (HasScaledFillPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledFillPrice);
    }
    if (HasContributorId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ContributorId);
    }
    if (_extensions != null) {
      size += _extensions.CalculateSize();
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(FillCashOrderRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasOtcInstanceId) {
      OtcInstanceId = other.OtcInstanceId;
    }
    if (other.HasChainOrderId) {
      ChainOrderId = other.ChainOrderId;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    // A present Qty is merged into the existing one instead of replacing it; an empty Decimal is
    // created first when this message has none.
    if (other.qty_ != null) {
      if (qty_ == null) {
        Qty = new global::Quarevia.Decimal();
      }
      Qty.MergeFrom(other.Qty);
    }
    if (other.HasScaledFillPrice) {
      ScaledFillPrice = other.ScaledFillPrice;
    }
    if (other.HasContributorId) {
      ContributorId = other.ContributorId;
    }
    // Passed by ref so the helper can assign a new set to _extensions when this message had none.
    pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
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
          // A tag not declared here is first offered to the extension set, which takes only
          // extensions registered for this message in the parser's extension registry; any other
          // tag goes to unknown fields.
          if (!pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input)) {
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          }
          break;
        case 8: {
          OtcInstanceId = input.ReadUInt32();
          break;
        }
        case 18: {
          ChainOrderId = input.ReadString();
          break;
        }
        case 24: {
          AccountId = input.ReadSInt32();
          break;
        }
        case 32: {
          ContractId = input.ReadUInt32();
          break;
        }
        case 42: {
          // If field 5 appears more than once, each occurrence is merged into the Decimal already
          // read instead of replacing it.
          if (qty_ == null) {
            Qty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(Qty);
          break;
        }
        case 48: {
          ScaledFillPrice = input.ReadSInt64();
          break;
        }
        case 58: {
          ContributorId = input.ReadString();
          break;
        }
      }
    }
  }

  public TValue GetExtension<TValue>(pb::Extension<FillCashOrderRequest, TValue> extension) {
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<FillCashOrderRequest, TValue> extension) {
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  /// <summary>
  /// Unlike GetExtension, this creates the repeated list in _extensions when it is missing, so
  /// callers can add to the list it returns.
  /// </summary>
  public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<FillCashOrderRequest, TValue> extension) {
    return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension);
  }
  public void SetExtension<TValue>(pb::Extension<FillCashOrderRequest, TValue> extension, TValue value) {
    pb::ExtensionSet.Set(ref _extensions, extension, value);
  }
  public bool HasExtension<TValue>(pb::Extension<FillCashOrderRequest, TValue> extension) {
    return pb::ExtensionSet.Has(ref _extensions, extension);
  }
  public void ClearExtension<TValue>(pb::Extension<FillCashOrderRequest, TValue> extension) {
    // Removes the value from _extensions, so it is no longer written, sized or compared.
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }
  public void ClearExtension<TValue>(pb::RepeatedExtension<FillCashOrderRequest, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }

}

}

#endregion Designer generated code
