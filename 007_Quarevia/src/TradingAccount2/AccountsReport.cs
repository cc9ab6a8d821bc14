/*
 * Wraps a list of Brokerage messages as a protobuf message and converts it to and from the wire
 * format. The list is the only declared field. Each entry is written and read as a nested message
 * under field 1 through _repeated_brokerages_codec, which uses Brokerage.Parser to build entries
 * while parsing. Writing, sizing, equality and hashing all go through that list plus any unknown
 * fields, and merging appends rather than replaces.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradingAccount2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AccountsReport : pb::IMessage<AccountsReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AccountsReport> _parser = new pb::MessageParser<AccountsReport>(() => new AccountsReport());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<AccountsReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradingAccount2.TradingAccount2Reflection.Descriptor.MessageTypes[1]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AccountsReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AccountsReport(AccountsReport other) : this() {
    // The report gets its own list through Clone, so adding or removing brokerages on the copy
    // leaves the source's list unchanged.
    brokerages_ = other.brokerages_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AccountsReport Clone() {
    return new AccountsReport(this);
  }

  /// <summary>Field number for the "brokerages" field.</summary>
  public const int BrokeragesFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with the length-delimited wire type. Each brokerage is written as its own
  /// tag, then a length, then the nested message bytes.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradingAccount2.Brokerage> _repeated_brokerages_codec
      = pb::FieldCodec.ForMessage(10, global::TradingAccount2.Brokerage.Parser);
  private readonly pbc::RepeatedField<global::TradingAccount2.Brokerage> brokerages_ = new pbc::RepeatedField<global::TradingAccount2.Brokerage>();
  public pbc::RepeatedField<global::TradingAccount2.Brokerage> Brokerages {
    get { return brokerages_; }
  }

  public override bool Equals(object other) {
    return Equals(other as AccountsReport);
  }

  public bool Equals(AccountsReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The lists are equal only when they have the same count and pairwise equal brokerages in the
    // same order.
    if(!brokerages_.Equals(other.brokerages_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= brokerages_.GetHashCode();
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
    // An empty list writes nothing, so a report with no brokerages and no unknown fields
    // serialises to zero bytes.
    brokerages_.WriteTo(ref output, _repeated_brokerages_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += brokerages_.CalculateSize(_repeated_brokerages_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AccountsReport other) {
    if (other == null) {
      return;
    }
    // Entries from other are appended after the existing ones, and duplicates are kept.
    brokerages_.Add(other.brokerages_);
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
          // Each tag 10 entry is parsed into a new Brokerage and appended, so repeated tags grow
          // the list in wire order.
          brokerages_.AddEntriesFrom(ref input, _repeated_brokerages_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
