/*
 * Holds a protobuf message made of two optional flags and two lists of nested messages, and
 * converts it to and from the binary wire format. Each flag records its presence in a bit of
 * _hasBits0, so an unset flag reads as false while its Has property reports it absent. The lists
 * are created once, never null, and only grow by appending. Bytes come in through
 * InternalMergeFrom and go out through InternalWriteTo, and CalculateSize must count exactly the
 * bytes InternalWriteTo emits. Tags the parser does not recognise are kept in _unknownFields and
 * written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class HedgeBookDetailsReport : pb::IMessage<HedgeBookDetailsReport>, pb::IBufferMessage {
  /// <summary>
  /// One parser is shared by every Parser call; its factory gives each parse a fresh empty instance
  /// for the bytes to be merged into.
  /// </summary>
  private static readonly pb::MessageParser<HedgeBookDetailsReport> _parser = new pb::MessageParser<HedgeBookDetailsReport>(() => new HedgeBookDetailsReport());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks is_snapshot as present and bit 2 marks is_last_part; clearing a bit leaves the
  /// stored bool in place, but the getter then ignores it and returns the default.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<HedgeBookDetailsReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 12 is this message's position in the Otc1Reflection file descriptor's message list, so
    // it has to stay in step with that list.
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[12]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public HedgeBookDetailsReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Presence bits and both stored flags are copied as they are, and both lists and the unknown
  /// fields are cloned, so adding to the copy's lists does not change the original's.
  /// </summary>
  public HedgeBookDetailsReport(HedgeBookDetailsReport other) : this() {
    _hasBits0 = other._hasBits0;
    isSnapshot_ = other.isSnapshot_;
    isLastPart_ = other.isLastPart_;
    balanceItems_ = other.balanceItems_.Clone();
    itemsLinks_ = other.itemsLinks_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public HedgeBookDetailsReport Clone() {
    return new HedgeBookDetailsReport(this);
  }

  /// <summary>Field number for the "is_snapshot" field.</summary>
  public const int IsSnapshotFieldNumber = 1;
  private readonly static bool IsSnapshotDefaultValue = false;

  private bool isSnapshot_;
  public bool IsSnapshot {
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
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "is_last_part" field.</summary>
  public const int IsLastPartFieldNumber = 2;
  private readonly static bool IsLastPartDefaultValue = false;

  private bool isLastPart_;
  public bool IsLastPart {
    get { if ((_hasBits0 & 2) != 0) { return isLastPart_; } else { return IsLastPartDefaultValue; } }
    set {
      _hasBits0 |= 2;
      isLastPart_ = value;
    }
  }
  /// <summary>Gets whether the "is_last_part" field is set</summary>
  public bool HasIsLastPart {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "is_last_part" field</summary>
  public void ClearIsLastPart() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "balance_items" field.</summary>
  public const int BalanceItemsFieldNumber = 6;
  private static readonly pb::FieldCodec<global::Otc1.BalanceItem> _repeated_balanceItems_codec
      = pb::FieldCodec.ForMessage(50, global::Otc1.BalanceItem.Parser);
  private readonly pbc::RepeatedField<global::Otc1.BalanceItem> balanceItems_ = new pbc::RepeatedField<global::Otc1.BalanceItem>();
  public pbc::RepeatedField<global::Otc1.BalanceItem> BalanceItems {
    get { return balanceItems_; }
  }

  /// <summary>Field number for the "items_links" field.</summary>
  public const int ItemsLinksFieldNumber = 7;
  private static readonly pb::FieldCodec<global::Otc1.BalanceItemsLink> _repeated_itemsLinks_codec
      = pb::FieldCodec.ForMessage(58, global::Otc1.BalanceItemsLink.Parser);
  private readonly pbc::RepeatedField<global::Otc1.BalanceItemsLink> itemsLinks_ = new pbc::RepeatedField<global::Otc1.BalanceItemsLink>();
  public pbc::RepeatedField<global::Otc1.BalanceItemsLink> ItemsLinks {
    get { return itemsLinks_; }
  }

  public override bool Equals(object other) {
    return Equals(other as HedgeBookDetailsReport);
  }

  public bool Equals(HedgeBookDetailsReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares getter values, so an unset flag and a flag explicitly set to false count as equal
    // here.
    if (IsSnapshot != other.IsSnapshot) return false;
    if (IsLastPart != other.IsLastPart) return false;
    // List equality checks every element in order, so the same items in a different order are
    // unequal.
    if(!balanceItems_.Equals(other.balanceItems_)) return false;
    if(!itemsLinks_.Equals(other.itemsLinks_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
    if (HasIsLastPart) hash ^= IsLastPart.GetHashCode();
    hash ^= balanceItems_.GetHashCode();
    hash ^= itemsLinks_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // Takes the buffer path, which ends in InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Only flags whose presence bit is on are written; tag 8 is field 1 as a varint, so a set flag
    // costs one tag byte and one value byte.
    if (HasIsSnapshot) {
      output.WriteRawTag(8);
      output.WriteBool(IsSnapshot);
    }
    if (HasIsLastPart) {
      output.WriteRawTag(16);
      output.WriteBool(IsLastPart);
    }
    // An empty list writes nothing. Fields go out in field-number order, followed by any unknown
    // fields.
    balanceItems_.WriteTo(ref output, _repeated_balanceItems_codec);
    itemsLinks_.WriteTo(ref output, _repeated_itemsLinks_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasIsSnapshot) {
      // One tag byte plus one bool byte, matching the write; for example, both flags set with
      // empty lists and no unknown fields gives a size of 4.
      size += 1 + 1;
    }
    if (HasIsLastPart) {
      size += 1 + 1;
    }
    size += balanceItems_.CalculateSize(_repeated_balanceItems_codec);
    size += itemsLinks_.CalculateSize(_repeated_itemsLinks_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(HedgeBookDetailsReport other) {
    if (other == null) {
      return;
    }
    if (other.HasIsSnapshot) {
      IsSnapshot = other.IsSnapshot;
    }
    if (other.HasIsLastPart) {
      IsLastPart = other.IsLastPart;
    }
    // Appends instead of replacing, so merging the same report twice leaves every item in the list
    // twice.
    balanceItems_.Add(other.balanceItems_);
    itemsLinks_.Add(other.itemsLinks_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // A tag of 0 marks the end of the input or of the enclosing length-limited message, which
    // stops the loop.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // The switch matches the whole tag, so a known field number sent with another wire type
          // (field 1 as tag 10, for example) also ends up here and is kept, not dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          IsSnapshot = input.ReadBool();
          break;
        }
        case 16: {
          IsLastPart = input.ReadBool();
          break;
        }
        case 50: {
          // Each occurrence of tag 50 adds parsed items, and repeated occurrences accumulate.
          balanceItems_.AddEntriesFrom(ref input, _repeated_balanceItems_codec);
          break;
        }
        case 58: {
          itemsLinks_.AddEntriesFrom(ref input, _repeated_itemsLinks_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
