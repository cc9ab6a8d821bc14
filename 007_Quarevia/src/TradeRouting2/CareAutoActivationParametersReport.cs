/*
 * Defines a protobuf message that wraps a list of CareAutoActivationParameters messages as
 * repeated field 1. Parsing appends one element per embedded message read under tag 10, and
 * writing emits the elements in list order followed by any preserved unknown fields. CalculateSize
 * mirrors that write path, and Equals and GetHashCode compare the list and the unknown fields.
 * Per-element presence is handled inside each CareAutoActivationParameters.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class CareAutoActivationParametersReport : pb::IMessage<CareAutoActivationParametersReport>, pb::IBufferMessage {
  /// <summary>
  /// The factory gives each parse a new empty report, so repeated parses never share a list.
  /// </summary>
  private static readonly pb::MessageParser<CareAutoActivationParametersReport> _parser = new pb::MessageParser<CareAutoActivationParametersReport>(() => new CareAutoActivationParametersReport());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<CareAutoActivationParametersReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[26]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public CareAutoActivationParametersReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public CareAutoActivationParametersReport(CareAutoActivationParametersReport other) : this() {
    // The parameter list and the unknown fields are both copied through Clone, so adding to the
    // copy's list leaves the source's list unchanged.
    parameters_ = other.parameters_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public CareAutoActivationParametersReport Clone() {
    return new CareAutoActivationParametersReport(this);
  }

  /// <summary>Field number for the "parameters" field.</summary>
  public const int ParametersFieldNumber = 1;
  /// <summary>
  /// Tag 10 frames each element as a length-delimited embedded message, parsed with the element
  /// type's own parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradeRouting2.CareAutoActivationParameters> _repeated_parameters_codec
      = pb::FieldCodec.ForMessage(10, global::TradeRouting2.CareAutoActivationParameters.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.CareAutoActivationParameters> parameters_ = new pbc::RepeatedField<global::TradeRouting2.CareAutoActivationParameters>();
  public pbc::RepeatedField<global::TradeRouting2.CareAutoActivationParameters> Parameters {
    get { return parameters_; }
  }

  public override bool Equals(object other) {
    return Equals(other as CareAutoActivationParametersReport);
  }

  public bool Equals(CareAutoActivationParametersReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Elements are compared pairwise in order using each element's Equals, which treats unset
    // fields and default fields alike.
    if(!parameters_.Equals(other.parameters_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= parameters_.GetHashCode();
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
    // Each element is written under tag 10 in list order; an empty list writes nothing.
    parameters_.WriteTo(ref output, _repeated_parameters_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Includes each element's length prefix and tag, and must match InternalWriteTo byte for byte.
    size += parameters_.CalculateSize(_repeated_parameters_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(CareAutoActivationParametersReport other) {
    if (other == null) {
      return;
    }
    // Appends the other report's elements after the current ones; elements with matching contents
    // are not combined.
    parameters_.Add(other.parameters_);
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
        // Each occurrence of tag 10 adds one element to the end of the list.
        case 10: {
          parameters_.AddEntriesFrom(ref input, _repeated_parameters_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
