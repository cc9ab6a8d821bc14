/*
 * Holds a response message made of two repeated message lists, BalanceItem entries under field 1
 * and BalanceItemsLink entries under field 2, with no presence tracking and no extensions. Each
 * list has a static codec that carries its wire tag and element parser. The same codec is used for
 * writing, sizing and reading, which keeps the three consistent. Parsing goes from
 * MergeFrom(CodedInputStream) into InternalMergeFrom, which appends elements; unrecognised tags
 * are kept in _unknownFields and written back out.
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
public sealed partial class BalanceItemsLinksResult : pb::IMessage<BalanceItemsLinksResult>, global::System.IEquatable<BalanceItemsLinksResult>, pb::IDeepCloneable<BalanceItemsLinksResult>, pb::IBufferMessage {
  private static readonly pb::MessageParser<BalanceItemsLinksResult> _parser = new pb::MessageParser<BalanceItemsLinksResult>(() => new BalanceItemsLinksResult());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<BalanceItemsLinksResult> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 26 in the file descriptor's list of message types.
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[26]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public BalanceItemsLinksResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public BalanceItemsLinksResult(BalanceItemsLinksResult other) : this() {
    // Both lists are cloned, so the copy and the original never share a list; cloning a
    // RepeatedField of messages also clones each element.
    balanceItems_ = other.balanceItems_.Clone();
    itemsLinks_ = other.itemsLinks_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public BalanceItemsLinksResult Clone() {
    return new BalanceItemsLinksResult(this);
  }

  /// <summary>Field number for the "balanceItems" field.</summary>
  public const int BalanceItemsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2 (length-delimited), the encoding used for embedded
  /// messages.
  /// </summary>
  private static readonly pb::FieldCodec<global::Otc1.BalanceItem> _repeated_balanceItems_codec
      = pb::FieldCodec.ForMessage(10, global::Otc1.BalanceItem.Parser);
  /// <summary>
  /// Readonly and exposed only through a getter, so callers add, remove and clear entries on this
  /// same list in place, and it is never null.
  /// </summary>
  private readonly pbc::RepeatedField<global::Otc1.BalanceItem> balanceItems_ = new pbc::RepeatedField<global::Otc1.BalanceItem>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Otc1.BalanceItem> BalanceItems {
    get { return balanceItems_; }
  }

  /// <summary>Field number for the "itemsLinks" field.</summary>
  public const int ItemsLinksFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2 with wire type 2.
  /// </summary>
  private static readonly pb::FieldCodec<global::Otc1.BalanceItemsLink> _repeated_itemsLinks_codec
      = pb::FieldCodec.ForMessage(18, global::Otc1.BalanceItemsLink.Parser);
  private readonly pbc::RepeatedField<global::Otc1.BalanceItemsLink> itemsLinks_ = new pbc::RepeatedField<global::Otc1.BalanceItemsLink>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Otc1.BalanceItemsLink> ItemsLinks {
    get { return itemsLinks_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as BalanceItemsLinksResult);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(BalanceItemsLinksResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Lists are compared element by element in order, so the same entries in a different order
    // make the messages unequal.
    if(!balanceItems_.Equals(other.balanceItems_)) return false;
    if(!itemsLinks_.Equals(other.itemsLinks_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Both lists are hashed even when empty, because there is no presence state to check.
    hash ^= balanceItems_.GetHashCode();
    hash ^= itemsLinks_.GetHashCode();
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
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Every element is written as its own tag plus length record, and an empty list writes
    // nothing.
    balanceItems_.WriteTo(ref output, _repeated_balanceItems_codec);
    itemsLinks_.WriteTo(ref output, _repeated_itemsLinks_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    // Each entry costs a tag byte, a length prefix and its body. For example, two BalanceItem
    // entries of 5 bytes each add 2 × (1 + 1 + 5) = 14 bytes.
    size += balanceItems_.CalculateSize(_repeated_balanceItems_codec);
    size += itemsLinks_.CalculateSize(_repeated_itemsLinks_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(BalanceItemsLinksResult other) {
    if (other == null) {
      return;
    }
    // Merging appends other's entries after the existing ones rather than replacing them, so
    // merging the same message twice doubles both lists.
    balanceItems_.Add(other.balanceItems_);
    itemsLinks_.Add(other.itemsLinks_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // The loop stops at tag 0, the end of this message's input.
    while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
        default:
          // Any other tag is stored in _unknownFields so that it survives a later write.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each occurrence of the tag appends one parsed element, so entries interleaved on the
          // wire end up in their own lists in arrival order.
          balanceItems_.AddEntriesFrom(ref input, _repeated_balanceItems_codec);
          break;
        }
        case 18: {
          itemsLinks_.AddEntriesFrom(ref input, _repeated_itemsLinks_codec);
          break;
        }
      }
    }
  }
}

#endregion
}

#endregion Designer generated code
