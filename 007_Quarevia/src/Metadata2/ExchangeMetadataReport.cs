/*
 * Wraps a list of ExchangeMetadata records as one protobuf message, with the list as repeated
 * field 1. Each element is written as a length-prefixed embedded message under tag 10 through a
 * shared FieldCodec, and reading appends every element it meets to the same list. The list has no
 * presence flag: an empty list writes no bytes for the field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ExchangeMetadataReport : pb::IMessage<ExchangeMetadataReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ExchangeMetadataReport> _parser = new pb::MessageParser<ExchangeMetadataReport>(() => new ExchangeMetadataReport());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<ExchangeMetadataReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[22]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ExchangeMetadataReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ExchangeMetadataReport(ExchangeMetadataReport other) : this() {
    // RepeatedField.Clone clones each message element, so the copy does not share ExchangeMetadata
    // instances with the source.
    exchangeMetadata_ = other.exchangeMetadata_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ExchangeMetadataReport Clone() {
    return new ExchangeMetadataReport(this);
  }

  /// <summary>Field number for the "exchange_metadata" field.</summary>
  public const int ExchangeMetadataFieldNumber = 1;
  /// <summary>
  /// Codec for field 1 with wire type 2 (1 &lt;&lt; 3 | 2 = 10) that parses elements with
  /// ExchangeMetadata.Parser; write and size both use it, so the two agree.
  /// </summary>
  private static readonly pb::FieldCodec<global::Metadata2.ExchangeMetadata> _repeated_exchangeMetadata_codec
      = pb::FieldCodec.ForMessage(10, global::Metadata2.ExchangeMetadata.Parser);
  /// <summary>
  /// Readonly and created with the instance; the property hands out this list, so callers fill it
  /// in place rather than assigning a new one.
  /// </summary>
  private readonly pbc::RepeatedField<global::Metadata2.ExchangeMetadata> exchangeMetadata_ = new pbc::RepeatedField<global::Metadata2.ExchangeMetadata>();
  public pbc::RepeatedField<global::Metadata2.ExchangeMetadata> ExchangeMetadata {
    get { return exchangeMetadata_; }
  }

  public override bool Equals(object other) {
    return Equals(other as ExchangeMetadataReport);
  }

  public bool Equals(ExchangeMetadataReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares elements pairwise in order, so the same records in a
    // different order are unequal.
    if(!exchangeMetadata_.Equals(other.exchangeMetadata_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= exchangeMetadata_.GetHashCode();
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
    exchangeMetadata_.WriteTo(ref output, _repeated_exchangeMetadata_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Per element: one tag byte, the length prefix and the element's own CalculateSize.
    size += exchangeMetadata_.CalculateSize(_repeated_exchangeMetadata_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ExchangeMetadataReport other) {
    if (other == null) {
      return;
    }
    // Appends other's elements after the current ones instead of replacing the list.
    exchangeMetadata_.Add(other.exchangeMetadata_);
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
          // Each occurrence of tag 10 adds one element, so elements spread through the input
          // accumulate in arrival order.
          exchangeMetadata_.AddEntriesFrom(ref input, _repeated_exchangeMetadata_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
