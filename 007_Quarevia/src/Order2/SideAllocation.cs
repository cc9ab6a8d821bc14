/*
 * Holds a message with a side id, an account id, an optional ExternalAccount, a quantity as a
 * Quarevia.Decimal, a side code and a list of NamedValue extra attributes, and converts it to and
 * from the protobuf wire format. The three scalars share _hasBits0 for presence: SideId on bit 1,
 * AccountId on bit 2 and Side on bit 4. The two sub-messages count as present when non-null. The
 * list always exists but writes nothing when empty. MergeFrom and the parser overwrite scalars,
 * merge sub-messages field by field and append list items, and unrecognised tags are kept and
 * written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SideAllocation : pb::IMessage<SideAllocation>, pb::IBufferMessage {
  private static readonly pb::MessageParser<SideAllocation> _parser = new pb::MessageParser<SideAllocation>(() => new SideAllocation());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Each Clear method turns off only its own bit, so clearing one scalar leaves the presence of
  /// the others untouched.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<SideAllocation> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[31]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SideAllocation() {
    OnConstruction();
  }

  partial void OnConstruction();

  public SideAllocation(SideAllocation other) : this() {
    // The bits are copied with the raw scalar values, so fields cleared in the source stay absent
    // in the copy.
    _hasBits0 = other._hasBits0;
    sideId_ = other.sideId_;
    accountId_ = other.accountId_;
    // Present sub-messages go through their own Clone(), and the list goes through
    // RepeatedField.Clone(), so no field reference is simply assigned from the source.
    externalAccount_ = other.externalAccount_ != null ? other.externalAccount_.Clone() : null;
    qty_ = other.qty_ != null ? other.qty_.Clone() : null;
    side_ = other.side_;
    extraAttributes_ = other.extraAttributes_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public SideAllocation Clone() {
    return new SideAllocation(this);
  }

  /// <summary>Field number for the "side_id" field.</summary>
  public const int SideIdFieldNumber = 1;
  private readonly static long SideIdDefaultValue = 0L;

  private long sideId_;
  public long SideId {
    // When bit 1 is off this reads 0L even if sideId_ still holds an older value.
    get { if ((_hasBits0 & 1) != 0) { return sideId_; } else { return SideIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      sideId_ = value;
    }
  }
  /// <summary>Gets whether the "side_id" field is set</summary>
  public bool HasSideId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "side_id" field</summary>
  public void ClearSideId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 2;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    // This uses bit 2, which must stay distinct from the other bits, or setting one field would
    // make another appear present.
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

  /// <summary>Field number for the "external_account" field.</summary>
  public const int ExternalAccountFieldNumber = 3;
  private global::Order2.ExternalAccount externalAccount_;
  public global::Order2.ExternalAccount ExternalAccount {
    get { return externalAccount_; }
    set {
      externalAccount_ = value;
    }
  }

  /// <summary>Field number for the "qty" field.</summary>
  public const int QtyFieldNumber = 4;
  private global::Quarevia.Decimal qty_;
  public global::Quarevia.Decimal Qty {
    get { return qty_; }
    set {
      qty_ = value;
    }
  }

  /// <summary>Field number for the "side" field.</summary>
  public const int SideFieldNumber = 5;
  /// <summary>
  /// Side is an unsigned number with no enum type attached here; any uint value is stored and
  /// written as it is.
  /// </summary>
  private readonly static uint SideDefaultValue = 0;

  private uint side_;
  public uint Side {
    get { if ((_hasBits0 & 4) != 0) { return side_; } else { return SideDefaultValue; } }
    set {
      _hasBits0 |= 4;
      side_ = value;
    }
  }
  /// <summary>Gets whether the "side" field is set</summary>
  public bool HasSide {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "side" field</summary>
  public void ClearSide() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "extra_attributes" field.</summary>
  public const int ExtraAttributesFieldNumber = 6;
  /// <summary>
  /// The codec carries tag 50 (field 6, length-delimited), so each list element is written with its
  /// own tag and length prefix.
  /// </summary>
  private static readonly pb::FieldCodec<global::Shared1.NamedValue> _repeated_extraAttributes_codec
      = pb::FieldCodec.ForMessage(50, global::Shared1.NamedValue.Parser);
  /// <summary>
  /// The list is readonly and has no setter, so callers change its contents but never the instance.
  /// Clone, Equals and MergeFrom rely on it never being null.
  /// </summary>
  private readonly pbc::RepeatedField<global::Shared1.NamedValue> extraAttributes_ = new pbc::RepeatedField<global::Shared1.NamedValue>();
  public pbc::RepeatedField<global::Shared1.NamedValue> ExtraAttributes {
    get { return extraAttributes_; }
  }

  public override bool Equals(object other) {
    return Equals(other as SideAllocation);
  }

  public bool Equals(SideAllocation other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SideId != other.SideId) return false;
    if (AccountId != other.AccountId) return false;
    if (!object.Equals(ExternalAccount, other.ExternalAccount)) return false;
    // Sub-messages are compared through their Equals, and a null one equals only another null.
    if (!object.Equals(Qty, other.Qty)) return false;
    if (Side != other.Side) return false;
    // RepeatedField.Equals compares the elements pairwise in order, so the same attributes in a
    // different order make the messages unequal.
    if(!extraAttributes_.Equals(other.extraAttributes_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasSideId) hash ^= SideId.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (externalAccount_ != null) hash ^= ExternalAccount.GetHashCode();
    if (qty_ != null) hash ^= Qty.GetHashCode();
    if (HasSide) hash ^= Side.GetHashCode();
    // The list is hashed with no presence test, even when it is empty.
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
    if (HasSideId) {
      // Tag 8 is field 1 as a varint with zigzag coding. A SideId of -3 becomes 5 and takes one
      // byte; 100 becomes 200 and takes two.
      output.WriteRawTag(8);
      output.WriteSInt64(SideId);
    }
    if (HasAccountId) {
      output.WriteRawTag(16);
      output.WriteSInt32(AccountId);
    }
    if (externalAccount_ != null) {
      // Tags 26 and 34 are fields 3 and 4, each written as a length-prefixed sub-message.
      output.WriteRawTag(26);
      output.WriteMessage(ExternalAccount);
    }
    if (qty_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(Qty);
    }
    if (HasSide) {
      output.WriteRawTag(40);
      // Side is written as a plain unsigned varint: any value under 128 takes one byte, and 300
      // takes two.
      output.WriteUInt32(Side);
    }
    // Writes each element with tag 50, and writes nothing at all for an empty list.
    extraAttributes_.WriteTo(ref output, _repeated_extraAttributes_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasSideId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(SideId);
    }
    if (HasAccountId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (externalAccount_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExternalAccount);
    }
    if (qty_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Qty);
    }
    if (HasSide) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Side);
    }
    // Adds the tag byte, the length prefix and the body of each element, or 0 for an empty list.
    size += extraAttributes_.CalculateSize(_repeated_extraAttributes_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(SideAllocation other) {
    if (other == null) {
      return;
    }
    if (other.HasSideId) {
      SideId = other.SideId;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.externalAccount_ != null) {
      // An absent target first gets a new empty ExternalAccount, and the source's fields are
      // merged into it; the source object itself is not taken over.
      if (externalAccount_ == null) {
        ExternalAccount = new global::Order2.ExternalAccount();
      }
      ExternalAccount.MergeFrom(other.ExternalAccount);
    }
    if (other.qty_ != null) {
      // Qty follows the same rule, so merging a quantity combines the two Decimal messages field
      // by field instead of replacing one with the other.
      if (qty_ == null) {
        Qty = new global::Quarevia.Decimal();
      }
      Qty.MergeFrom(other.Qty);
    }
    if (other.HasSide) {
      Side = other.Side;
    }
    // The source's items are appended after the existing ones; nothing is deduplicated or
    // replaced.
    extraAttributes_.Add(other.extraAttributes_);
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
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Each repeated occurrence of field 1 overwrites the previous value, so the last one
          // read wins.
          SideId = input.ReadSInt64();
          break;
        }
        case 16: {
          AccountId = input.ReadSInt32();
          break;
        }
        case 26: {
          if (externalAccount_ == null) {
            ExternalAccount = new global::Order2.ExternalAccount();
          }
          // A second field-3 entry in the input merges into the ExternalAccount already read.
          input.ReadMessage(ExternalAccount);
          break;
        }
        case 34: {
          if (qty_ == null) {
            Qty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(Qty);
          break;
        }
        case 40: {
          Side = input.ReadUInt32();
          break;
        }
        case 50: {
          // Each tag-50 entry adds one NamedValue. List entries may be interleaved with other
          // fields, and all of them end up in the order read.
          extraAttributes_.AddEntriesFrom(ref input, _repeated_extraAttributes_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
