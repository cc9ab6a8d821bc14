/*
 * Holds a protobuf message with an optional flag and a list of unsigned status codes, and converts
 * it to and from the wire format. WriteTo and MergeFrom(CodedInputStream) hand off to the library,
 * which calls back into InternalWriteTo and InternalMergeFrom. CalculateSize must count exactly
 * the bytes that InternalWriteTo emits. Whether the flag is present lives in bit 1 of _hasBits0,
 * which the getter, HasSkipTransactions, hashing, writing and merging all consult. Fields this
 * type does not recognise are kept in _unknownFields and written back after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TransactionStatusFilter : pb::IMessage<TransactionStatusFilter>, pb::IBufferMessage {
  private static readonly pb::MessageParser<TransactionStatusFilter> _parser = new pb::MessageParser<TransactionStatusFilter>(() => new TransactionStatusFilter());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks SkipTransactions as set. While the bit is clear, the getter returns false whatever
  /// skipTransactions_ holds.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<TransactionStatusFilter> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[5]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TransactionStatusFilter() {
    OnConstruction();
  }

  partial void OnConstruction();

  public TransactionStatusFilter(TransactionStatusFilter other) : this() {
    _hasBits0 = other._hasBits0;
    skipTransactions_ = other.skipTransactions_;
    // The list gets its own copy through Clone, so adding to the copy leaves the source's list
    // unchanged.
    transactionStatuses_ = other.transactionStatuses_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TransactionStatusFilter Clone() {
    return new TransactionStatusFilter(this);
  }

  /// <summary>Field number for the "skip_transactions" field.</summary>
  public const int SkipTransactionsFieldNumber = 1;
  private readonly static bool SkipTransactionsDefaultValue = false;

  private bool skipTransactions_;
  public bool SkipTransactions {
    get { if ((_hasBits0 & 1) != 0) { return skipTransactions_; } else { return SkipTransactionsDefaultValue; } }
    set {
      _hasBits0 |= 1;
      skipTransactions_ = value;
    }
  }
  /// <summary>Gets whether the "skip_transactions" field is set</summary>
  public bool HasSkipTransactions {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "skip_transactions" field</summary>
  public void ClearSkipTransactions() {
    // Only the presence bit is dropped. The old value stays in skipTransactions_, but the getter
    // hides it and writing skips it.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "transaction_statuses" field.</summary>
  public const int TransactionStatusesFieldNumber = 2;
  /// <summary>
  /// Tag 16 is field 2 with the varint wire type, so each status is written as its own tag and
  /// value rather than packed together.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_transactionStatuses_codec
      = pb::FieldCodec.ForUInt32(16);
  private readonly pbc::RepeatedField<uint> transactionStatuses_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> TransactionStatuses {
    get { return transactionStatuses_; }
  }

  public override bool Equals(object other) {
    return Equals(other as TransactionStatusFilter);
  }

  public bool Equals(TransactionStatusFilter other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SkipTransactions != other.SkipTransactions) return false;
    // List equality is element by element and in order, so the same codes in a different order are
    // not equal.
    if(!transactionStatuses_.Equals(other.transactionStatuses_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasSkipTransactions) hash ^= SkipTransactions.GetHashCode();
    hash ^= transactionStatuses_.GetHashCode();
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
    if (HasSkipTransactions) {
      // Tag 8 is field 1 as a varint. It is written only when the flag is present, so an
      // explicitly set false is still sent.
      output.WriteRawTag(8);
      output.WriteBool(SkipTransactions);
    }
    transactionStatuses_.WriteTo(ref output, _repeated_transactionStatuses_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasSkipTransactions) {
      // One byte for tag 8 and one byte for the bool value.
      size += 1 + 1;
    }
    size += transactionStatuses_.CalculateSize(_repeated_transactionStatuses_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(TransactionStatusFilter other) {
    if (other == null) {
      return;
    }
    if (other.HasSkipTransactions) {
      SkipTransactions = other.SkipTransactions;
    }
    // Statuses from other are appended, not replaced. Merging a list of [3] into [1, 2] yields [1,
    // 2, 3].
    transactionStatuses_.Add(other.transactionStatuses_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not listed is stored as an unknown field rather than rejected. This includes a
          // known field number that arrives with an unexpected wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          SkipTransactions = input.ReadBool();
          break;
        }
        // Tag 18 is the packed, length-delimited form of field 2, and tag 16 is the
        // one-value-per-tag form. Both add to the same list.
        case 18:
        case 16: {
          transactionStatuses_.AddEntriesFrom(ref input, _repeated_transactionStatuses_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
