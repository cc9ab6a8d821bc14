/*
 * Holds a request message with four optional scalar fields plus protobuf extensions, and tracks
 * whether each field was set so that only set fields are written, hashed and merged. The three
 * numeric fields record presence as bits in _hasBits0, while the string field records it by being
 * non-null. Parsing goes from MergeFrom(CodedInputStream) into InternalMergeFrom, and writing goes
 * from WriteTo into InternalWriteTo; CalculateSize must agree byte for byte with what
 * InternalWriteTo emits. Tags the class does not recognise go first to the extension set and
 * otherwise to _unknownFields. Both sets are carried through cloning, equality, hashing and
 * re-serialisation.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {
#region Messages
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class BalanceItemsLinksRequest : pb::IExtendableMessage<BalanceItemsLinksRequest>, pb::IMessage<BalanceItemsLinksRequest>, global::System.IEquatable<BalanceItemsLinksRequest>, pb::IDeepCloneable<BalanceItemsLinksRequest>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds an empty message, which parsing then fills through
  /// InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<BalanceItemsLinksRequest> _parser = new pb::MessageParser<BalanceItemsLinksRequest>(() => new BalanceItemsLinksRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// May remain null when no extension is present; the methods below pass it by ref so the library
  /// can create it when needed.
  /// </summary>
  private pb::ExtensionSet<BalanceItemsLinksRequest> _extensions;
  private pb::ExtensionSet<BalanceItemsLinksRequest> _Extensions { get { return _extensions; } }
  /// <summary>
  /// Presence bits are 1 for OtcInstanceId, 2 for AccountId and 4 for ContractId; ItemId has no bit
  /// because a null backing field already marks it as unset.
  /// </summary>
  private int _hasBits0;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<BalanceItemsLinksRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 25 in the file descriptor's list of message types.
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[25]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public BalanceItemsLinksRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public BalanceItemsLinksRequest(BalanceItemsLinksRequest other) : this() {
    // Copying the bits together with the backing fields keeps presence identical, so a clone
    // writes exactly the same fields; a cleared field's old backing value is copied too but stays
    // hidden behind its cleared bit.
    _hasBits0 = other._hasBits0;
    otcInstanceId_ = other.otcInstanceId_;
    itemId_ = other.itemId_;
    accountId_ = other.accountId_;
    contractId_ = other.contractId_;
    // Unknown fields and extensions are cloned rather than shared, so later changes to the copy do
    // not reach the original.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    _extensions = pb::ExtensionSet.Clone(other._extensions);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public BalanceItemsLinksRequest Clone() {
    return new BalanceItemsLinksRequest(this);
  }

  /// <summary>Field number for the "otcInstanceId" field.</summary>
  public const int OtcInstanceIdFieldNumber = 1;
  private readonly static uint OtcInstanceIdDefaultValue = 0;

  private uint otcInstanceId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint OtcInstanceId {
    // Returns the default 0 while bit 1 is clear, even if the backing field still holds a value
    // from before a Clear call.
    get { if ((_hasBits0 & 1) != 0) { return otcInstanceId_; } else { return OtcInstanceIdDefaultValue; } }
    set {
      // Any assigned value, including 0, marks the field present, so an explicit 0 is still
      // serialised.
      _hasBits0 |= 1;
      otcInstanceId_ = value;
    }
  }
  /// <summary>Gets whether the "otcInstanceId" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasOtcInstanceId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "otcInstanceId" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearOtcInstanceId() {
    // Only the bit is cleared; the backing value stays in place but the getter can no longer reach
    // it.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "itemId" field.</summary>
  public const int ItemIdFieldNumber = 2;
  private readonly static string ItemIdDefaultValue = "";

  private string itemId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string ItemId {
    // An unset field reads as an empty string, so HasItemId is the only way to tell unset from
    // explicitly empty.
    get { return itemId_ ?? ItemIdDefaultValue; }
    set {
      // Null is rejected here, so ClearItemId is the only way to unset the field.
      itemId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "itemId" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasItemId {
    get { return itemId_ != null; }
  }
  /// <summary>Clears the value of the "itemId" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearItemId() {
    itemId_ = null;
  }

  /// <summary>Field number for the "accountId" field.</summary>
  public const int AccountIdFieldNumber = 3;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int AccountId {
    get { if ((_hasBits0 & 2) != 0) { return accountId_; } else { return AccountIdDefaultValue; } }
    set {
      _hasBits0 |= 2;
      accountId_ = value;
    }
  }
  /// <summary>Gets whether the "accountId" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasAccountId {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "accountId" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearAccountId() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "contractId" field.</summary>
  public const int ContractIdFieldNumber = 4;
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint ContractId {
    get { if ((_hasBits0 & 4) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
    set {
      _hasBits0 |= 4;
      contractId_ = value;
    }
  }
  /// <summary>Gets whether the "contractId" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasContractId {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "contractId" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearContractId() {
    _hasBits0 &= ~4;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // An argument of another type becomes null through the as cast and so compares unequal.
    return Equals(other as BalanceItemsLinksRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(BalanceItemsLinksRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared through their getters, so an unset field and one explicitly set to its
    // default compare equal here.
    if (OtcInstanceId != other.OtcInstanceId) return false;
    if (ItemId != other.ItemId) return false;
    if (AccountId != other.AccountId) return false;
    if (ContractId != other.ContractId) return false;
    // Extensions and unknown fields take part in equality, so two messages with the same known
    // fields but different extra data are unequal.
    if (!Equals(_extensions, other._extensions)) {
      return false;
    }
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Only present fields contribute, each XORed into a running value that starts at 1.
    if (HasOtcInstanceId) hash ^= OtcInstanceId.GetHashCode();
    if (HasItemId) hash ^= ItemId.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasContractId) hash ^= ContractId.GetHashCode();
    if (_extensions != null) {
      hash ^= _extensions.GetHashCode();
    }
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage ends up calling InternalWriteTo below through a buffer-backed write context.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each tag is the field number shifted left three bits, OR'd with the wire type: field 1 as a
    // varint gives 8, field 2 length-delimited gives 18, field 3 gives 24 and field 4 gives 32.
    // Absent fields write nothing.
    if (HasOtcInstanceId) {
      output.WriteRawTag(8);
      output.WriteUInt32(OtcInstanceId);
    }
    if (HasItemId) {
      output.WriteRawTag(18);
      output.WriteString(ItemId);
    }
    if (HasAccountId) {
      output.WriteRawTag(24);
      // Zigzag encoding keeps small negative values short: -1 maps to 1 and takes a single byte,
      // where a plain negative int32 varint would take ten.
      output.WriteSInt32(AccountId);
    }
    if (HasContractId) {
      output.WriteRawTag(32);
      output.WriteUInt32(ContractId);
    }
    // Extensions and then unknown fields are written after the known fields, so data this class
    // does not model is kept.
    if (_extensions != null) {
      _extensions.WriteTo(ref output);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    // Each field costs one tag byte, because every field number is below 16, plus its encoded
    // value. For example, OtcInstanceId 300 takes 1 + 2 = 3 bytes, and ItemId "abc" takes 1 + 1
    // length byte + 3 = 5 bytes.
    if (HasOtcInstanceId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OtcInstanceId);
    }
    if (HasItemId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ItemId);
    }
    if (HasAccountId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasContractId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    if (_extensions != null) {
      size += _extensions.CalculateSize();
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(BalanceItemsLinksRequest other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only fields present in other overwrite values here; fields unset in other leave existing
    // values intact.
    if (other.HasOtcInstanceId) {
      OtcInstanceId = other.OtcInstanceId;
    }
    if (other.HasItemId) {
      ItemId = other.ItemId;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    // Extensions are merged by ref because _extensions may still be null and need creating; the
    // unknown-field merge returns a possibly new set, which is stored back.
    pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Parsing merges into the existing state rather than resetting it first.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // A zero tag marks the end of this message's input.
    while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
        default:
          // Unrecognised tags are offered to the extension set first; only tags it does not claim
          // are kept as unknown fields.
          if (pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input)) {
            continue;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // The setter also sets the presence bit, so a field read from the wire is present even
          // when its value is the default. If the same tag appears again, it overwrites the value,
          // so the last occurrence wins.
          OtcInstanceId = input.ReadUInt32();
          break;
        }
        case 18: {
          ItemId = input.ReadString();
          break;
        }
        case 24: {
          // Zigzag decoding here matches the WriteSInt32 call on the write side.
          AccountId = input.ReadSInt32();
          break;
        }
        case 32: {
          ContractId = input.ReadUInt32();
          break;
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public TValue GetExtension<TValue>(pb::Extension<BalanceItemsLinksRequest, TValue> extension) {
    // Each extension accessor delegates to ExtensionSet and passes _extensions by ref, so the set
    // can be created on first use.
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<BalanceItemsLinksRequest, TValue> extension) {
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<BalanceItemsLinksRequest, TValue> extension) {
    return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void SetExtension<TValue>(pb::Extension<BalanceItemsLinksRequest, TValue> extension, TValue value) {
    pb::ExtensionSet.Set(ref _extensions, extension, value);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasExtension<TValue>(pb::Extension<BalanceItemsLinksRequest, TValue> extension) {
    return pb::ExtensionSet.Has(ref _extensions, extension);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearExtension<TValue>(pb::Extension<BalanceItemsLinksRequest, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearExtension<TValue>(pb::RepeatedExtension<BalanceItemsLinksRequest, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }
}

#endregion
}

#endregion Designer generated code
