/*
 * Holds a protobuf message with a node path, an account id and a managed chain order id, and
 * converts it to and from wire format. The two strings count as present when their backing fields
 * are non-null, and AccountId through bit 1 of _hasBits0. Only present fields are hashed, written
 * and sized. MergeFrom copies over each field set in the other message. Unknown tags met while
 * parsing are kept and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ManagedOrderLeg : pb::IMessage<ManagedOrderLeg>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ManagedOrderLeg> _parser = new pb::MessageParser<ManagedOrderLeg>(() => new ManagedOrderLeg());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 is AccountId's presence bit, the only bit used.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ManagedOrderLeg> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is found by its position 43 in Order2Reflection's message list.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[43]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ManagedOrderLeg() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ManagedOrderLeg(ManagedOrderLeg other) : this() {
    // Every field is a value or an immutable string, so copying references is enough. Only the
    // unknown fields get a clone.
    _hasBits0 = other._hasBits0;
    nodePath_ = other.nodePath_;
    accountId_ = other.accountId_;
    managedChainOrderId_ = other.managedChainOrderId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ManagedOrderLeg Clone() {
    return new ManagedOrderLeg(this);
  }

  /// <summary>Field number for the "node_path" field.</summary>
  public const int NodePathFieldNumber = 1;
  private readonly static string NodePathDefaultValue = "";

  private string nodePath_;
  public string NodePath {
    // An unset value reads as an empty string. HasNodePath tells that apart from an explicitly set
    // empty string.
    get { return nodePath_ ?? NodePathDefaultValue; }
    set {
      // Null is refused, so ClearNodePath is the way to unset the field.
      nodePath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "node_path" field is set</summary>
  public bool HasNodePath {
    get { return nodePath_ != null; }
  }
  /// <summary>Clears the value of the "node_path" field</summary>
  public void ClearNodePath() {
    nodePath_ = null;
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 2;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    // While bit 1 is off the getter returns 0, even if accountId_ still holds an older value.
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
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "managed_chain_order_id" field.</summary>
  public const int ManagedChainOrderIdFieldNumber = 3;
  private readonly static string ManagedChainOrderIdDefaultValue = "";

  private string managedChainOrderId_;
  public string ManagedChainOrderId {
    get { return managedChainOrderId_ ?? ManagedChainOrderIdDefaultValue; }
    set {
      managedChainOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "managed_chain_order_id" field is set</summary>
  public bool HasManagedChainOrderId {
    get { return managedChainOrderId_ != null; }
  }
  /// <summary>Clears the value of the "managed_chain_order_id" field</summary>
  public void ClearManagedChainOrderId() {
    managedChainOrderId_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as ManagedOrderLeg);
  }

  public bool Equals(ManagedOrderLeg other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared through the getters, so an unset string equals one set to empty, and an
    // unset AccountId equals one set to 0.
    if (NodePath != other.NodePath) return false;
    if (AccountId != other.AccountId) return false;
    if (ManagedChainOrderId != other.ManagedChainOrderId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // The hash starts at 1 and XORs in only the present fields.
    if (HasNodePath) hash ^= NodePath.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasManagedChainOrderId) hash ^= ManagedChainOrderId.GetHashCode();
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
    if (HasNodePath) {
      output.WriteRawTag(10);
      output.WriteString(NodePath);
    }
    if (HasAccountId) {
      output.WriteRawTag(16);
      // AccountId is ZigZag encoded under tag 16 (field 2, varint). -1 becomes 1 and 1 becomes 2,
      // so small values of either sign take one byte.
      output.WriteSInt32(AccountId);
    }
    if (HasManagedChainOrderId) {
      output.WriteRawTag(26);
      output.WriteString(ManagedChainOrderId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasNodePath) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(NodePath);
    }
    if (HasAccountId) {
      // The size is one tag byte plus the ZigZag varint length. For example, AccountId -1 costs 1
      // + 1 = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasManagedChainOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ManagedChainOrderId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// A null other changes nothing. Otherwise each field set in other overwrites the one here.
  /// </summary>
  public void MergeFrom(ManagedOrderLeg other) {
    if (other == null) {
      return;
    }
    if (other.HasNodePath) {
      NodePath = other.NodePath;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.HasManagedChainOrderId) {
      ManagedChainOrderId = other.ManagedChainOrderId;
    }
    // Unknown fields from both messages are combined.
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
          NodePath = input.ReadString();
          break;
        }
        case 16: {
          // The value is read back from ZigZag form, matching the SInt32 write in InternalWriteTo.
          AccountId = input.ReadSInt32();
          break;
        }
        case 26: {
          ManagedChainOrderId = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
