/*
 * Holds a list of ContributorMetadata messages as one protobuf message and handles its binary
 * encoding, copying, merging and comparison. Parsing enters through Parser or
 * MergeFrom(CodedInputStream), both of which reach InternalMergeFrom; writing enters through
 * WriteTo, which reaches InternalWriteTo. CalculateSize must return exactly the number of bytes
 * InternalWriteTo produces. Fields the parser does not recognise are kept in _unknownFields and
 * written back out, so they survive a read and re-write.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ContributorMetadataReport : pb::IMessage<ContributorMetadataReport>, pb::IBufferMessage {
  /// <summary>
  /// A single parser shared by all callers; its factory creates an empty report for each parse.
  /// </summary>
  private static readonly pb::MessageParser<ContributorMetadataReport> _parser = new pb::MessageParser<ContributorMetadataReport>(() => new ContributorMetadataReport());
  /// <summary>
  /// Stays null until an unknown field is read or merged in, which is why every method below checks
  /// it before use.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<ContributorMetadataReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Finds this message's descriptor by its position in the Metadata2Reflection message list, so
    // the index must match the order of that list.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[9]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ContributorMetadataReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ContributorMetadataReport(ContributorMetadataReport other) : this() {
    // The list is cloned rather than shared, so adding to or removing from the copy's list leaves
    // the original's list alone.
    contributorMetadata_ = other.contributorMetadata_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ContributorMetadataReport Clone() {
    return new ContributorMetadataReport(this);
  }

  /// <summary>Field number for the "contributor_metadata" field.</summary>
  public const int ContributorMetadataFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with the length-delimited wire type, (1 &lt;&lt; 3) | 2, so each element is
  /// written under its own tag as a length-prefixed embedded message.
  /// </summary>
  private static readonly pb::FieldCodec<global::Metadata2.ContributorMetadata> _repeated_contributorMetadata_codec
      = pb::FieldCodec.ForMessage(10, global::Metadata2.ContributorMetadata.Parser);
  /// <summary>
  /// Created together with the object and readonly, so the property below returns the same list
  /// each time; callers change its contents in place because there is no setter.
  /// </summary>
  private readonly pbc::RepeatedField<global::Metadata2.ContributorMetadata> contributorMetadata_ = new pbc::RepeatedField<global::Metadata2.ContributorMetadata>();
  public pbc::RepeatedField<global::Metadata2.ContributorMetadata> ContributorMetadata {
    get { return contributorMetadata_; }
  }

  public override bool Equals(object other) {
    return Equals(other as ContributorMetadataReport);
  }

  public bool Equals(ContributorMetadataReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // List equality is order-sensitive and goes element by element, so the same entries in a
    // different order are not equal.
    if(!contributorMetadata_.Equals(other.contributorMetadata_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= contributorMetadata_.GetHashCode();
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
    // Each element is written with its own tag 10; an empty list writes no bytes.
    contributorMetadata_.WriteTo(ref output, _repeated_contributorMetadata_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // An empty list adds 0, so a report with no entries and no unknown fields has a size of 0.
    size += contributorMetadata_.CalculateSize(_repeated_contributorMetadata_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ContributorMetadataReport other) {
    if (other == null) {
      return;
    }
    // Appends the other report's entries after the existing ones instead of replacing them:
    // merging two entries into a report holding three leaves five.
    contributorMetadata_.Add(other.contributorMetadata_);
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
          // Any tag other than 10, including field 1 sent with another wire type, is stored as an
          // unknown field rather than rejected.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each tag 10 adds entries, so entries spread over several tags in the input all end up
          // in the list, in input order.
          contributorMetadata_.AddEntriesFrom(ref input, _repeated_contributorMetadata_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
