/*
 * Describes a group of orders as a protobuf message. It holds an unsigned type code, a client id
 * for the group, a repeated list of CompoundOrderEntry items, three signed tick offsets and a
 * bracket flag. The five numeric and bool fields share the presence mask _hasBits0, and the string
 * uses null for unset. A CompoundOrderEntry can itself hold a CompoundOrder, so copying, equality,
 * sizing, writing and merging walk the whole nested tree. The nested Types.Type enum names the
 * type codes, but the Type field is stored and sent as a raw uint.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class CompoundOrder : pb::IMessage<CompoundOrder>, pb::IBufferMessage {
  /// <summary>
  /// Each parse starts from a fresh, empty CompoundOrder made by this factory.
  /// </summary>
  private static readonly pb::MessageParser<CompoundOrder> _parser = new pb::MessageParser<CompoundOrder>(() => new CompoundOrder());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 Type, 2 ProfitTickOffset, 4 LossTickOffset, 8 StopLimitTickOffset, 16
  /// IsBracket.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<CompoundOrder> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Found by position 19 in Order2Reflection's message list, which must match this type's place
    // there.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[19]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public CompoundOrder() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the mask together with the raw values, so values hidden by a cleared bit stay hidden.
  /// The entry list is cloned so the copy doesn't share it with this message.
  /// </summary>
  public CompoundOrder(CompoundOrder other) : this() {
    _hasBits0 = other._hasBits0;
    type_ = other.type_;
    clCompoundId_ = other.clCompoundId_;
    compoundOrderEntries_ = other.compoundOrderEntries_.Clone();
    profitTickOffset_ = other.profitTickOffset_;
    lossTickOffset_ = other.lossTickOffset_;
    stopLimitTickOffset_ = other.stopLimitTickOffset_;
    isBracket_ = other.isBracket_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public CompoundOrder Clone() {
    return new CompoundOrder(this);
  }

  /// <summary>Field number for the "type" field.</summary>
  public const int TypeFieldNumber = 1;
  /// <summary>
  /// The unset default 0 is not one of the named Types.Type values, which start at 1.
  /// </summary>
  private readonly static uint TypeDefaultValue = 0;

  private uint type_;
  /// <summary>
  /// Typed as uint, not Types.Type, so any value, named or not, can be stored and sent; compare
  /// against Opo, Oco or Independent by casting.
  /// </summary>
  public uint Type {
    get { if ((_hasBits0 & 1) != 0) { return type_; } else { return TypeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      type_ = value;
    }
  }
  /// <summary>Gets whether the "type" field is set</summary>
  public bool HasType {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "type" field</summary>
  public void ClearType() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "cl_compound_id" field.</summary>
  public const int ClCompoundIdFieldNumber = 2;
  private readonly static string ClCompoundIdDefaultValue = "";

  private string clCompoundId_;
  public string ClCompoundId {
    // Reads as the empty string when unset; HasClCompoundId tells unset from empty.
    get { return clCompoundId_ ?? ClCompoundIdDefaultValue; }
    set {
      // A null value throws ArgumentNullException; ClearClCompoundId is the way to unset.
      clCompoundId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "cl_compound_id" field is set</summary>
  public bool HasClCompoundId {
    get { return clCompoundId_ != null; }
  }
  /// <summary>Clears the value of the "cl_compound_id" field</summary>
  public void ClearClCompoundId() {
    clCompoundId_ = null;
  }

  /// <summary>Field number for the "compound_order_entries" field.</summary>
  public const int CompoundOrderEntriesFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2). Each entry is written under its own
  /// tag, and parsing passes each tag 26 here to append one entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.CompoundOrderEntry> _repeated_compoundOrderEntries_codec
      = pb::FieldCodec.ForMessage(26, global::Order2.CompoundOrderEntry.Parser);
  /// <summary>
  /// Readonly and never null; edit entries through CompoundOrderEntries instead of replacing the
  /// list.
  /// </summary>
  private readonly pbc::RepeatedField<global::Order2.CompoundOrderEntry> compoundOrderEntries_ = new pbc::RepeatedField<global::Order2.CompoundOrderEntry>();
  public pbc::RepeatedField<global::Order2.CompoundOrderEntry> CompoundOrderEntries {
    get { return compoundOrderEntries_; }
  }

  /// <summary>Field number for the "profit_tick_offset" field.</summary>
  public const int ProfitTickOffsetFieldNumber = 4;
  private readonly static int ProfitTickOffsetDefaultValue = 0;

  private int profitTickOffset_;
  public int ProfitTickOffset {
    // Returns 0 while bit 2 is clear, so 0 can mean unset or set to 0; HasProfitTickOffset tells
    // them apart. The other offsets and IsBracket work the same on their own bits.
    get { if ((_hasBits0 & 2) != 0) { return profitTickOffset_; } else { return ProfitTickOffsetDefaultValue; } }
    set {
      _hasBits0 |= 2;
      profitTickOffset_ = value;
    }
  }
  /// <summary>Gets whether the "profit_tick_offset" field is set</summary>
  public bool HasProfitTickOffset {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "profit_tick_offset" field</summary>
  public void ClearProfitTickOffset() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "loss_tick_offset" field.</summary>
  public const int LossTickOffsetFieldNumber = 5;
  private readonly static int LossTickOffsetDefaultValue = 0;

  private int lossTickOffset_;
  public int LossTickOffset {
    get { if ((_hasBits0 & 4) != 0) { return lossTickOffset_; } else { return LossTickOffsetDefaultValue; } }
    set {
      _hasBits0 |= 4;
      lossTickOffset_ = value;
    }
  }
  /// <summary>Gets whether the "loss_tick_offset" field is set</summary>
  public bool HasLossTickOffset {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "loss_tick_offset" field</summary>
  public void ClearLossTickOffset() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "stop_limit_tick_offset" field.</summary>
  public const int StopLimitTickOffsetFieldNumber = 6;
  private readonly static int StopLimitTickOffsetDefaultValue = 0;

  private int stopLimitTickOffset_;
  public int StopLimitTickOffset {
    get { if ((_hasBits0 & 8) != 0) { return stopLimitTickOffset_; } else { return StopLimitTickOffsetDefaultValue; } }
    set {
      _hasBits0 |= 8;
      stopLimitTickOffset_ = value;
    }
  }
  /// <summary>Gets whether the "stop_limit_tick_offset" field is set</summary>
  public bool HasStopLimitTickOffset {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "stop_limit_tick_offset" field</summary>
  public void ClearStopLimitTickOffset() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "is_bracket" field.</summary>
  public const int IsBracketFieldNumber = 7;
  private readonly static bool IsBracketDefaultValue = false;

  private bool isBracket_;
  public bool IsBracket {
    get { if ((_hasBits0 & 16) != 0) { return isBracket_; } else { return IsBracketDefaultValue; } }
    set {
      _hasBits0 |= 16;
      isBracket_ = value;
    }
  }
  /// <summary>Gets whether the "is_bracket" field is set</summary>
  public bool HasIsBracket {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "is_bracket" field</summary>
  public void ClearIsBracket() {
    _hasBits0 &= ~16;
  }

  public override bool Equals(object other) {
    return Equals(other as CompoundOrder);
  }

  /// <summary>
  /// Compares Type, the id, the offsets and the flag through their getters, so an unset field
  /// equals one set to its default. The entry lists must match in order, and comparing entries
  /// recurses into any nested orders.
  /// </summary>
  public bool Equals(CompoundOrder other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Type != other.Type) return false;
    if (ClCompoundId != other.ClCompoundId) return false;
    if(!compoundOrderEntries_.Equals(other.compoundOrderEntries_)) return false;
    if (ProfitTickOffset != other.ProfitTickOffset) return false;
    if (LossTickOffset != other.LossTickOffset) return false;
    if (StopLimitTickOffset != other.StopLimitTickOffset) return false;
    if (IsBracket != other.IsBracket) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in each present field, the entry list's hash and any unknown fields.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (HasType) hash ^= Type.GetHashCode();
    if (HasClCompoundId) hash ^= ClCompoundId.GetHashCode();
    hash ^= compoundOrderEntries_.GetHashCode();
    if (HasProfitTickOffset) hash ^= ProfitTickOffset.GetHashCode();
    if (HasLossTickOffset) hash ^= LossTickOffset.GetHashCode();
    if (HasStopLimitTickOffset) hash ^= StopLimitTickOffset.GetHashCode();
    if (HasIsBracket) hash ^= IsBracket.GetHashCode();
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

  /// <summary>
  /// Emits present fields in field-number order, with the entry list in its place as field 3 and
  /// unknown fields last. The offsets use ZigZag sint32, so -2 is sent as varint 3 in one byte,
  /// while Type uses plain uint32. Tag 56 is field 7 as a varint (7 &lt;&lt; 3 | 0).
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasType) {
      output.WriteRawTag(8);
      output.WriteUInt32(Type);
    }
    if (HasClCompoundId) {
      output.WriteRawTag(18);
      output.WriteString(ClCompoundId);
    }
    compoundOrderEntries_.WriteTo(ref output, _repeated_compoundOrderEntries_codec);
    if (HasProfitTickOffset) {
      output.WriteRawTag(32);
      output.WriteSInt32(ProfitTickOffset);
    }
    if (HasLossTickOffset) {
      output.WriteRawTag(40);
      output.WriteSInt32(LossTickOffset);
    }
    if (HasStopLimitTickOffset) {
      output.WriteRawTag(48);
      output.WriteSInt32(StopLimitTickOffset);
    }
    if (HasIsBracket) {
      output.WriteRawTag(56);
      output.WriteBool(IsBracket);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Has to agree with InternalWriteTo field for field, or a length prefix written from it by an
  /// enclosing message would be wrong. Each added 1 is the tag byte, which is valid for field
  /// numbers up to 15.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasType) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Type);
    }
    if (HasClCompoundId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClCompoundId);
    }
    size += compoundOrderEntries_.CalculateSize(_repeated_compoundOrderEntries_codec);
    if (HasProfitTickOffset) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(ProfitTickOffset);
    }
    if (HasLossTickOffset) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(LossTickOffset);
    }
    if (HasStopLimitTickOffset) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(StopLimitTickOffset);
    }
    if (HasIsBracket) {
      // The tag byte plus the bool, which encodes as a single varint byte, 0 or 1.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Present fields in other overwrite ours and absent ones are skipped. Entries from other are
  /// appended after ours, so merging the same order twice doubles its entries. A null other is
  /// ignored.
  /// </summary>
  public void MergeFrom(CompoundOrder other) {
    if (other == null) {
      return;
    }
    if (other.HasType) {
      Type = other.Type;
    }
    if (other.HasClCompoundId) {
      ClCompoundId = other.ClCompoundId;
    }
    compoundOrderEntries_.Add(other.compoundOrderEntries_);
    if (other.HasProfitTickOffset) {
      ProfitTickOffset = other.ProfitTickOffset;
    }
    if (other.HasLossTickOffset) {
      LossTickOffset = other.LossTickOffset;
    }
    if (other.HasStopLimitTickOffset) {
      StopLimitTickOffset = other.StopLimitTickOffset;
    }
    if (other.HasIsBracket) {
      IsBracket = other.IsBracket;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Loops over tags until ReadTag returns 0. A later value for a numeric field replaces an earlier
  /// one, while each tag 26 appends one entry. A known field number with an unexpected wire type
  /// falls to the default branch and is kept as unknown.
  /// </summary>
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
          Type = input.ReadUInt32();
          break;
        }
        case 18: {
          ClCompoundId = input.ReadString();
          break;
        }
        case 26: {
          compoundOrderEntries_.AddEntriesFrom(ref input, _repeated_compoundOrderEntries_codec);
          break;
        }
        case 32: {
          // ReadSInt32 reverses the ZigZag mapping used by WriteSInt32, which also applies to the
          // loss and stop-limit offsets below.
          ProfitTickOffset = input.ReadSInt32();
          break;
        }
        case 40: {
          LossTickOffset = input.ReadSInt32();
          break;
        }
        case 48: {
          StopLimitTickOffset = input.ReadSInt32();
          break;
        }
        case 56: {
          IsBracket = input.ReadBool();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the CompoundOrder message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Named type codes, with no member for 0; the OriginalName attributes keep the proto names,
    /// such as TYPE_OCO, for reflection.
    /// </summary>
    public enum Type {
      [pbr::OriginalName("TYPE_OPO")] Opo = 1,
      [pbr::OriginalName("TYPE_OCO")] Oco = 2,
      [pbr::OriginalName("TYPE_INDEPENDENT")] Independent = 3,
    }

  }
  #endregion

}

}

#endregion Designer generated code
