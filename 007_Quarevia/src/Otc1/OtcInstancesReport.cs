/*
 * Wraps a list of OtcInstanceState messages as repeated field 1 and converts it to and from the
 * wire format. The list is created once and never replaced, so callers add to it rather than
 * assign it. Writing, sizing and parsing all go through one shared codec built for tag 10, which
 * frames each element as a length-delimited nested message. Merging appends, so combining two
 * reports concatenates their lists rather than matching entries by id.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OtcInstancesReport : pb::IMessage<OtcInstancesReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OtcInstancesReport> _parser = new pb::MessageParser<OtcInstancesReport>(() => new OtcInstancesReport());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<OtcInstancesReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[5]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OtcInstancesReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public OtcInstancesReport(OtcInstancesReport other) : this() {
    // The clone gets its own list, and RepeatedField.Clone deep-copies the message elements.
    otcInstanceStates_ = other.otcInstanceStates_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OtcInstancesReport Clone() {
    return new OtcInstancesReport(this);
  }

  /// <summary>Field number for the "otc_instance_states" field.</summary>
  public const int OtcInstanceStatesFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2; the codec parses each element with OtcInstanceState.Parser
  /// and writes it behind a length prefix.
  /// </summary>
  private static readonly pb::FieldCodec<global::Otc1.OtcInstanceState> _repeated_otcInstanceStates_codec
      = pb::FieldCodec.ForMessage(10, global::Otc1.OtcInstanceState.Parser);
  /// <summary>
  /// Readonly and exposed without a setter, so the same list instance lives as long as the report.
  /// </summary>
  private readonly pbc::RepeatedField<global::Otc1.OtcInstanceState> otcInstanceStates_ = new pbc::RepeatedField<global::Otc1.OtcInstanceState>();
  public pbc::RepeatedField<global::Otc1.OtcInstanceState> OtcInstanceStates {
    get { return otcInstanceStates_; }
  }

  public override bool Equals(object other) {
    return Equals(other as OtcInstancesReport);
  }

  public bool Equals(OtcInstancesReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares element by element in order, so the same states in a different order are not equal.
    if(!otcInstanceStates_.Equals(other.otcInstanceStates_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // The list's hash always enters, even when the list is empty.
    hash ^= otcInstanceStates_.GetHashCode();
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
    otcInstanceStates_.WriteTo(ref output, _repeated_otcInstanceStates_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // An empty list adds 0 bytes; each element costs one tag byte plus its length prefix and body.
    size += otcInstanceStates_.CalculateSize(_repeated_otcInstanceStates_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(OtcInstancesReport other) {
    if (other == null) {
      return;
    }
    // Appends other's elements after this list's own; entries with the same instance id are all
    // kept.
    otcInstanceStates_.Add(other.otcInstanceStates_);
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
          // Each occurrence of tag 10 adds one element, so entries spread across the input
          // accumulate in order.
          otcInstanceStates_.AddEntriesFrom(ref input, _repeated_otcInstanceStates_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
