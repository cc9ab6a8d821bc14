/*
 * Protocol Buffers key made of an item identifier string and an unsigned 32-bit item type, with a
 * nested Types.ItemType enum listing named type numbers. The item_type field is stored and
 * serialized as a plain uint, not as that enum. Callers cast between the two, and any number,
 * including ones the enum does not name, passes through unchanged. Presence follows the same
 * pattern as the other messages: non-null for the string, bit 0 of _hasBits0 for the integer.
 * BalanceItemsLink nests this key twice and relies on its Clone, MergeFrom and Equals.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class BalanceItemKey : pb::IMessage<BalanceItemKey>, pb::IBufferMessage {
  private static readonly pb::MessageParser<BalanceItemKey> _parser = new pb::MessageParser<BalanceItemKey>(() => new BalanceItemKey());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit 0 is used, for item_type.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<BalanceItemKey> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[13]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public BalanceItemKey() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// The string reference is shared because strings are immutable; no sub-messages need cloning.
  /// </summary>
  public BalanceItemKey(BalanceItemKey other) : this() {
    _hasBits0 = other._hasBits0;
    itemId_ = other.itemId_;
    itemType_ = other.itemType_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public BalanceItemKey Clone() {
    return new BalanceItemKey(this);
  }

  /// <summary>Field number for the "item_id" field.</summary>
  public const int ItemIdFieldNumber = 1;
  private readonly static string ItemIdDefaultValue = "";

  private string itemId_;
  public string ItemId {
    get { return itemId_ ?? ItemIdDefaultValue; }
    set {
      // Rejects null with an exception. Use ClearItemId to mark the field absent.
      itemId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "item_id" field is set</summary>
  public bool HasItemId {
    get { return itemId_ != null; }
  }
  /// <summary>Clears the value of the "item_id" field</summary>
  public void ClearItemId() {
    itemId_ = null;
  }

  /// <summary>Field number for the "item_type" field.</summary>
  public const int ItemTypeFieldNumber = 2;
  private readonly static uint ItemTypeDefaultValue = 0;

  private uint itemType_;
  public uint ItemType {
    // Unset reads as 0, which is not one of the Types.ItemType numbers. HasItemType tells the two
    // apart.
    get { if ((_hasBits0 & 1) != 0) { return itemType_; } else { return ItemTypeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      itemType_ = value;
    }
  }
  /// <summary>Gets whether the "item_type" field is set</summary>
  public bool HasItemType {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "item_type" field</summary>
  public void ClearItemType() {
    // Only the presence bit is cleared; itemType_ keeps its old number behind the getter.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as BalanceItemKey);
  }

  public bool Equals(BalanceItemKey other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ItemId != other.ItemId) return false;
    if (ItemType != other.ItemType) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasItemId) hash ^= ItemId.GetHashCode();
    // Only present fields enter the XOR, starting from 1.
    if (HasItemType) hash ^= ItemType.GetHashCode();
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
    if (HasItemId) {
      output.WriteRawTag(10);
      // Tag 10 is field 1 with wire type 2, so the string is written with a length prefix.
      output.WriteString(ItemId);
    }
    if (HasItemType) {
      output.WriteRawTag(16);
      // Tag 16 is field 2 with wire type 0. A value of 3 encodes as the two bytes 16 and 3.
      output.WriteUInt32(ItemType);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasItemId) {
      // For an ItemId of "X1" the size is 1 tag + 1 length + 2 bytes = 4.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ItemId);
    }
    if (HasItemType) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ItemType);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(BalanceItemKey other) {
    if (other == null) {
      return;
    }
    if (other.HasItemId) {
      // Only present fields copy over, so an unset ItemId in other leaves ours intact.
      ItemId = other.ItemId;
    }
    if (other.HasItemType) {
      ItemType = other.ItemType;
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
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          ItemId = input.ReadString();
          break;
        }
        case 16: {
          // Any uint is accepted, with no check against the Types.ItemType numbers.
          ItemType = input.ReadUInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the BalanceItemKey message type.</summary>
  public static partial class Types {
    /// <summary>
    /// These numbers match what the uint ItemType field carries. Convert with a cast, for example
    /// (Types.ItemType)key.ItemType.
    /// </summary>
    public enum ItemType {
      [pbr::OriginalName("CASH_ORDER")] CashOrder = 1,
      [pbr::OriginalName("HEDGE_ORDER")] HedgeOrder = 2,
      [pbr::OriginalName("BALANCE_OFFSET")] BalanceOffset = 3,
    }

  }
  #endregion

}

}

#endregion Designer generated code
