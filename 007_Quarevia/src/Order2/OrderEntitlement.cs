/*
 * Holds a Protocol Buffers message made of five optional scalar fields and one repeated string
 * list, and handles its serialization, parsing, merging, cloning and equality. Each scalar field
 * records whether it is present in the shared `_hasBits0` bitmask, and serialization, size
 * calculation, merging and hashing all read that bitmask. Writing goes from `WriteTo` to
 * `InternalWriteTo`, and reading goes from `MergeFrom(CodedInputStream)` to `InternalMergeFrom`,
 * which decodes one tag at a time. `CalculateSize` must count exactly the bytes that
 * `InternalWriteTo` emits.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OrderEntitlement : pb::IMessage<OrderEntitlement>, pb::IBufferMessage {
  /// <summary>
  /// Builds each parsed instance with the parameterless constructor, so a parse always starts from
  /// an empty message with no presence bits set.
  /// </summary>
  private static readonly pb::MessageParser<OrderEntitlement> _parser = new pb::MessageParser<OrderEntitlement>(() => new OrderEntitlement());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in; its contents are written back out,
  /// so fields this type does not declare survive a round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Has one presence bit per optional scalar: 1 is order_type, 2 is is_synthetic, 4 is duration, 8
  /// is exec_instruction and 16 is algo_strategy_required.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<OrderEntitlement> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The index into the message types of `Order2Reflection.Descriptor` must stay aligned with
    // that descriptor's list.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[29]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OrderEntitlement() {
    OnConstruction();
  }

  partial void OnConstruction();

  public OrderEntitlement(OrderEntitlement other) : this() {
    // Copying the presence bits along with the values keeps every `Has*` result the same in the
    // copy.
    _hasBits0 = other._hasBits0;
    orderType_ = other.orderType_;
    isSynthetic_ = other.isSynthetic_;
    duration_ = other.duration_;
    execInstruction_ = other.execInstruction_;
    algoStrategyRequired_ = other.algoStrategyRequired_;
    // The list is cloned rather than shared, so adding to or removing from the copy's strategies
    // leaves the original unchanged.
    algoStrategies_ = other.algoStrategies_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OrderEntitlement Clone() {
    return new OrderEntitlement(this);
  }

  /// <summary>Field number for the "order_type" field.</summary>
  public const int OrderTypeFieldNumber = 1;
  private readonly static uint OrderTypeDefaultValue = 0;

  private uint orderType_;
  public uint OrderType {
    // The getter checks the bit, not the stored value: after `ClearOrderType` the old number is
    // still in `orderType_`, but the getter returns 0.
    get { if ((_hasBits0 & 1) != 0) { return orderType_; } else { return OrderTypeDefaultValue; } }
    set {
      // The bit is set even when the assigned value is 0, so an explicit zero counts as present
      // and is serialized.
      _hasBits0 |= 1;
      orderType_ = value;
    }
  }
  /// <summary>Gets whether the "order_type" field is set</summary>
  public bool HasOrderType {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "order_type" field</summary>
  public void ClearOrderType() {
    // Only the presence bit is dropped; the stale value stays in the field until a later set
    // overwrites it.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "is_synthetic" field.</summary>
  public const int IsSyntheticFieldNumber = 2;
  private readonly static bool IsSyntheticDefaultValue = false;

  private bool isSynthetic_;
  public bool IsSynthetic {
    get { if ((_hasBits0 & 2) != 0) { return isSynthetic_; } else { return IsSyntheticDefaultValue; } }
    set {
      _hasBits0 |= 2;
      isSynthetic_ = value;
    }
  }
  /// <summary>Gets whether the "is_synthetic" field is set</summary>
  public bool HasIsSynthetic {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "is_synthetic" field</summary>
  public void ClearIsSynthetic() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "duration" field.</summary>
  public const int DurationFieldNumber = 3;
  private readonly static uint DurationDefaultValue = 0;

  private uint duration_;
  public uint Duration {
    get { if ((_hasBits0 & 4) != 0) { return duration_; } else { return DurationDefaultValue; } }
    set {
      _hasBits0 |= 4;
      duration_ = value;
    }
  }
  /// <summary>Gets whether the "duration" field is set</summary>
  public bool HasDuration {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "duration" field</summary>
  public void ClearDuration() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "exec_instruction" field.</summary>
  public const int ExecInstructionFieldNumber = 4;
  private readonly static uint ExecInstructionDefaultValue = 0;

  private uint execInstruction_;
  public uint ExecInstruction {
    get { if ((_hasBits0 & 8) != 0) { return execInstruction_; } else { return ExecInstructionDefaultValue; } }
    set {
      _hasBits0 |= 8;
      execInstruction_ = value;
    }
  }
  /// <summary>Gets whether the "exec_instruction" field is set</summary>
  public bool HasExecInstruction {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "exec_instruction" field</summary>
  public void ClearExecInstruction() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "algo_strategy_required" field.</summary>
  public const int AlgoStrategyRequiredFieldNumber = 5;
  private readonly static bool AlgoStrategyRequiredDefaultValue = false;

  private bool algoStrategyRequired_;
  public bool AlgoStrategyRequired {
    get { if ((_hasBits0 & 16) != 0) { return algoStrategyRequired_; } else { return AlgoStrategyRequiredDefaultValue; } }
    set {
      _hasBits0 |= 16;
      algoStrategyRequired_ = value;
    }
  }
  /// <summary>Gets whether the "algo_strategy_required" field is set</summary>
  public bool HasAlgoStrategyRequired {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "algo_strategy_required" field</summary>
  public void ClearAlgoStrategyRequired() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "algo_strategies" field.</summary>
  public const int AlgoStrategiesFieldNumber = 6;
  /// <summary>
  /// Tag 50 is field 6 shifted left three bits, OR'd with wire type 2 for length-delimited data.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_algoStrategies_codec
      = pb::FieldCodec.ForString(50);
  private readonly pbc::RepeatedField<string> algoStrategies_ = new pbc::RepeatedField<string>();
  public pbc::RepeatedField<string> AlgoStrategies {
    get { return algoStrategies_; }
  }

  public override bool Equals(object other) {
    return Equals(other as OrderEntitlement);
  }

  public bool Equals(OrderEntitlement other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparisons go through the getters, so an unset field equals one explicitly set to its
    // default; the hashes agree too, since a uint 0 and false both hash to 0.
    if (OrderType != other.OrderType) return false;
    if (IsSynthetic != other.IsSynthetic) return false;
    if (Duration != other.Duration) return false;
    if (ExecInstruction != other.ExecInstruction) return false;
    if (AlgoStrategyRequired != other.AlgoStrategyRequired) return false;
    if(!algoStrategies_.Equals(other.algoStrategies_)) return false;
    // The static `object.Equals` call also handles the case where either side has no unknown
    // fields.
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // XOR combining makes the result independent of the order in which fields are mixed in.
    int hash = 1;
    if (HasOrderType) hash ^= OrderType.GetHashCode();
    if (HasIsSynthetic) hash ^= IsSynthetic.GetHashCode();
    if (HasDuration) hash ^= Duration.GetHashCode();
    if (HasExecInstruction) hash ^= ExecInstruction.GetHashCode();
    if (HasAlgoStrategyRequired) hash ^= AlgoStrategyRequired.GetHashCode();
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
    // `WriteRawMessage` hands the buffer context to `InternalWriteTo` below.
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasOrderType) {
      // Each scalar tag is the field number shifted left three bits with wire type 0 (varint):
      // field 1 gives 8, field 2 gives 16, and so on up to 40 for field 5.
      output.WriteRawTag(8);
      output.WriteUInt32(OrderType);
    }
    if (HasIsSynthetic) {
      output.WriteRawTag(16);
      output.WriteBool(IsSynthetic);
    }
    if (HasDuration) {
      output.WriteRawTag(24);
      output.WriteUInt32(Duration);
    }
    if (HasExecInstruction) {
      output.WriteRawTag(32);
      output.WriteUInt32(ExecInstruction);
    }
    if (HasAlgoStrategyRequired) {
      output.WriteRawTag(40);
      output.WriteBool(AlgoStrategyRequired);
    }
    // Each string is written as tag 50, a length prefix and its UTF-8 bytes; an empty list writes
    // nothing.
    algoStrategies_.WriteTo(ref output, _repeated_algoStrategies_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Returns the exact encoded byte count; callers use it to size buffers and length prefixes, so
  /// it must stay in step with `InternalWriteTo`.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasOrderType) {
      // For example, `OrderType` 300 needs a 2-byte varint plus a 1-byte tag, adding 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OrderType);
    }
    if (HasIsSynthetic) {
      // A bool always takes one tag byte plus a one-byte varint.
      size += 1 + 1;
    }
    if (HasDuration) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Duration);
    }
    if (HasExecInstruction) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ExecInstruction);
    }
    if (HasAlgoStrategyRequired) {
      size += 1 + 1;
    }
    size += algoStrategies_.CalculateSize(_repeated_algoStrategies_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Fields present in `other` overwrite this message's values, fields absent there are left alone,
  /// and a null argument changes nothing.
  /// </summary>
  public void MergeFrom(OrderEntitlement other) {
    if (other == null) {
      return;
    }
    if (other.HasOrderType) {
      OrderType = other.OrderType;
    }
    if (other.HasIsSynthetic) {
      IsSynthetic = other.IsSynthetic;
    }
    if (other.HasDuration) {
      Duration = other.Duration;
    }
    if (other.HasExecInstruction) {
      ExecInstruction = other.ExecInstruction;
    }
    if (other.HasAlgoStrategyRequired) {
      AlgoStrategyRequired = other.AlgoStrategyRequired;
    }
    // Strategies are appended rather than replaced, so merging two messages that share an entry
    // keeps both copies.
    algoStrategies_.Add(other.algoStrategies_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // `ReadTag` returns 0 at the end of the input or the current length limit, which ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks the end of a group; returning here hands control back to the code parsing
    // the enclosing group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any other tag is kept in the unknown set, including a known field number that arrives
          // with an unexpected wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // If a scalar tag appears more than once, the setter overwrites the earlier value, so
          // the last occurrence wins.
          OrderType = input.ReadUInt32();
          break;
        }
        case 16: {
          IsSynthetic = input.ReadBool();
          break;
        }
        case 24: {
          Duration = input.ReadUInt32();
          break;
        }
        case 32: {
          ExecInstruction = input.ReadUInt32();
          break;
        }
        case 40: {
          AlgoStrategyRequired = input.ReadBool();
          break;
        }
        case 50: {
          // Each tag-50 entry appends one string, so parsing into a message that already has
          // strategies extends its list instead of replacing it.
          algoStrategies_.AddEntriesFrom(ref input, _repeated_algoStrategies_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
