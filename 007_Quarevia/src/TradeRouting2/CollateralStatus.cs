/*
 * Holds a collateral report for one account and converts it to and from the protobuf wire format.
 * The report has subscription ids, a snapshot flag, an account id, a currency, seven double-valued
 * figures and a UTC timestamp. Scalar presence is tracked in the _hasBits0 mask, while currency
 * uses a null string and the timestamp a null reference; presence decides what WriteTo emits, what
 * CalculateSize counts, what MergeFrom copies and what GetHashCode mixes in. InternalMergeFrom
 * dispatches on the raw tag to the same setters callers use, so parsed fields become set as if
 * assigned. Unmatched tags are kept in _unknownFields and written after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class CollateralStatus : pb::IMessage<CollateralStatus>, pb::IBufferMessage {
  private static readonly pb::MessageParser<CollateralStatus> _parser = new pb::MessageParser<CollateralStatus>(() => new CollateralStatus());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Holds one presence bit per optional scalar: 1 is_snapshot, 2 account_id, 4 total_margin, 8
  /// purchasing_power, 16 ote, 32 mvo, 64 margin_credit, 128 mvf and 256 position_margin. The bits
  /// follow field number, not the order of the properties in this class, so position_margin (field
  /// 11) holds the highest bit.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<CollateralStatus> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[12]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public CollateralStatus() {
    OnConstruction();
  }

  partial void OnConstruction();

  public CollateralStatus(CollateralStatus other) : this() {
    // Copying the mask together with the raw backing values keeps each field's set or unset state
    // identical in the copy. This includes a stale value left behind by a Clear call.
    _hasBits0 = other._hasBits0;
    subscriptionIds_ = other.subscriptionIds_.Clone();
    isSnapshot_ = other.isSnapshot_;
    accountId_ = other.accountId_;
    currency_ = other.currency_;
    totalMargin_ = other.totalMargin_;
    positionMargin_ = other.positionMargin_;
    purchasingPower_ = other.purchasingPower_;
    ote_ = other.ote_;
    mvo_ = other.mvo_;
    mvf_ = other.mvf_;
    marginCredit_ = other.marginCredit_;
    // The timestamp is cloned rather than shared, so changing the copy's timestamp later leaves
    // the source alone, and a null reference stays null.
    statusUtcTimestamp_ = other.statusUtcTimestamp_ != null ? other.statusUtcTimestamp_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public CollateralStatus Clone() {
    return new CollateralStatus(this);
  }

  /// <summary>Field number for the "subscription_ids" field.</summary>
  public const int SubscriptionIdsFieldNumber = 1;
  /// <summary>
  /// Tag 8 is field 1 with the varint wire type (1 &lt;&lt; 3 | 0), so writing with this codec puts
  /// each id under its own tag.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_subscriptionIds_codec
      = pb::FieldCodec.ForUInt32(8);
  private readonly pbc::RepeatedField<uint> subscriptionIds_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> SubscriptionIds {
    get { return subscriptionIds_; }
  }

  /// <summary>Field number for the "is_snapshot" field.</summary>
  public const int IsSnapshotFieldNumber = 2;
  private readonly static bool IsSnapshotDefaultValue = false;

  private bool isSnapshot_;
  public bool IsSnapshot {
    // An unset field reads as its default (false) even if isSnapshot_ still holds an older value,
    // because only the mask decides which one is returned.
    get { if ((_hasBits0 & 1) != 0) { return isSnapshot_; } else { return IsSnapshotDefaultValue; } }
    set {
      _hasBits0 |= 1;
      isSnapshot_ = value;
    }
  }
  /// <summary>Gets whether the "is_snapshot" field is set</summary>
  public bool HasIsSnapshot {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "is_snapshot" field</summary>
  public void ClearIsSnapshot() {
    // Clearing drops the presence bit only. The stale value stays in isSnapshot_ but is hidden by
    // the getter and is no longer written or hashed.
    _hasBits0 &= ~1;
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

  /// <summary>Field number for the "currency" field.</summary>
  public const int CurrencyFieldNumber = 4;
  private readonly static string CurrencyDefaultValue = "";

  private string currency_;
  public string Currency {
    // Presence for currency is the reference itself: null means unset and reads as the empty
    // string.
    get { return currency_ ?? CurrencyDefaultValue; }
    set {
      // CheckNotNull throws ArgumentNullException on null, which keeps null reserved for unset;
      // ClearCurrency is the way to unset. Assigning the empty string still counts as set and is
      // serialized.
      currency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "currency" field is set</summary>
  public bool HasCurrency {
    get { return currency_ != null; }
  }
  /// <summary>Clears the value of the "currency" field</summary>
  public void ClearCurrency() {
    currency_ = null;
  }

  /// <summary>Field number for the "total_margin" field.</summary>
  public const int TotalMarginFieldNumber = 5;
  private readonly static double TotalMarginDefaultValue = 0D;

  private double totalMargin_;
  public double TotalMargin {
    get { if ((_hasBits0 & 4) != 0) { return totalMargin_; } else { return TotalMarginDefaultValue; } }
    set {
      _hasBits0 |= 4;
      totalMargin_ = value;
    }
  }
  /// <summary>Gets whether the "total_margin" field is set</summary>
  public bool HasTotalMargin {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "total_margin" field</summary>
  public void ClearTotalMargin() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "position_margin" field.</summary>
  public const int PositionMarginFieldNumber = 11;
  private readonly static double PositionMarginDefaultValue = 0D;

  private double positionMargin_;
  public double PositionMargin {
    // Field 11 uses bit 256, the slot after mvf's 128, following its field number rather than its
    // place among the properties.
    get { if ((_hasBits0 & 256) != 0) { return positionMargin_; } else { return PositionMarginDefaultValue; } }
    set {
      _hasBits0 |= 256;
      positionMargin_ = value;
    }
  }
  /// <summary>Gets whether the "position_margin" field is set</summary>
  public bool HasPositionMargin {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "position_margin" field</summary>
  public void ClearPositionMargin() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "purchasing_power" field.</summary>
  public const int PurchasingPowerFieldNumber = 6;
  private readonly static double PurchasingPowerDefaultValue = 0D;

  private double purchasingPower_;
  public double PurchasingPower {
    get { if ((_hasBits0 & 8) != 0) { return purchasingPower_; } else { return PurchasingPowerDefaultValue; } }
    set {
      _hasBits0 |= 8;
      purchasingPower_ = value;
    }
  }
  /// <summary>Gets whether the "purchasing_power" field is set</summary>
  public bool HasPurchasingPower {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "purchasing_power" field</summary>
  public void ClearPurchasingPower() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "ote" field.</summary>
  public const int OteFieldNumber = 7;
  private readonly static double OteDefaultValue = 0D;

  private double ote_;
  public double Ote {
    get { if ((_hasBits0 & 16) != 0) { return ote_; } else { return OteDefaultValue; } }
    set {
      _hasBits0 |= 16;
      ote_ = value;
    }
  }
  /// <summary>Gets whether the "ote" field is set</summary>
  public bool HasOte {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "ote" field</summary>
  public void ClearOte() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "mvo" field.</summary>
  public const int MvoFieldNumber = 8;
  private readonly static double MvoDefaultValue = 0D;

  private double mvo_;
  public double Mvo {
    get { if ((_hasBits0 & 32) != 0) { return mvo_; } else { return MvoDefaultValue; } }
    set {
      _hasBits0 |= 32;
      mvo_ = value;
    }
  }
  /// <summary>Gets whether the "mvo" field is set</summary>
  public bool HasMvo {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "mvo" field</summary>
  public void ClearMvo() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "mvf" field.</summary>
  public const int MvfFieldNumber = 10;
  private readonly static double MvfDefaultValue = 0D;

  private double mvf_;
  public double Mvf {
    get { if ((_hasBits0 & 128) != 0) { return mvf_; } else { return MvfDefaultValue; } }
    set {
      _hasBits0 |= 128;
      mvf_ = value;
    }
  }
  /// <summary>Gets whether the "mvf" field is set</summary>
  public bool HasMvf {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "mvf" field</summary>
  public void ClearMvf() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "margin_credit" field.</summary>
  public const int MarginCreditFieldNumber = 9;
  private readonly static double MarginCreditDefaultValue = 0D;

  private double marginCredit_;
  public double MarginCredit {
    get { if ((_hasBits0 & 64) != 0) { return marginCredit_; } else { return MarginCreditDefaultValue; } }
    set {
      _hasBits0 |= 64;
      marginCredit_ = value;
    }
  }
  /// <summary>Gets whether the "margin_credit" field is set</summary>
  public bool HasMarginCredit {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "margin_credit" field</summary>
  public void ClearMarginCredit() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "status_utc_timestamp" field.</summary>
  public const int StatusUtcTimestampFieldNumber = 12;
  /// <summary>
  /// A message-typed field has no presence bit. A null reference means absent, and the getter
  /// returns that null rather than an empty Timestamp.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp statusUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp StatusUtcTimestamp {
    get { return statusUtcTimestamp_; }
    set {
      statusUtcTimestamp_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as CollateralStatus);
  }

  public bool Equals(CollateralStatus other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Repeated ids must match in count, order and value.
    if(!subscriptionIds_.Equals(other.subscriptionIds_)) return false;
    // Scalars are compared through their getters, so an unset field is compared as its default
    // value.
    if (IsSnapshot != other.IsSnapshot) return false;
    if (AccountId != other.AccountId) return false;
    if (Currency != other.Currency) return false;
    // Doubles are compared by bit pattern, so two NaN values with the same bits are equal, while
    // 0.0 and -0.0 are not.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TotalMargin, other.TotalMargin)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PositionMargin, other.PositionMargin)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PurchasingPower, other.PurchasingPower)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Ote, other.Ote)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Mvo, other.Mvo)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Mvf, other.Mvf)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MarginCredit, other.MarginCredit)) return false;
    if (!object.Equals(StatusUtcTimestamp, other.StatusUtcTimestamp)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // The hash starts at 1 and XORs in each present part. Because XOR does not depend on order,
    // the sequence of these lines does not change the result.
    hash ^= subscriptionIds_.GetHashCode();
    if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasCurrency) hash ^= Currency.GetHashCode();
    if (HasTotalMargin) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TotalMargin);
    if (HasPositionMargin) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PositionMargin);
    if (HasPurchasingPower) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PurchasingPower);
    if (HasOte) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Ote);
    if (HasMvo) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Mvo);
    if (HasMvf) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Mvf);
    if (HasMarginCredit) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MarginCredit);
    if (statusUtcTimestamp_ != null) hash ^= StatusUtcTimestamp.GetHashCode();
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
    // Known fields are written in ascending field number, 1 through 12, which differs from the
    // property order above. For example, position_margin (field 11) goes out after mvf (field 10).
    subscriptionIds_.WriteTo(ref output, _repeated_subscriptionIds_codec);
    if (HasIsSnapshot) {
      // Each raw tag is (field number << 3) | wire type, so 16 is field 2 as a varint.
      output.WriteRawTag(16);
      output.WriteBool(IsSnapshot);
    }
    if (HasAccountId) {
      output.WriteRawTag(24);
      // account_id uses zigzag sint32 encoding, so small negative ids stay short. For example, -1
      // becomes 1 and takes one byte instead of ten.
      output.WriteSInt32(AccountId);
    }
    if (HasCurrency) {
      output.WriteRawTag(34);
      output.WriteString(Currency);
    }
    if (HasTotalMargin) {
      // 41 = 5 << 3 | 1 is field 5 with the fixed 64-bit wire type, and the double follows as 8
      // little-endian bytes.
      output.WriteRawTag(41);
      output.WriteDouble(TotalMargin);
    }
    if (HasPurchasingPower) {
      output.WriteRawTag(49);
      output.WriteDouble(PurchasingPower);
    }
    if (HasOte) {
      output.WriteRawTag(57);
      output.WriteDouble(Ote);
    }
    if (HasMvo) {
      output.WriteRawTag(65);
      output.WriteDouble(Mvo);
    }
    if (HasMarginCredit) {
      output.WriteRawTag(73);
      output.WriteDouble(MarginCredit);
    }
    if (HasMvf) {
      output.WriteRawTag(81);
      output.WriteDouble(Mvf);
    }
    if (HasPositionMargin) {
      // 89 = 11 << 3 | 1 writes position_margin as a fixed 64-bit value.
      output.WriteRawTag(89);
      output.WriteDouble(PositionMargin);
    }
    if (statusUtcTimestamp_ != null) {
      // 98 = 12 << 3 | 2 marks the timestamp as length-delimited, so WriteMessage emits its size
      // before its bytes.
      output.WriteRawTag(98);
      output.WriteMessage(StatusUtcTimestamp);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Ids are sized with the same codec used for writing, so the count matches WriteTo. For
    // example, ids 1, 2 and 3 take 3 × (1 tag byte + 1 value byte) = 6 bytes.
    size += subscriptionIds_.CalculateSize(_repeated_subscriptionIds_codec);
    if (HasIsSnapshot) {
      // Adds one tag byte plus one byte for the bool.
      size += 1 + 1;
    }
    if (HasAccountId) {
      // Adds one tag byte plus the zigzag varint length. For example, AccountId 64 zigzags to 128,
      // which needs two bytes, giving 3 in total.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasCurrency) {
      // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so a three-character
      // ASCII code adds 1 + (1 + 3) = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Currency);
    }
    if (HasTotalMargin) {
      // Every present double adds 9 bytes whatever its value: one tag byte and a fixed 8-byte
      // payload.
      size += 1 + 8;
    }
    if (HasPositionMargin) {
      size += 1 + 8;
    }
    if (HasPurchasingPower) {
      size += 1 + 8;
    }
    if (HasOte) {
      size += 1 + 8;
    }
    if (HasMvo) {
      size += 1 + 8;
    }
    if (HasMvf) {
      size += 1 + 8;
    }
    if (HasMarginCredit) {
      size += 1 + 8;
    }
    if (statusUtcTimestamp_ != null) {
      // Adds one tag byte plus the nested message's length prefix and body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(StatusUtcTimestamp);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(CollateralStatus other) {
    if (other == null) {
      return;
    }
    // Ids are appended, not replaced. Merging [3] into [1, 2] gives [1, 2, 3], and duplicates are
    // kept.
    subscriptionIds_.Add(other.subscriptionIds_);
    if (other.HasIsSnapshot) {
      // Scalars are copied only when set in the source, so an unset field in other never
      // overwrites a value already here.
      IsSnapshot = other.IsSnapshot;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.HasCurrency) {
      Currency = other.Currency;
    }
    if (other.HasTotalMargin) {
      TotalMargin = other.TotalMargin;
    }
    if (other.HasPositionMargin) {
      PositionMargin = other.PositionMargin;
    }
    if (other.HasPurchasingPower) {
      PurchasingPower = other.PurchasingPower;
    }
    if (other.HasOte) {
      Ote = other.Ote;
    }
    if (other.HasMvo) {
      Mvo = other.Mvo;
    }
    if (other.HasMvf) {
      Mvf = other.Mvf;
    }
    if (other.HasMarginCredit) {
      MarginCredit = other.MarginCredit;
    }
    if (other.statusUtcTimestamp_ != null) {
      // A present timestamp in other is merged into this message's timestamp, creating an empty
      // Timestamp first if there is none. An existing timestamp object is updated in place rather
      // than replaced.
      if (statusUtcTimestamp_ == null) {
        StatusUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      StatusUtcTimestamp.MergeFrom(other.StatusUtcTimestamp);
    }
    // Unknown fields from both messages are combined, so WriteTo re-emits all of them.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Low three bits of 4 mark an end-group tag. Parsing stops there so that the reader of an
    // enclosing group can resume.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        // Any tag not listed below is stored in _unknownFields rather than rejected. This includes
        // a known field number arriving with an unexpected wire type.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // Both encodings of field 1 are accepted: 10 is the packed, length-delimited form and 8 a
        // single varint. AddEntriesFrom handles either and appends to the list.
        case 10:
        case 8: {
          subscriptionIds_.AddEntriesFrom(ref input, _repeated_subscriptionIds_codec);
          break;
        }
        case 16: {
          // Assigning through the property sets the presence bit. If the tag appears more than
          // once, the last value wins.
          IsSnapshot = input.ReadBool();
          break;
        }
        case 24: {
          // ReadSInt32 undoes the zigzag encoding applied by WriteSInt32.
          AccountId = input.ReadSInt32();
          break;
        }
        case 34: {
          Currency = input.ReadString();
          break;
        }
        case 41: {
          TotalMargin = input.ReadDouble();
          break;
        }
        case 49: {
          PurchasingPower = input.ReadDouble();
          break;
        }
        case 57: {
          Ote = input.ReadDouble();
          break;
        }
        case 65: {
          Mvo = input.ReadDouble();
          break;
        }
        case 73: {
          MarginCredit = input.ReadDouble();
          break;
        }
        case 81: {
          Mvf = input.ReadDouble();
          break;
        }
        case 89: {
          PositionMargin = input.ReadDouble();
          break;
        }
        case 98: {
          // Reading into the existing instance means that repeated occurrences of tag 98 are
          // merged into one timestamp rather than overwriting it.
          if (statusUtcTimestamp_ == null) {
            StatusUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(StatusUtcTimestamp);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
