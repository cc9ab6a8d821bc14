/*
 * Carries a message of a node path string, an overfill mode number, an optional PriceShifting
 * message, a list of AggregationLegDescription entries and a reserved number, and reads and writes
 * it in protobuf wire format. Presence is tracked three ways: bits in _hasBits0 for the two uints,
 * a null reference for the string and for PriceShifting, and list length for the legs. Parsing
 * goes from MergeFrom(CodedInputStream) to InternalMergeFrom, and writing goes from WriteTo to
 * InternalWriteTo. CalculateSize is kept in step with the writer. A nested enum lists three
 * overfill modes.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class StrategyAggregationParameters : pb::IMessage<StrategyAggregationParameters>, pb::IBufferMessage {
  private static readonly pb::MessageParser<StrategyAggregationParameters> _parser = new pb::MessageParser<StrategyAggregationParameters>(() => new StrategyAggregationParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks Reserved1 and bit 2 marks OverfillMode; NodePath needs no bit because null means
  /// unset.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<StrategyAggregationParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 12 in Strategy2Reflection's message types is the descriptor that reflection and JSON
    // formatting use for this type.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[12]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public StrategyAggregationParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  public StrategyAggregationParameters(StrategyAggregationParameters other) : this() {
    _hasBits0 = other._hasBits0;
    nodePath_ = other.nodePath_;
    overfillMode_ = other.overfillMode_;
    priceShifting_ = other.priceShifting_ != null ? other.priceShifting_.Clone() : null;
    // The legs list is cloned rather than shared, and its message elements are deep-cloned with
    // it, so edits to the copy do not reach the source.
    patternLegs_ = other.patternLegs_.Clone();
    reserved1_ = other.reserved1_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public StrategyAggregationParameters Clone() {
    return new StrategyAggregationParameters(this);
  }

  /// <summary>Field number for the "node_path" field.</summary>
  public const int NodePathFieldNumber = 5;
  private readonly static string NodePathDefaultValue = "";

  private string nodePath_;
  public string NodePath {
    // Reading an unset path yields an empty string, so HasNodePath is needed to tell unset from
    // explicitly empty.
    get { return nodePath_ ?? NodePathDefaultValue; }
    set {
      // Null is rejected with an ArgumentNullException; ClearNodePath is the way to unset the
      // field.
      nodePath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "node_path" field is set</summary>
  public bool HasNodePath {
    get { return nodePath_ != null; }
  }
  /// <summary>Clears the value of the "node_path" field</summary>
  public void ClearNodePath() {
    nodePath_ = null;
  }

  /// <summary>Field number for the "overfill_mode" field.</summary>
  public const int OverfillModeFieldNumber = 2;
  private readonly static uint OverfillModeDefaultValue = 0;

  private uint overfillMode_;
  public uint OverfillMode {
    get { if ((_hasBits0 & 2) != 0) { return overfillMode_; } else { return OverfillModeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      overfillMode_ = value;
    }
  }
  /// <summary>Gets whether the "overfill_mode" field is set</summary>
  public bool HasOverfillMode {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "overfill_mode" field</summary>
  public void ClearOverfillMode() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "price_shifting" field.</summary>
  public const int PriceShiftingFieldNumber = 3;
  private global::Strategy2.PriceShifting priceShifting_;
  public global::Strategy2.PriceShifting PriceShifting {
    get { return priceShifting_; }
    set {
      priceShifting_ = value;
    }
  }

  /// <summary>Field number for the "pattern_legs" field.</summary>
  public const int PatternLegsFieldNumber = 4;
  /// <summary>
  /// Tag 34 = (4 &lt;&lt; 3) | 2, so each leg is written as its own length-delimited entry under
  /// field 4.
  /// </summary>
  private static readonly pb::FieldCodec<global::Strategy2.AggregationLegDescription> _repeated_patternLegs_codec
      = pb::FieldCodec.ForMessage(34, global::Strategy2.AggregationLegDescription.Parser);
  /// <summary>
  /// The list is readonly and has no setter, so callers can add or remove items but cannot swap the
  /// list. An empty list means the field is absent.
  /// </summary>
  private readonly pbc::RepeatedField<global::Strategy2.AggregationLegDescription> patternLegs_ = new pbc::RepeatedField<global::Strategy2.AggregationLegDescription>();
  public pbc::RepeatedField<global::Strategy2.AggregationLegDescription> PatternLegs {
    get { return patternLegs_; }
  }

  /// <summary>Field number for the "reserved1" field.</summary>
  public const int Reserved1FieldNumber = 1;
  private readonly static uint Reserved1DefaultValue = 0;

  private uint reserved1_;
  public uint Reserved1 {
    get { if ((_hasBits0 & 1) != 0) { return reserved1_; } else { return Reserved1DefaultValue; } }
    set {
      _hasBits0 |= 1;
      reserved1_ = value;
    }
  }
  /// <summary>Gets whether the "reserved1" field is set</summary>
  public bool HasReserved1 {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "reserved1" field</summary>
  public void ClearReserved1() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as StrategyAggregationParameters);
  }

  public bool Equals(StrategyAggregationParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // NodePath is compared through its getter, so an unset path and an empty one compare equal;
    // OverfillMode and Reserved1 likewise treat unset as 0.
    if (NodePath != other.NodePath) return false;
    if (OverfillMode != other.OverfillMode) return false;
    if (!object.Equals(PriceShifting, other.PriceShifting)) return false;
    if(!patternLegs_.Equals(other.patternLegs_)) return false;
    if (Reserved1 != other.Reserved1) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasNodePath) hash ^= NodePath.GetHashCode();
    if (HasOverfillMode) hash ^= OverfillMode.GetHashCode();
    if (priceShifting_ != null) hash ^= PriceShifting.GetHashCode();
    // The legs always contribute to the hash, even when the list is empty.
    hash ^= patternLegs_.GetHashCode();
    if (HasReserved1) hash ^= Reserved1.GetHashCode();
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
    // Output follows field numbers 1 to 5 rather than declaration order: Reserved1 (tag 8) comes
    // first and NodePath (tag 42 = (5 << 3) | 2) comes last.
    if (HasReserved1) {
      output.WriteRawTag(8);
      output.WriteUInt32(Reserved1);
    }
    if (HasOverfillMode) {
      output.WriteRawTag(16);
      output.WriteUInt32(OverfillMode);
    }
    if (priceShifting_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(PriceShifting);
    }
    // Writes nothing for an empty list.
    patternLegs_.WriteTo(ref output, _repeated_patternLegs_codec);
    if (HasNodePath) {
      output.WriteRawTag(42);
      output.WriteString(NodePath);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasNodePath) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(NodePath);
    }
    if (HasOverfillMode) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OverfillMode);
    }
    if (priceShifting_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PriceShifting);
    }
    size += patternLegs_.CalculateSize(_repeated_patternLegs_codec);
    if (HasReserved1) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Reserved1);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(StrategyAggregationParameters other) {
    if (other == null) {
      return;
    }
    if (other.HasNodePath) {
      NodePath = other.NodePath;
    }
    if (other.HasOverfillMode) {
      OverfillMode = other.OverfillMode;
    }
    if (other.priceShifting_ != null) {
      if (priceShifting_ == null) {
        PriceShifting = new global::Strategy2.PriceShifting();
      }
      PriceShifting.MergeFrom(other.PriceShifting);
    }
    // Appends other's legs after the current ones instead of replacing the list; for example,
    // merging two legs into a message holding three leaves five.
    patternLegs_.Add(other.patternLegs_);
    if (other.HasReserved1) {
      Reserved1 = other.Reserved1;
    }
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
        case 8: {
          Reserved1 = input.ReadUInt32();
          break;
        }
        case 16: {
          OverfillMode = input.ReadUInt32();
          break;
        }
        case 26: {
          // An existing PriceShifting is reused so that repeated field-3 entries merge into one
          // object.
          if (priceShifting_ == null) {
            PriceShifting = new global::Strategy2.PriceShifting();
          }
          input.ReadMessage(PriceShifting);
          break;
        }
        case 34: {
          // Each tag-34 occurrence adds one parsed leg to the list.
          patternLegs_.AddEntriesFrom(ref input, _repeated_patternLegs_codec);
          break;
        }
        case 42: {
          NodePath = input.ReadString();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the StrategyAggregationParameters message type.</summary>
  public static partial class Types {
    public enum AggrOverfillMode {
      /// <summary>
      /// Numbering starts at 1, so default(AggrOverfillMode), which is 0, names no member.
      /// </summary>
      [pbr::OriginalName("AGGR_OVERFILL_MODE_AVOID_OVERFILLS")] AvoidOverfills = 1,
      [pbr::OriginalName("AGGR_OVERFILL_MODE_ACCEPT_OVERFILL")] AcceptOverfill = 2,
      [pbr::OriginalName("AGGR_OVERFILL_MODE_PRESERVE_QUEUE_POSITION")] PreserveQueuePosition = 3,
    }

  }
  #endregion

}

}

#endregion Designer generated code
