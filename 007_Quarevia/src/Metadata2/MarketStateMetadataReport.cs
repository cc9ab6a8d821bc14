/*
 * Protobuf message wrapping a single repeated field: a list of MarketStateAttributeMetadata
 * entries, each carrying its own value list. It has no scalar fields, so there are no presence
 * bits, and an empty list writes nothing and sizes to zero apart from any unknown fields. Writing,
 * sizing and parsing all go through one codec for tag 10, which keeps the three consistent.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class MarketStateMetadataReport : pb::IMessage<MarketStateMetadataReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<MarketStateMetadataReport> _parser = new pb::MessageParser<MarketStateMetadataReport>(() => new MarketStateMetadataReport());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<MarketStateMetadataReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 18 in the reflection class's message list, one before the attribute message at 19.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[18]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public MarketStateMetadataReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public MarketStateMetadataReport(MarketStateMetadataReport other) : this() {
    // The attribute list is cloned, not shared, so changing the copy's list leaves this one
    // unaltered.
    marketStateAttributeMetadata_ = other.marketStateAttributeMetadata_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public MarketStateMetadataReport Clone() {
    return new MarketStateMetadataReport(this);
  }

  /// <summary>Field number for the "market_state_attribute_metadata" field.</summary>
  public const int MarketStateAttributeMetadataFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2, (1 &lt;&lt; 3) | 2; the codec reads and writes each entry
  /// through MarketStateAttributeMetadata.Parser with its own length prefix.
  /// </summary>
  private static readonly pb::FieldCodec<global::Metadata2.MarketStateAttributeMetadata> _repeated_marketStateAttributeMetadata_codec
      = pb::FieldCodec.ForMessage(10, global::Metadata2.MarketStateAttributeMetadata.Parser);
  private readonly pbc::RepeatedField<global::Metadata2.MarketStateAttributeMetadata> marketStateAttributeMetadata_ = new pbc::RepeatedField<global::Metadata2.MarketStateAttributeMetadata>();
  public pbc::RepeatedField<global::Metadata2.MarketStateAttributeMetadata> MarketStateAttributeMetadata {
    get { return marketStateAttributeMetadata_; }
  }

  public override bool Equals(object other) {
    return Equals(other as MarketStateMetadataReport);
  }

  public bool Equals(MarketStateMetadataReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Lists are equal only when they have the same count and equal entries in the same order.
    if(!marketStateAttributeMetadata_.Equals(other.marketStateAttributeMetadata_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= marketStateAttributeMetadata_.GetHashCode();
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
    // Each entry is written as tag 10, then a length, then the entry's bytes; unknown fields
    // follow after all entries.
    marketStateAttributeMetadata_.WriteTo(ref output, _repeated_marketStateAttributeMetadata_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += marketStateAttributeMetadata_.CalculateSize(_repeated_marketStateAttributeMetadata_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(MarketStateMetadataReport other) {
    if (other == null) {
      return;
    }
    // Entries of other are appended after the existing ones; nothing is replaced or deduplicated,
    // even when two entries share a name.
    marketStateAttributeMetadata_.Add(other.marketStateAttributeMetadata_);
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
          // Any tag other than 10 is kept in _unknownFields, so it survives a parse and write
          // round trip.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each tag 10 adds one entry, so a report parsed from several concatenated inputs holds
          // all of their entries.
          marketStateAttributeMetadata_.AddEntriesFrom(ref input, _repeated_marketStateAttributeMetadata_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
