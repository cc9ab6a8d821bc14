/*
 * Holds a message that pairs an account id with a Qty of type Quarevia.Decimal and an IsRequired
 * flag, and converts it to and from the protobuf wire format. AccountId and IsRequired record
 * presence in _hasBits0 (bits 1 and 2), while Qty is present when its reference is non-null.
 * InternalWriteTo writes the present fields in field-number order followed by unknown fields, and
 * CalculateSize counts the same bytes. InternalMergeFrom and MergeFrom(AllocatedAccount) overwrite
 * present scalars and merge Qty into any existing instance.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AllocatedAccount : pb::IMessage<AllocatedAccount>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AllocatedAccount> _parser = new pb::MessageParser<AllocatedAccount>(() => new AllocatedAccount());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 for AccountId and 2 for IsRequired. Clearing a bit makes the getter return
  /// the default without touching the stored value.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<AllocatedAccount> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Looks the descriptor up by position in the Order2 file's message list, so the index must
    // match this message's place there.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[9]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AllocatedAccount() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AllocatedAccount(AllocatedAccount other) : this() {
    // Copies the presence bits with the values, and gives the copy its own Qty through Clone.
    _hasBits0 = other._hasBits0;
    accountId_ = other.accountId_;
    qty_ = other.qty_ != null ? other.qty_.Clone() : null;
    isRequired_ = other.isRequired_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AllocatedAccount Clone() {
    return new AllocatedAccount(this);
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 1;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    // Returns the default while bit 1 is clear.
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
    // Clears only the presence bit; accountId_ keeps its old number but is no longer read or
    // written.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "qty" field.</summary>
  public const int QtyFieldNumber = 2;
  /// <summary>
  /// Null means unset. A non-null Qty is written even if it serialises to zero bytes, costing the
  /// tag plus a zero length byte.
  /// </summary>
  private global::Quarevia.Decimal qty_;
  public global::Quarevia.Decimal Qty {
    get { return qty_; }
    set {
      qty_ = value;
    }
  }

  /// <summary>Field number for the "is_required" field.</summary>
  public const int IsRequiredFieldNumber = 3;
  private readonly static bool IsRequiredDefaultValue = false;

  private bool isRequired_;
  public bool IsRequired {
    // Returns the default while bit 2 is clear.
    get { if ((_hasBits0 & 2) != 0) { return isRequired_; } else { return IsRequiredDefaultValue; } }
    set {
      _hasBits0 |= 2;
      isRequired_ = value;
    }
  }
  /// <summary>Gets whether the "is_required" field is set</summary>
  public bool HasIsRequired {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "is_required" field</summary>
  public void ClearIsRequired() {
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as AllocatedAccount);
  }

  public bool Equals(AllocatedAccount other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (AccountId != other.AccountId) return false;
    // object.Equals compares the two Qty values and also covers both being null.
    if (!object.Equals(Qty, other.Qty)) return false;
    if (IsRequired != other.IsRequired) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Mixes in only present fields, starting from 1.
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (qty_ != null) hash ^= Qty.GetHashCode();
    if (HasIsRequired) hash ^= IsRequired.GetHashCode();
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
    if (HasAccountId) {
      output.WriteRawTag(8);
      // Tag 8 is field 1 as a varint, ZigZag-encoded. For example, AccountId 5 is written as 10
      // and -5 as 9.
      output.WriteSInt32(AccountId);
    }
    if (qty_ != null) {
      output.WriteRawTag(18);
      // Tag 18 is (2 << 3) | 2; WriteMessage prefixes the Qty bytes with their length.
      output.WriteMessage(Qty);
    }
    if (HasIsRequired) {
      output.WriteRawTag(24);
      output.WriteBool(IsRequired);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasAccountId) {
      // Must match WriteSInt32's ZigZag encoding. For AccountId 100 this is 1 tag byte plus 2
      // bytes, because 200 needs two varint bytes.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (qty_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Qty);
    }
    if (HasIsRequired) {
      // One byte for tag 24 and one for the bool value.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AllocatedAccount other) {
    if (other == null) {
      return;
    }
    // Present fields in other overwrite this instance's values; absent ones leave them alone.
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.qty_ != null) {
      if (qty_ == null) {
        // Creates Qty only when missing, then merges into it rather than replacing it.
        Qty = new global::Quarevia.Decimal();
      }
      Qty.MergeFrom(other.Qty);
    }
    if (other.HasIsRequired) {
      IsRequired = other.IsRequired;
    }
    // Combines both unknown sets, so unrecognised fields from both sides are kept.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any other tag is kept in the unknown set rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // The setter sets bit 1, so an explicit 0 on the wire is kept as present.
          AccountId = input.ReadSInt32();
          break;
        }
        case 18: {
          // A repeated field 2 merges into the existing Qty instead of replacing it.
          if (qty_ == null) {
            Qty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(Qty);
          break;
        }
        case 24: {
          // The setter sets bit 2, so a wire value of false is still recorded as present.
          IsRequired = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
