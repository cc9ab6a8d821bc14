/*
 * Carries an ordered list of strings in field 1 and converts it to and from protobuf binary form.
 * WriteTo and CalculateSize both walk the list with the same codec, so the byte count matches what
 * is written. Parsing appends each string it meets and keeps fields with unknown tags in
 * _unknownFields so they are written back unchanged.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AlgoStrategyDefinitionRequest : pb::IMessage<AlgoStrategyDefinitionRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AlgoStrategyDefinitionRequest> _parser = new pb::MessageParser<AlgoStrategyDefinitionRequest>(() => new AlgoStrategyDefinitionRequest());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<AlgoStrategyDefinitionRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is this type's position in the schema's message list and must match its order there.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AlgoStrategyDefinitionRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AlgoStrategyDefinitionRequest(AlgoStrategyDefinitionRequest other) : this() {
    // The list is copied, not shared; the strings themselves are immutable, so the copy and the
    // source can hold the same ones.
    algoStrategies_ = other.algoStrategies_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AlgoStrategyDefinitionRequest Clone() {
    return new AlgoStrategyDefinitionRequest(this);
  }

  /// <summary>Field number for the "algo_strategies" field.</summary>
  public const int AlgoStrategiesFieldNumber = 1;
  /// <summary>
  /// Tag 10 = (1 &lt;&lt; 3) | 2, field 1 with the length-delimited wire type; each string goes out
  /// as UTF-8 bytes after its own tag and length.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_algoStrategies_codec
      = pb::FieldCodec.ForString(10);
  /// <summary>
  /// Items cannot be null because RepeatedField rejects null on add, so a parsed or merged list
  /// holds only real strings, possibly empty ones.
  /// </summary>
  private readonly pbc::RepeatedField<string> algoStrategies_ = new pbc::RepeatedField<string>();
  public pbc::RepeatedField<string> AlgoStrategies {
    get { return algoStrategies_; }
  }

  public override bool Equals(object other) {
    return Equals(other as AlgoStrategyDefinitionRequest);
  }

  public bool Equals(AlgoStrategyDefinitionRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Both the order of the entries and their exact, case-sensitive text matter for equality.
    if(!algoStrategies_.Equals(other.algoStrategies_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= algoStrategies_.GetHashCode();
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
    algoStrategies_.WriteTo(ref output, _repeated_algoStrategies_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Each entry costs a tag byte, a length varint and its UTF-8 bytes: a list holding just "ab"
    // gives 1 + 1 + 2 = 4 bytes, and an empty list gives 0.
    size += algoStrategies_.CalculateSize(_repeated_algoStrategies_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AlgoStrategyDefinitionRequest other) {
    if (other == null) {
      return;
    }
    // Appends without removing duplicates, so merging ["a"] into ["a"] gives ["a", "a"].
    algoStrategies_.Add(other.algoStrategies_);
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
          // Each occurrence of tag 10 adds one string, in the order it is read.
          algoStrategies_.AddEntriesFrom(ref input, _repeated_algoStrategies_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
