/*
 * Protocol Buffers message carrying an order identifier string and a signed 32-bit account number,
 * each with explicit presence. The string counts as present when its backing field is non-null.
 * The integer's presence is bit 0 of _hasBits0, so an account number explicitly set to zero is
 * distinct from an unset one. Parsing enters through Parser or MergeFrom(CodedInputStream), which
 * hand off to InternalMergeFrom, and writing goes through WriteTo to InternalWriteTo.
 * CalculateSize must match, byte for byte, what InternalWriteTo emits. Tags the parser does not
 * handle are kept in _unknownFields and written back out, so they survive a parse-and-write round
 * trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class UseOrder : pb::IMessage<UseOrder>, pb::IBufferMessage {
  /// <summary>
  /// Each parse starts from a new UseOrder created by this lambda, then merges the input into it.
  /// </summary>
  private static readonly pb::MessageParser<UseOrder> _parser = new pb::MessageParser<UseOrder>(() => new UseOrder());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for fields that cannot be null. Only bit 0, for account_id, is used here.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<UseOrder> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[20]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public UseOrder() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Presence bits are copied with the values so Has* results match the source. Strings are
  /// immutable, so sharing the reference is enough.
  /// </summary>
  public UseOrder(UseOrder other) : this() {
    _hasBits0 = other._hasBits0;
    orderId_ = other.orderId_;
    accountId_ = other.accountId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Copy made through the copy constructor, including a clone of the unknown fields.
  /// </summary>
  public UseOrder Clone() {
    return new UseOrder(this);
  }

  /// <summary>Field number for the "order_id" field.</summary>
  public const int OrderIdFieldNumber = 1;
  private readonly static string OrderIdDefaultValue = "";

  private string orderId_;
  public string OrderId {
    get { return orderId_ ?? OrderIdDefaultValue; }
    set {
      // Null is rejected with an exception instead of meaning unset. Call ClearOrderId to remove
      // presence.
      orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "order_id" field is set</summary>
  public bool HasOrderId {
    get { return orderId_ != null; }
  }
  /// <summary>Clears the value of the "order_id" field</summary>
  public void ClearOrderId() {
    orderId_ = null;
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 2;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    // Returns 0 while bit 0 is clear, even if accountId_ still holds an older value left by
    // ClearAccountId.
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
    // Only the presence bit is cleared. accountId_ keeps its value, but the getter hides it.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as UseOrder);
  }

  public bool Equals(UseOrder other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (OrderId != other.OrderId) return false;
    if (AccountId != other.AccountId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // XOR folds in only the fields that are present, so a fresh message hashes to 1.
    if (HasOrderId) hash ^= OrderId.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // JsonFormatter.ToDiagnosticString renders the message as JSON text. The DebuggerDisplay
    // attribute on the class shows this string.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage writes the fields with no outer length prefix, by calling InternalWriteTo.
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasOrderId) {
      // Tag 10 is (field 1 << 3) | wire type 2, a length-delimited string.
      output.WriteRawTag(10);
      output.WriteString(OrderId);
    }
    if (HasAccountId) {
      // Tag 16 is (field 2 << 3) | wire type 0, a varint. WriteSInt32 ZigZag-encodes the value, so
      // -1 becomes 1 and takes one byte instead of ten.
      output.WriteRawTag(16);
      output.WriteSInt32(AccountId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasOrderId) {
      // The leading 1 is the one-byte tag, and ComputeStringSize adds the length prefix and the
      // UTF-8 bytes. For "AB" the total is 1 + 1 + 2 = 4.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
    }
    if (HasAccountId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(UseOrder other) {
    if (other == null) {
      return;
    }
    if (other.HasOrderId) {
      OrderId = other.OrderId;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    // Unknown fields from other are combined with ours instead of replacing them.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    // Reads to the end of the input and merges into the current values without clearing them
    // first.
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks the end of a group. Returning here stops parsing at the boundary of an
    // enclosing group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // The switch matches the whole tag. A tag not handled below, including a known field
          // number with a different wire type, is stored as an unknown field.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A later occurrence overwrites the earlier one, so the last value on the wire wins.
          OrderId = input.ReadString();
          break;
        }
        case 16: {
          AccountId = input.ReadSInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
