/*
 * Protobuf message holding one repeated field, a list of OptionMaturityMetadata entries, and
 * nothing else. With no scalar fields it has no presence bits, and an empty list writes no bytes.
 * Writing, sizing and parsing share one codec for tag 10. Tags the parser does not know are kept
 * in _unknownFields and written back after the list.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OptionMaturityListReport : pb::IMessage<OptionMaturityListReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OptionMaturityListReport> _parser = new pb::MessageParser<OptionMaturityListReport>(() => new OptionMaturityListReport());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<OptionMaturityListReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 12 in the reflection class's message list.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[12]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OptionMaturityListReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public OptionMaturityListReport(OptionMaturityListReport other) : this() {
    // The list is cloned rather than shared, so the copy can be changed without affecting this
    // message.
    optionMaturities_ = other.optionMaturities_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OptionMaturityListReport Clone() {
    return new OptionMaturityListReport(this);
  }

  /// <summary>Field number for the "option_maturities" field.</summary>
  public const int OptionMaturitiesFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2, (1 &lt;&lt; 3) | 2; each maturity entry is framed by its
  /// own length prefix and read through OptionMaturityMetadata.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Metadata2.OptionMaturityMetadata> _repeated_optionMaturities_codec
      = pb::FieldCodec.ForMessage(10, global::Metadata2.OptionMaturityMetadata.Parser);
  private readonly pbc::RepeatedField<global::Metadata2.OptionMaturityMetadata> optionMaturities_ = new pbc::RepeatedField<global::Metadata2.OptionMaturityMetadata>();
  public pbc::RepeatedField<global::Metadata2.OptionMaturityMetadata> OptionMaturities {
    get { return optionMaturities_; }
  }

  public override bool Equals(object other) {
    return Equals(other as OptionMaturityListReport);
  }

  public bool Equals(OptionMaturityListReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Equal only when both lists have the same count and pairwise equal entries in the same order,
    // and the unknown fields match.
    if(!optionMaturities_.Equals(other.optionMaturities_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= optionMaturities_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// The string is JSON produced by JsonFormatter's diagnostic mode, which is also what the
  /// debugger display shows.
  /// </summary>
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    optionMaturities_.WriteTo(ref output, _repeated_optionMaturities_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // For each entry, the codec adds one tag byte, the varint length and the entry's own size.
    size += optionMaturities_.CalculateSize(_repeated_optionMaturities_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(OptionMaturityListReport other) {
    if (other == null) {
      return;
    }
    // Entries from other are appended, never replacing or deduplicating existing ones.
    optionMaturities_.Add(other.optionMaturities_);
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
          // Each tag 10 appends one entry, so entries interleaved with unknown tags are still all
          // kept.
          optionMaturities_.AddEntriesFrom(ref input, _repeated_optionMaturities_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
