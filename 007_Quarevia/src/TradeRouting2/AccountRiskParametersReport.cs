/*
 * Wraps a list of AccountRiskParameters entries as repeated field 1, each held on the wire as a
 * length-prefixed embedded message under tag 10. The list object is created once and has no
 * setter, so callers add, remove or clear through the property. Merging and parsing append to
 * whatever the list already holds. Cloning copies the list through RepeatedField.Clone, and
 * unknown tags travel alongside for the round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AccountRiskParametersReport : pb::IMessage<AccountRiskParametersReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AccountRiskParametersReport> _parser = new pb::MessageParser<AccountRiskParametersReport>(() => new AccountRiskParametersReport());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<AccountRiskParametersReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Entry 29 of the file descriptor's message list; it must match this message's position there.
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[29]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AccountRiskParametersReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AccountRiskParametersReport(AccountRiskParametersReport other) : this() {
    accountRiskParameters_ = other.accountRiskParameters_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AccountRiskParametersReport Clone() {
    return new AccountRiskParametersReport(this);
  }

  /// <summary>Field number for the "account_risk_parameters" field.</summary>
  public const int AccountRiskParametersFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2 (length-delimited). The codec uses the parser that
  /// AccountRiskParameters exposes to build each element while reading.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradeRouting2.AccountRiskParameters> _repeated_accountRiskParameters_codec
      = pb::FieldCodec.ForMessage(10, global::TradeRouting2.AccountRiskParameters.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.AccountRiskParameters> accountRiskParameters_ = new pbc::RepeatedField<global::TradeRouting2.AccountRiskParameters>();
  public pbc::RepeatedField<global::TradeRouting2.AccountRiskParameters> AccountRiskParameters {
    get { return accountRiskParameters_; }
  }

  public override bool Equals(object other) {
    return Equals(other as AccountRiskParametersReport);
  }

  public bool Equals(AccountRiskParametersReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality walks both lists in order, so the same entries in a different order
    // make two reports unequal.
    if(!accountRiskParameters_.Equals(other.accountRiskParameters_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= accountRiskParameters_.GetHashCode();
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
    accountRiskParameters_.WriteTo(ref output, _repeated_accountRiskParameters_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Each element adds its tag byte, its length prefix and its encoded body; an empty list adds
    // nothing.
    size += accountRiskParameters_.CalculateSize(_repeated_accountRiskParameters_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AccountRiskParametersReport other) {
    if (other == null) {
      return;
    }
    // Appends the source's entries after the existing ones rather than replacing them. Merging the
    // same report twice therefore lists every entry twice.
    accountRiskParameters_.Add(other.accountRiskParameters_);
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
          // Each occurrence of tag 10 appends one parsed element, so entries spread across several
          // occurrences accumulate in arrival order.
          accountRiskParameters_.AddEntriesFrom(ref input, _repeated_accountRiskParameters_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
