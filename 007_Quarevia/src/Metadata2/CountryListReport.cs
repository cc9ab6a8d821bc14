/*
 * Holds a list of CountryMetadata entries as one protobuf message and handles its binary encoding,
 * copying, merging and comparison. Parsing goes through Parser or MergeFrom(CodedInputStream) into
 * InternalMergeFrom, and writing through WriteTo into InternalWriteTo. Each entry is encoded by a
 * shared codec as a tagged, length-prefixed embedded message, and CalculateSize uses the same
 * codec so that its result matches the bytes written.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class CountryListReport : pb::IMessage<CountryListReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<CountryListReport> _parser = new pb::MessageParser<CountryListReport>(() => new CountryListReport());
  /// <summary>
  /// Null until an unknown field is read or merged in; each use below checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<CountryListReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Finds the descriptor by its position in the Metadata2Reflection message list, so the index
    // must stay in step with that list.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[34]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public CountryListReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public CountryListReport(CountryListReport other) : this() {
    // The list is cloned rather than shared, so changing which entries the copy holds does not
    // change the original.
    countries_ = other.countries_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public CountryListReport Clone() {
    return new CountryListReport(this);
  }

  /// <summary>Field number for the "countries" field.</summary>
  public const int CountriesFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with the length-delimited wire type, (1 &lt;&lt; 3) | 2.
  /// </summary>
  private static readonly pb::FieldCodec<global::Metadata2.CountryMetadata> _repeated_countries_codec
      = pb::FieldCodec.ForMessage(10, global::Metadata2.CountryMetadata.Parser);
  /// <summary>
  /// Readonly and created with the object, so Countries keeps returning this one list; callers add
  /// and remove entries in place.
  /// </summary>
  private readonly pbc::RepeatedField<global::Metadata2.CountryMetadata> countries_ = new pbc::RepeatedField<global::Metadata2.CountryMetadata>();
  public pbc::RepeatedField<global::Metadata2.CountryMetadata> Countries {
    get { return countries_; }
  }

  public override bool Equals(object other) {
    return Equals(other as CountryListReport);
  }

  public bool Equals(CountryListReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Order matters: the same countries in a different order make the reports unequal.
    if(!countries_.Equals(other.countries_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= countries_.GetHashCode();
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
    // Each country is written under its own tag 10; an empty list writes nothing.
    countries_.WriteTo(ref output, _repeated_countries_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // An empty list adds 0 bytes, so an empty report with no unknown fields has a size of 0.
    size += countries_.CalculateSize(_repeated_countries_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(CountryListReport other) {
    if (other == null) {
      return;
    }
    // Appends the other report's countries after the existing ones; nothing is replaced or
    // de-duplicated.
    countries_.Add(other.countries_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // A tag of 0 marks the end of input and stops the loop.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag other than 10 is kept as an unknown field instead of causing an error.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each tag 10 adds countries, so entries split across the input are all collected in
          // order.
          countries_.AddEntriesFrom(ref input, _repeated_countries_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
