/*
 * Holds an ordered list of AlgoStrategyDefinition messages in field 1 and turns it into protobuf
 * binary bytes and back. Writing runs through WriteTo into InternalWriteTo, and reading runs
 * through Parser or MergeFrom(CodedInputStream) into InternalMergeFrom. Both paths touch only the
 * list and _unknownFields, which keeps fields with tags this type does not know so they are
 * written out again. Clone, Equals, GetHashCode and MergeFrom(other) work on the same two pieces
 * of state.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AlgoStrategyDefinitionReport : pb::IMessage<AlgoStrategyDefinitionReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AlgoStrategyDefinitionReport> _parser = new pb::MessageParser<AlgoStrategyDefinitionReport>(() => new AlgoStrategyDefinitionReport());
  /// <summary>
  /// Stays null until an unrecognized field is read or merged in, so every use checks for null
  /// first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<AlgoStrategyDefinitionReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 1 is this type's position in the schema's message list, so it must follow the
    // declaration order there.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[1]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AlgoStrategyDefinitionReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AlgoStrategyDefinitionReport(AlgoStrategyDefinitionReport other) : this() {
    // The list is cloned rather than shared, so adding to or removing from the copy leaves the
    // source list as it was.
    algoStrategyDefinitions_ = other.algoStrategyDefinitions_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AlgoStrategyDefinitionReport Clone() {
    return new AlgoStrategyDefinitionReport(this);
  }

  /// <summary>Field number for the "algo_strategy_definitions" field.</summary>
  public const int AlgoStrategyDefinitionsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field number 1 shifted left three bits plus wire type 2 for length-delimited data,
  /// (1 &lt;&lt; 3) | 2 = 10; each definition gets its own tag and length prefix.
  /// </summary>
  private static readonly pb::FieldCodec<global::StrategyDefinition2.AlgoStrategyDefinition> _repeated_algoStrategyDefinitions_codec
      = pb::FieldCodec.ForMessage(10, global::StrategyDefinition2.AlgoStrategyDefinition.Parser);
  /// <summary>
  /// The field is readonly and has only a getter, so callers edit the list in place and it is never
  /// replaced; that is what lets merging and parsing append to it.
  /// </summary>
  private readonly pbc::RepeatedField<global::StrategyDefinition2.AlgoStrategyDefinition> algoStrategyDefinitions_ = new pbc::RepeatedField<global::StrategyDefinition2.AlgoStrategyDefinition>();
  public pbc::RepeatedField<global::StrategyDefinition2.AlgoStrategyDefinition> AlgoStrategyDefinitions {
    get { return algoStrategyDefinitions_; }
  }

  public override bool Equals(object other) {
    return Equals(other as AlgoStrategyDefinitionReport);
  }

  public bool Equals(AlgoStrategyDefinitionReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares element by element in order, so the same definitions in another order make two
    // reports unequal.
    if(!algoStrategyDefinitions_.Equals(other.algoStrategyDefinitions_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= algoStrategyDefinitions_.GetHashCode();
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
    algoStrategyDefinitions_.WriteTo(ref output, _repeated_algoStrategyDefinitions_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += algoStrategyDefinitions_.CalculateSize(_repeated_algoStrategyDefinitions_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AlgoStrategyDefinitionReport other) {
    if (other == null) {
      return;
    }
    // Appends rather than replaces: merging a report of 2 definitions into one of 3 leaves 5, and
    // merging the same report twice repeats its entries.
    algoStrategyDefinitions_.Add(other.algoStrategyDefinitions_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits of a tag are the wire type; 4 ends a group, so the read stops there and
    // returns to the read that began the group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each tag-10 occurrence adds one entry, so runs of the field split across the stream
          // all land in the list in stream order.
          algoStrategyDefinitions_.AddEntriesFrom(ref input, _repeated_algoStrategyDefinitions_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
