/*
 * Wraps a list of SecurityMetadata records as one protobuf message, with the list as repeated
 * field 1. Each element is written as a length-prefixed embedded message under tag 10 through a
 * shared FieldCodec, and parsing appends every element found to the same list. An empty list
 * contributes no bytes, so an empty report serialises only its unknown fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ExchangeSecuritiesReport : pb::IMessage<ExchangeSecuritiesReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ExchangeSecuritiesReport> _parser = new pb::MessageParser<ExchangeSecuritiesReport>(() => new ExchangeSecuritiesReport());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<ExchangeSecuritiesReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[29]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ExchangeSecuritiesReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ExchangeSecuritiesReport(ExchangeSecuritiesReport other) : this() {
    // RepeatedField.Clone clones each SecurityMetadata element, so the copy and the source hold
    // separate element instances.
    exchangeSecurities_ = other.exchangeSecurities_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ExchangeSecuritiesReport Clone() {
    return new ExchangeSecuritiesReport(this);
  }

  /// <summary>Field number for the "exchange_securities" field.</summary>
  public const int ExchangeSecuritiesFieldNumber = 1;
  /// <summary>
  /// Codec for field 1, wire type 2 (1 &lt;&lt; 3 | 2 = 10), reading elements with
  /// SecurityMetadata.Parser; InternalWriteTo and CalculateSize share it so sizes match the bytes
  /// written.
  /// </summary>
  private static readonly pb::FieldCodec<global::Metadata2.SecurityMetadata> _repeated_exchangeSecurities_codec
      = pb::FieldCodec.ForMessage(10, global::Metadata2.SecurityMetadata.Parser);
  /// <summary>
  /// Readonly and non-null from construction; callers add to the list returned by
  /// ExchangeSecurities instead of replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::Metadata2.SecurityMetadata> exchangeSecurities_ = new pbc::RepeatedField<global::Metadata2.SecurityMetadata>();
  public pbc::RepeatedField<global::Metadata2.SecurityMetadata> ExchangeSecurities {
    get { return exchangeSecurities_; }
  }

  public override bool Equals(object other) {
    return Equals(other as ExchangeSecuritiesReport);
  }

  public bool Equals(ExchangeSecuritiesReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Pairwise, order-sensitive comparison of the two lists.
    if(!exchangeSecurities_.Equals(other.exchangeSecurities_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= exchangeSecurities_.GetHashCode();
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
    exchangeSecurities_.WriteTo(ref output, _repeated_exchangeSecurities_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Per element: one tag byte, the length prefix and the element's own size.
    size += exchangeSecurities_.CalculateSize(_repeated_exchangeSecurities_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ExchangeSecuritiesReport other) {
    if (other == null) {
      return;
    }
    // Concatenates other's elements onto this list; nothing is deduplicated or replaced.
    exchangeSecurities_.Add(other.exchangeSecurities_);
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
    // Only tag 10 is recognised; anything else falls to the default branch and is kept as an
    // unknown field.
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each tag 10 adds one element; repeated occurrences accumulate in input order.
          exchangeSecurities_.AddEntriesFrom(ref input, _repeated_exchangeSecurities_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
