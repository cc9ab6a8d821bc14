/*
 * Implements a message that carries a list of Balance entries under field 1 and preserves any
 * unrecognized fields. Reading and writing go through the shared codec _repeated_balances_codec.
 * Writes run WriteTo → WriteRawMessage → InternalWriteTo, and reads run
 * MergeFrom(CodedInputStream) → ReadRawMessage → InternalMergeFrom. Merging, whether from another
 * instance or from the wire, appends balances rather than replacing them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradingAccount2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class LastStatementBalancesReport : pb::IMessage<LastStatementBalancesReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<LastStatementBalancesReport> _parser = new pb::MessageParser<LastStatementBalancesReport>(() => new LastStatementBalancesReport());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<LastStatementBalancesReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 6 is LastStatementBalancesReport's position in the TradingAccount2Reflection type
    // list. If that list is reordered, this index must follow it.
    get { return global::TradingAccount2.TradingAccount2Reflection.Descriptor.MessageTypes[6]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public LastStatementBalancesReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public LastStatementBalancesReport(LastStatementBalancesReport other) : this() {
    // RepeatedField.Clone copies the list and clones each Balance. Editing the copy's balances
    // does not touch the source.
    balances_ = other.balances_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public LastStatementBalancesReport Clone() {
    return new LastStatementBalancesReport(this);
  }

  /// <summary>Field number for the "balances" field.</summary>
  public const int BalancesFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 shifted left by three and combined with wire type 2 (length-delimited): (1
  /// &lt;&lt; 3) | 2 = 10. It must match the case label in InternalMergeFrom.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradingAccount2.Balance> _repeated_balances_codec
      = pb::FieldCodec.ForMessage(10, global::TradingAccount2.Balance.Parser);
  /// <summary>
  /// The list is readonly and exposed only through a getter. Callers add or remove Balance items
  /// but cannot swap the list itself, so the field is never null.
  /// </summary>
  private readonly pbc::RepeatedField<global::TradingAccount2.Balance> balances_ = new pbc::RepeatedField<global::TradingAccount2.Balance>();
  public pbc::RepeatedField<global::TradingAccount2.Balance> Balances {
    get { return balances_; }
  }

  public override bool Equals(object other) {
    return Equals(other as LastStatementBalancesReport);
  }

  public bool Equals(LastStatementBalancesReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares count and then each element in order, so the same balances
    // in a different order are not equal.
    if(!balances_.Equals(other.balances_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= balances_.GetHashCode();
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
    // Each Balance is written as tag 10, a length prefix and its bytes. Unknown fields follow, and
    // CalculateSize must add up the same pieces.
    balances_.WriteTo(ref output, _repeated_balances_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += balances_.CalculateSize(_repeated_balances_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(LastStatementBalancesReport other) {
    if (other == null) {
      return;
    }
    // Appends rather than replaces. Merging a report with 2 balances into one holding 3 leaves 5.
    balances_.Add(other.balances_);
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
          // Each occurrence of tag 10 reads one length-delimited Balance with Balance.Parser and
          // appends it. Repeated tags in the stream therefore accumulate.
          balances_.AddEntriesFrom(ref input, _repeated_balances_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
