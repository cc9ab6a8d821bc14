/*
 * Holds one balance record as a protobuf message: a nested group key, a deleted flag, a hedge
 * balance amount and a units name, plus any unknown fields. The three nested messages count as
 * present when they are non-null. The deleted flag counts as present when bit 1 of _hasBits0 is
 * set. Copy, equality, hash, size, write and merge all check presence the same way. Writing emits
 * fields in number order and then the unknown fields. Parsing accepts tags in any order and keeps
 * unrecognised ones so they can be written out again.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class GroupBalanceDetails : pb::IMessage<GroupBalanceDetails>, pb::IBufferMessage {
  private static readonly pb::MessageParser<GroupBalanceDetails> _parser = new pb::MessageParser<GroupBalanceDetails>(() => new GroupBalanceDetails());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 records whether Deleted was set, so an explicit false can be told apart from never set.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<GroupBalanceDetails> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[10]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public GroupBalanceDetails() {
    OnConstruction();
  }

  partial void OnConstruction();

  public GroupBalanceDetails(GroupBalanceDetails other) : this() {
    // Copying the presence bits keeps HasDeleted the same on the copy, and each nested message
    // goes through its own Clone instead of being shared.
    _hasBits0 = other._hasBits0;
    groupKey_ = other.groupKey_ != null ? other.groupKey_.Clone() : null;
    deleted_ = other.deleted_;
    hedgeBalance_ = other.hedgeBalance_ != null ? other.hedgeBalance_.Clone() : null;
    unitsName_ = other.unitsName_ != null ? other.unitsName_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public GroupBalanceDetails Clone() {
    return new GroupBalanceDetails(this);
  }

  /// <summary>Field number for the "group_key" field.</summary>
  public const int GroupKeyFieldNumber = 1;
  private global::Otc1.GroupKey groupKey_;
  public global::Otc1.GroupKey GroupKey {
    get { return groupKey_; }
    set {
      groupKey_ = value;
    }
  }

  /// <summary>Field number for the "deleted" field.</summary>
  public const int DeletedFieldNumber = 2;
  private readonly static bool DeletedDefaultValue = false;

  private bool deleted_;
  public bool Deleted {
    // Reads fall back to false while bit 1 is clear, even if deleted_ still holds a value left
    // over from before ClearDeleted.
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
    // Clearing drops only the presence bit. deleted_ keeps its value, but the getter hides it and
    // the write path skips it.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "hedge_balance" field.</summary>
  public const int HedgeBalanceFieldNumber = 3;
  private global::Quarevia.Decimal hedgeBalance_;
  public global::Quarevia.Decimal HedgeBalance {
    get { return hedgeBalance_; }
    set {
      hedgeBalance_ = value;
    }
  }

  /// <summary>Field number for the "units_name" field.</summary>
  public const int UnitsNameFieldNumber = 4;
  private global::Shared1.Text unitsName_;
  public global::Shared1.Text UnitsName {
    get { return unitsName_; }
    set {
      unitsName_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as GroupBalanceDetails);
  }

  public bool Equals(GroupBalanceDetails other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(GroupKey, other.GroupKey)) return false;
    // Compares through the getter, so an unset flag counts as false.
    if (Deleted != other.Deleted) return false;
    if (!object.Equals(HedgeBalance, other.HedgeBalance)) return false;
    if (!object.Equals(UnitsName, other.UnitsName)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (groupKey_ != null) hash ^= GroupKey.GetHashCode();
    if (HasDeleted) hash ^= Deleted.GetHashCode();
    if (hedgeBalance_ != null) hash ^= HedgeBalance.GetHashCode();
    if (unitsName_ != null) hash ^= UnitsName.GetHashCode();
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
    if (groupKey_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(GroupKey);
    }
    if (HasDeleted) {
      output.WriteRawTag(16);
      output.WriteBool(Deleted);
    }
    if (hedgeBalance_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(HedgeBalance);
    }
    if (unitsName_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(UnitsName);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (groupKey_ != null) {
      // Adds one tag byte plus the nested message's length prefix and body. For example, a
      // GroupKey holding only AccountId 5 encodes in 2 bytes, so this adds 1 + (1 + 2) = 4.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GroupKey);
    }
    if (HasDeleted) {
      // A set bool costs one tag byte and one value byte, whether it is true or false.
      size += 1 + 1;
    }
    if (hedgeBalance_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HedgeBalance);
    }
    if (unitsName_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UnitsName);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(GroupBalanceDetails other) {
    if (other == null) {
      return;
    }
    if (other.groupKey_ != null) {
      if (groupKey_ == null) {
        // A missing nested message is created first, so MergeFrom folds the other message's fields
        // into it instead of replacing it.
        GroupKey = new global::Otc1.GroupKey();
      }
      GroupKey.MergeFrom(other.GroupKey);
    }
    if (other.HasDeleted) {
      // The flag is overwritten only when the source set it, so an unset source leaves this value
      // alone.
      Deleted = other.Deleted;
    }
    if (other.hedgeBalance_ != null) {
      if (hedgeBalance_ == null) {
        HedgeBalance = new global::Quarevia.Decimal();
      }
      HedgeBalance.MergeFrom(other.HedgeBalance);
    }
    if (other.unitsName_ != null) {
      if (unitsName_ == null) {
        UnitsName = new global::Shared1.Text();
      }
      UnitsName.MergeFrom(other.UnitsName);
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
          // Tags not listed below go into the unknown set, and InternalWriteTo writes them back
          // out.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // Tag 10 is field 1 with the length-delimited wire type. A repeated occurrence merges into
        // the existing GroupKey instead of replacing it.
        case 10: {
          if (groupKey_ == null) {
            GroupKey = new global::Otc1.GroupKey();
          }
          input.ReadMessage(GroupKey);
          break;
        }
        case 16: {
          // Tag 16 is field 2 as a varint. If it appears twice, the later value wins.
          Deleted = input.ReadBool();
          break;
        }
        case 26: {
          if (hedgeBalance_ == null) {
            HedgeBalance = new global::Quarevia.Decimal();
          }
          input.ReadMessage(HedgeBalance);
          break;
        }
        case 34: {
          if (unitsName_ == null) {
            UnitsName = new global::Shared1.Text();
          }
          input.ReadMessage(UnitsName);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
