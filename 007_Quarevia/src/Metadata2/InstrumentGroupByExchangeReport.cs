/*
 * Protobuf message whose only content is field 1, a repeated list of InstrumentGroupItem messages.
 * Reading goes from Parser or MergeFrom(CodedInputStream) into InternalMergeFrom. Writing goes
 * from WriteTo into InternalWriteTo, and CalculateSize has to count exactly the bytes that
 * InternalWriteTo emits. Fields with tags this type does not recognise are kept in _unknownFields
 * and written back after the list, so they survive a round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class InstrumentGroupByExchangeReport : pb::IMessage<InstrumentGroupByExchangeReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<InstrumentGroupByExchangeReport> _parser = new pb::MessageParser<InstrumentGroupByExchangeReport>(() => new InstrumentGroupByExchangeReport());
  /// <summary>
  /// Stays null until an unrecognised field is parsed or merged in, so every method that uses it
  /// checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<InstrumentGroupByExchangeReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 27 picks this message's descriptor from the reflection class's list. It has to match
    // the message's position in the schema, or reflection and JSON output would describe the wrong
    // type.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[27]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public InstrumentGroupByExchangeReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Used by Clone. The list and the unknown fields are cloned rather than shared, so later edits
  /// to the copy leave the source unchanged.
  /// </summary>
  public InstrumentGroupByExchangeReport(InstrumentGroupByExchangeReport other) : this() {
    instruments_ = other.instruments_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public InstrumentGroupByExchangeReport Clone() {
    return new InstrumentGroupByExchangeReport(this);
  }

  /// <summary>Field number for the "instruments" field.</summary>
  public const int InstrumentsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2 (length-delimited): (1 &lt;&lt; 3) | 2 = 10. Each item is
  /// written as its own tagged, length-prefixed entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::Metadata2.InstrumentGroupItem> _repeated_instruments_codec
      = pb::FieldCodec.ForMessage(10, global::Metadata2.InstrumentGroupItem.Parser);
  /// <summary>
  /// Readonly and never null. The property has no setter, so callers change this list in place.
  /// </summary>
  private readonly pbc::RepeatedField<global::Metadata2.InstrumentGroupItem> instruments_ = new pbc::RepeatedField<global::Metadata2.InstrumentGroupItem>();
  public pbc::RepeatedField<global::Metadata2.InstrumentGroupItem> Instruments {
    get { return instruments_; }
  }

  public override bool Equals(object other) {
    return Equals(other as InstrumentGroupByExchangeReport);
  }

  public bool Equals(InstrumentGroupByExchangeReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!instruments_.Equals(other.instruments_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= instruments_.GetHashCode();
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
    instruments_.WriteTo(ref output, _repeated_instruments_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += instruments_.CalculateSize(_repeated_instruments_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Items are appended rather than replaced. Merging a report with 2 items into one that holds 3
  /// leaves 5.
  /// </summary>
  public void MergeFrom(InstrumentGroupByExchangeReport other) {
    if (other == null) {
      return;
    }
    instruments_.Add(other.instruments_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length-limited message, and that
    // ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Every tag other than 10 is kept as an unknown field instead of being dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          instruments_.AddEntriesFrom(ref input, _repeated_instruments_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
