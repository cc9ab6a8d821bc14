/*
 * Protocol Buffers message linking two balance items. It holds a deleted flag, a link Timestamp,
 * two BalanceItemKey sub-messages, and for each side a size as a Quarevia.Decimal message with its
 * units as a Shared1.Text message. Only the bool tracks presence in _hasBits0; the seven message
 * fields are present exactly when their references are non-null. Field numbers 1 to 8 map to tags
 * 8, 18, 26 and so on up to 66, and InternalWriteTo, CalculateSize and InternalMergeFrom list them
 * in that same order. Copying deep-clones every sub-message. Merging, whether from another
 * instance or from the wire, merges into existing sub-messages instead of replacing them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class BalanceItemsLink : pb::IMessage<BalanceItemsLink>, pb::IBufferMessage {
  private static readonly pb::MessageParser<BalanceItemsLink> _parser = new pb::MessageParser<BalanceItemsLink>(() => new BalanceItemsLink());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit 0 is used, for the deleted field.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<BalanceItemsLink> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[15]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public BalanceItemsLink() {
    OnConstruction();
  }

  partial void OnConstruction();

  public BalanceItemsLink(BalanceItemsLink other) : this() {
    _hasBits0 = other._hasBits0;
    deleted_ = other.deleted_;
    // Every sub-message is cloned, so the copy shares no message instance with the source, and a
    // null stays null.
    linkUtcTimestamp_ = other.linkUtcTimestamp_ != null ? other.linkUtcTimestamp_.Clone() : null;
    firstItemKey_ = other.firstItemKey_ != null ? other.firstItemKey_.Clone() : null;
    secondItemKey_ = other.secondItemKey_ != null ? other.secondItemKey_.Clone() : null;
    sizeInFirstItemUnits_ = other.sizeInFirstItemUnits_ != null ? other.sizeInFirstItemUnits_.Clone() : null;
    firstItemUnits_ = other.firstItemUnits_ != null ? other.firstItemUnits_.Clone() : null;
    sizeInSecondItemUnits_ = other.sizeInSecondItemUnits_ != null ? other.sizeInSecondItemUnits_.Clone() : null;
    secondItemUnits_ = other.secondItemUnits_ != null ? other.secondItemUnits_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public BalanceItemsLink Clone() {
    // Deep copy through the copy constructor.
    return new BalanceItemsLink(this);
  }

  /// <summary>Field number for the "deleted" field.</summary>
  public const int DeletedFieldNumber = 1;
  private readonly static bool DeletedDefaultValue = false;

  private bool deleted_;
  public bool Deleted {
    // Unset reads as false. HasDeleted separates that from an explicit false.
    get { if ((_hasBits0 & 1) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
    set {
      _hasBits0 |= 1;
      deleted_ = value;
    }
  }
  /// <summary>Gets whether the "deleted" field is set</summary>
  public bool HasDeleted {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "deleted" field</summary>
  public void ClearDeleted() {
    // Clears presence only, so the field is no longer written or hashed.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "link_utc_timestamp" field.</summary>
  public const int LinkUtcTimestampFieldNumber = 2;
  private global::Google.Protobuf.WellKnownTypes.Timestamp linkUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp LinkUtcTimestamp {
    get { return linkUtcTimestamp_; }
    set {
      linkUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "first_item_key" field.</summary>
  public const int FirstItemKeyFieldNumber = 3;
  /// <summary>
  /// The first and second keys are separate fields. Equals compares first with first and second
  /// with second, so swapping the two keys gives an unequal link.
  /// </summary>
  private global::Otc1.BalanceItemKey firstItemKey_;
  public global::Otc1.BalanceItemKey FirstItemKey {
    get { return firstItemKey_; }
    set {
      firstItemKey_ = value;
    }
  }

  /// <summary>Field number for the "second_item_key" field.</summary>
  public const int SecondItemKeyFieldNumber = 4;
  private global::Otc1.BalanceItemKey secondItemKey_;
  public global::Otc1.BalanceItemKey SecondItemKey {
    get { return secondItemKey_; }
    set {
      secondItemKey_ = value;
    }
  }

  /// <summary>Field number for the "size_in_first_item_units" field.</summary>
  public const int SizeInFirstItemUnitsFieldNumber = 5;
  /// <summary>
  /// Quarevia.Decimal is handled here only as a nested message. This class does no arithmetic with
  /// it.
  /// </summary>
  private global::Quarevia.Decimal sizeInFirstItemUnits_;
  public global::Quarevia.Decimal SizeInFirstItemUnits {
    get { return sizeInFirstItemUnits_; }
    set {
      sizeInFirstItemUnits_ = value;
    }
  }

  /// <summary>Field number for the "first_item_units" field.</summary>
  public const int FirstItemUnitsFieldNumber = 6;
  /// <summary>
  /// Each side's size and units are independent fields, and either may be present without the
  /// other.
  /// </summary>
  private global::Shared1.Text firstItemUnits_;
  public global::Shared1.Text FirstItemUnits {
    get { return firstItemUnits_; }
    set {
      firstItemUnits_ = value;
    }
  }

  /// <summary>Field number for the "size_in_second_item_units" field.</summary>
  public const int SizeInSecondItemUnitsFieldNumber = 7;
  private global::Quarevia.Decimal sizeInSecondItemUnits_;
  public global::Quarevia.Decimal SizeInSecondItemUnits {
    get { return sizeInSecondItemUnits_; }
    set {
      sizeInSecondItemUnits_ = value;
    }
  }

  /// <summary>Field number for the "second_item_units" field.</summary>
  public const int SecondItemUnitsFieldNumber = 8;
  private global::Shared1.Text secondItemUnits_;
  public global::Shared1.Text SecondItemUnits {
    get { return secondItemUnits_; }
    set {
      secondItemUnits_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as BalanceItemsLink);
  }

  public bool Equals(BalanceItemsLink other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared in declaration order. object.Equals treats two nulls as equal and a null
    // against a set value as different.
    if (Deleted != other.Deleted) return false;
    if (!object.Equals(LinkUtcTimestamp, other.LinkUtcTimestamp)) return false;
    if (!object.Equals(FirstItemKey, other.FirstItemKey)) return false;
    if (!object.Equals(SecondItemKey, other.SecondItemKey)) return false;
    if (!object.Equals(SizeInFirstItemUnits, other.SizeInFirstItemUnits)) return false;
    if (!object.Equals(FirstItemUnits, other.FirstItemUnits)) return false;
    if (!object.Equals(SizeInSecondItemUnits, other.SizeInSecondItemUnits)) return false;
    if (!object.Equals(SecondItemUnits, other.SecondItemUnits)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // The hash XORs only present fields, starting from 1.
    if (HasDeleted) hash ^= Deleted.GetHashCode();
    if (linkUtcTimestamp_ != null) hash ^= LinkUtcTimestamp.GetHashCode();
    if (firstItemKey_ != null) hash ^= FirstItemKey.GetHashCode();
    if (secondItemKey_ != null) hash ^= SecondItemKey.GetHashCode();
    if (sizeInFirstItemUnits_ != null) hash ^= SizeInFirstItemUnits.GetHashCode();
    if (firstItemUnits_ != null) hash ^= FirstItemUnits.GetHashCode();
    if (sizeInSecondItemUnits_ != null) hash ^= SizeInSecondItemUnits.GetHashCode();
    if (secondItemUnits_ != null) hash ^= SecondItemUnits.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // JSON rendering of the present fields, also shown by the DebuggerDisplay attribute.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasDeleted) {
      // Tag 8 is field 1 with wire type 0. Each later tag adds 8 for the next field number: 18,
      // 26, 34, 42, 50, 58 and 66 are fields 2 through 8, all wire type 2.
      output.WriteRawTag(8);
      output.WriteBool(Deleted);
    }
    if (linkUtcTimestamp_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(LinkUtcTimestamp);
    }
    if (firstItemKey_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(FirstItemKey);
    }
    if (secondItemKey_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(SecondItemKey);
    }
    if (sizeInFirstItemUnits_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(SizeInFirstItemUnits);
    }
    if (firstItemUnits_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(FirstItemUnits);
    }
    if (sizeInSecondItemUnits_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(SizeInSecondItemUnits);
    }
    if (secondItemUnits_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(SecondItemUnits);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasDeleted) {
      // A tag byte plus a one-byte bool. Every other tag here also fits in one byte, because field
      // numbers below 16 do.
      size += 1 + 1;
    }
    if (linkUtcTimestamp_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(LinkUtcTimestamp);
    }
    if (firstItemKey_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(FirstItemKey);
    }
    if (secondItemKey_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SecondItemKey);
    }
    if (sizeInFirstItemUnits_ != null) {
      // For a Decimal whose own encoding is 10 bytes, this adds 1 tag + 1 length + 10 = 12.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SizeInFirstItemUnits);
    }
    if (firstItemUnits_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(FirstItemUnits);
    }
    if (sizeInSecondItemUnits_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SizeInSecondItemUnits);
    }
    if (secondItemUnits_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SecondItemUnits);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(BalanceItemsLink other) {
    if (other == null) {
      return;
    }
    if (other.HasDeleted) {
      Deleted = other.Deleted;
    }
    // Every sub-message block follows one rule: if other has the field, create ours when missing,
    // then merge field by field, so values set only on our side remain.
    if (other.linkUtcTimestamp_ != null) {
      if (linkUtcTimestamp_ == null) {
        LinkUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      LinkUtcTimestamp.MergeFrom(other.LinkUtcTimestamp);
    }
    if (other.firstItemKey_ != null) {
      if (firstItemKey_ == null) {
        FirstItemKey = new global::Otc1.BalanceItemKey();
      }
      // Merging keys field by field can combine parts of two different keys into one, for example
      // our ItemType with other's ItemId.
      FirstItemKey.MergeFrom(other.FirstItemKey);
    }
    if (other.secondItemKey_ != null) {
      if (secondItemKey_ == null) {
        SecondItemKey = new global::Otc1.BalanceItemKey();
      }
      SecondItemKey.MergeFrom(other.SecondItemKey);
    }
    if (other.sizeInFirstItemUnits_ != null) {
      if (sizeInFirstItemUnits_ == null) {
        SizeInFirstItemUnits = new global::Quarevia.Decimal();
      }
      SizeInFirstItemUnits.MergeFrom(other.SizeInFirstItemUnits);
    }
    if (other.firstItemUnits_ != null) {
      if (firstItemUnits_ == null) {
        FirstItemUnits = new global::Shared1.Text();
      }
      FirstItemUnits.MergeFrom(other.FirstItemUnits);
    }
    if (other.sizeInSecondItemUnits_ != null) {
      if (sizeInSecondItemUnits_ == null) {
        SizeInSecondItemUnits = new global::Quarevia.Decimal();
      }
      SizeInSecondItemUnits.MergeFrom(other.SizeInSecondItemUnits);
    }
    if (other.secondItemUnits_ != null) {
      if (secondItemUnits_ == null) {
        SecondItemUnits = new global::Shared1.Text();
      }
      SecondItemUnits.MergeFrom(other.SecondItemUnits);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    // Parses to the end of the input without clearing the current values first.
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    // Tags are matched whole, so a field number seen with an unexpected wire type goes to the
    // default branch and is kept as unknown.
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Deleted = input.ReadBool();
          break;
        }
        case 18: {
          if (linkUtcTimestamp_ == null) {
            LinkUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          // ReadMessage reads the length prefix and parses that many bytes into the existing
          // Timestamp.
          input.ReadMessage(LinkUtcTimestamp);
          break;
        }
        case 26: {
          if (firstItemKey_ == null) {
            FirstItemKey = new global::Otc1.BalanceItemKey();
          }
          input.ReadMessage(FirstItemKey);
          break;
        }
        case 34: {
          if (secondItemKey_ == null) {
            SecondItemKey = new global::Otc1.BalanceItemKey();
          }
          input.ReadMessage(SecondItemKey);
          break;
        }
        case 42: {
          if (sizeInFirstItemUnits_ == null) {
            SizeInFirstItemUnits = new global::Quarevia.Decimal();
          }
          input.ReadMessage(SizeInFirstItemUnits);
          break;
        }
        case 50: {
          if (firstItemUnits_ == null) {
            FirstItemUnits = new global::Shared1.Text();
          }
          input.ReadMessage(FirstItemUnits);
          break;
        }
        case 58: {
          if (sizeInSecondItemUnits_ == null) {
            SizeInSecondItemUnits = new global::Quarevia.Decimal();
          }
          input.ReadMessage(SizeInSecondItemUnits);
          break;
        }
        case 66: {
          // A repeated tag 66 merges into the Text already parsed instead of replacing it.
          if (secondItemUnits_ == null) {
            SecondItemUnits = new global::Shared1.Text();
          }
          input.ReadMessage(SecondItemUnits);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
