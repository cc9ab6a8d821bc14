#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

  #region Messages
  /// <summary>
  /// Wire message holding one order's commission currency and amount. Each field tracks whether it
  /// was set, so an unset field is left out of the output rather than written as its default.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class Commission : pb::IMessage<Commission>
      , pb::IBufferMessage
  {
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Bit 1 marks Commission_ as set. The currency needs no bit because a null string already
    /// means unset.
    /// </summary>
    private int _hasBits0;
    private static readonly pb::MessageParser<Commission> _parser = new pb::MessageParser<Commission>(() => new Commission());
    public static pb::MessageParser<Commission> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 5 is this message's position in the descriptor's message list; it must match the
      // declaration order there.
      get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[5]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Commission() {
    }

    public Commission(Commission other) : this() {
      _hasBits0 = other._hasBits0;
      commissionCurrency_ = other.commissionCurrency_;
      commission_ = other.commission_;
      // The unknown fields are cloned too, so tags the parser did not recognize survive a copy and
      // are written out again.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public Commission Clone() {
      return new Commission(this);
    }

    private static readonly string CommissionCurrencyDefaultValue = "";

    private string commissionCurrency_;
    public const int CommissionCurrencyFieldNumber = 1;

    /// <summary>
    /// User can have input this field or QUAREVIA will return this field. The field
    /// uses a three-letter currency-code symbol. Valid examples are USD, EUR, GBP,
    /// etc.
    /// </summary>
    public string CommissionCurrency {
      // An unset currency reads as an empty string. Use HasCommissionCurrency to tell unset apart
      // from an explicit empty value.
      get { return commissionCurrency_ ?? CommissionCurrencyDefaultValue; }
      set {
        // Null is rejected here. Call ClearCommissionCurrency to unset the field instead.
        commissionCurrency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "commission_currency" field is set</summary>
    public bool HasCommissionCurrency {
      get { return commissionCurrency_ != null; }
    }
    /// <summary>Clears the value of the "commission_currency" field</summary>
    public void ClearCommissionCurrency() {
      commissionCurrency_ = null;
    }

    private static readonly double Commission_DefaultValue = 0D;

    private double commission_;
    public const int Commission_FieldNumber = 2;

    /// <summary>
    /// This is not a transaction fee, but specific to each order.
    /// Response message has QUAREVIA predicted final Commission value except legs of
    /// OrderEntryMethod of Structure or SyntheticLeg placed orders and Counter
    /// Orders for them.
    /// </summary>
    public double Commission_ {
      // When the bit is clear the getter returns 0 even if an earlier value is still stored, which
      // is why clearing only has to drop the bit.
      get { if ((_hasBits0 & 1) != 0) { return commission_; } else { return Commission_DefaultValue; } }
      set {
        _hasBits0 |= 1;
        commission_ = value;
      }
    }
    /// <summary>Gets whether the "commission" field is set</summary>
    public bool HasCommission_ {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "commission" field</summary>
    public void ClearCommission_() {
      _hasBits0 &= ~1;
    }

    public override bool Equals(object other) {
      return Equals(other as Commission);
    }
    public bool Equals(Commission other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CommissionCurrency != other.CommissionCurrency) return false;
      // Doubles are compared by bit pattern, so NaN equals a NaN with the same bits, while 0.0 and
      // -0.0 are not equal.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Commission_, other.Commission_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (HasCommissionCurrency) hash ^= CommissionCurrency.GetHashCode();
      if (HasCommission_) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Commission_);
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
      if (HasCommissionCurrency) {
        // Tag 10 is field 1 with wire type 2, a length-delimited string.
        output.WriteRawTag(10);
        output.WriteString(CommissionCurrency);
      }
      if (HasCommission_) {
        // Tag 17 is field 2 with wire type 1, a fixed 64-bit double.
        output.WriteRawTag(17);
        output.WriteDouble(Commission_);
      }
      // Unknown fields are written after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (HasCommissionCurrency) {
        // The string size includes its length prefix, so "USD" costs 1 tag byte + 1 length byte +
        // 3 bytes = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CommissionCurrency);
      }
      if (HasCommission_) {
        // One tag byte plus a fixed 8-byte double, whatever the value.
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }
    /// <summary>
    /// Only fields set on the other message overwrite this one; unset fields there leave values
    /// here untouched.
    /// </summary>
    public void MergeFrom(Commission other) {
      if (other == null) {
        return;
      }
      if (other.HasCommissionCurrency) {
        CommissionCurrency = other.CommissionCurrency;
      }
      if (other.HasCommission_) {
        Commission_ = other.Commission_;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 ends a group. Returning here stops this message at the end of an enclosing
      // group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Tags that are not recognized are kept rather than dropped, so a round trip preserves
            // them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If the same tag appears more than once, the last value read wins.
            CommissionCurrency = input.ReadString();
            break;
          }
          case 17: {
            Commission_ = input.ReadDouble();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Wire message for a compound order: its type, an optional client id, the linked entries, and
  /// the profit, loss and stop-limit offsets in ticks.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class CompoundOrderStructure : pb::IMessage<CompoundOrderStructure>
      , pb::IBufferMessage
  {
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Bits 1, 2, 4 and 8 mark Type, ProfitOffset, LossOffset and StopLimitOffset as set. The
    /// client id uses null for unset, and the entry list has no presence bit.
    /// </summary>
    private int _hasBits0;
    private static readonly pb::MessageParser<CompoundOrderStructure> _parser = new pb::MessageParser<CompoundOrderStructure>(() => new CompoundOrderStructure());
    public static pb::MessageParser<CompoundOrderStructure> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 6 must match this message's position in the descriptor's message list.
      get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[6]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public CompoundOrderStructure() {
    }

    public CompoundOrderStructure(CompoundOrderStructure other) : this() {
      _hasBits0 = other._hasBits0;
      type_ = other.type_;
      clCompoundId_ = other.clCompoundId_;
      // The entry list is cloned rather than shared, so changes to the copy's list do not reach
      // the source.
      compoundOrderEntries_ = other.compoundOrderEntries_.Clone();
      profitOffset_ = other.profitOffset_;
      lossOffset_ = other.lossOffset_;
      stopLimitOffset_ = other.stopLimitOffset_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public CompoundOrderStructure Clone() {
      return new CompoundOrderStructure(this);
    }

    private static readonly uint TypeDefaultValue = 0;

    private uint type_;
    public const int TypeFieldNumber = 1;

    /// <summary>
    /// 1 UInt32		REQUIRED
    /// CompoundOrderType of compound order structure. See the
    /// CompoundOrderType enum above.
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

    private static readonly string ClCompoundIdDefaultValue = "";

    private string clCompoundId_;
    public const int ClCompoundIdFieldNumber = 2;

    /// <summary>
    /// client_id is optional
    /// </summary>
    public string ClCompoundId {
      get { return clCompoundId_ ?? ClCompoundIdDefaultValue; }
      set {
        // Null is rejected here. Call ClearClCompoundId to unset the field.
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

    private static readonly pb::FieldCodec<global::Order2.CompoundOrderStructureEntry> _repeated_compoundOrderEntries_codec
        = pb::FieldCodec.ForMessage(26, global::Order2.CompoundOrderStructureEntry.Parser);
    /// <summary>
    /// The list is created once and is read-only as a reference. Callers change its contents, never
    /// the list itself.
    /// </summary>
    private readonly pbc::RepeatedField<global::Order2.CompoundOrderStructureEntry> compoundOrderEntries_ = new pbc::RepeatedField<global::Order2.CompoundOrderStructureEntry>();
    public const int CompoundOrderEntriesFieldNumber = 3;

    /// <summary>
    /// User defined compound order structure entries
    /// MinOccurs = 1 MaxOccurs = 10
    /// </summary>
    public pbc::RepeatedField<global::Order2.CompoundOrderStructureEntry> CompoundOrderEntries {
      get { return compoundOrderEntries_; }
    }

    private static readonly int ProfitOffsetDefaultValue = 0;

    private int profitOffset_;
    public const int ProfitOffsetFieldNumber = 4;

    /// <summary>
    /// Offset value in ticks to calculate level of stop out leg NewPrice from
    /// level of profit out leg FillPrice for complex structures
    /// </summary>
    public int ProfitOffset {
      // Offsets are signed tick counts, and the getter returns 0 when unset.
      get { if ((_hasBits0 & 2) != 0) { return profitOffset_; } else { return ProfitOffsetDefaultValue; } }
      set {
        _hasBits0 |= 2;
        profitOffset_ = value;
      }
    }
    /// <summary>Gets whether the "profit_offset" field is set</summary>
    public bool HasProfitOffset {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "profit_offset" field</summary>
    public void ClearProfitOffset() {
      _hasBits0 &= ~2;
    }

    private static readonly int LossOffsetDefaultValue = 0;

    private int lossOffset_;
    public const int LossOffsetFieldNumber = 5;

    /// <summary>
    /// Offset value in ticks to calculate level of profit out leg NewPrice
    /// from level of stop out leg FillPrice for complex structures
    /// </summary>
    public int LossOffset {
      get { if ((_hasBits0 & 4) != 0) { return lossOffset_; } else { return LossOffsetDefaultValue; } }
      set {
        _hasBits0 |= 4;
        lossOffset_ = value;
      }
    }
    /// <summary>Gets whether the "loss_offset" field is set</summary>
    public bool HasLossOffset {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "loss_offset" field</summary>
    public void ClearLossOffset() {
      _hasBits0 &= ~4;
    }

    private static readonly int StopLimitOffsetDefaultValue = 0;

    private int stopLimitOffset_;
    public const int StopLimitOffsetFieldNumber = 6;

    /// <summary>
    /// Field stop_limit_offset is the Offset in TICKS of stop_limit_price
    /// from stop_price (used to calculate StopLimit price from
    /// StopPrice).
    /// Field offsets are added to FillPrice of a filled order to
    /// calculate the NewPrice of leg orders. Any required tick adjustments
    /// (for example, Kospi future offsets must adjust to the next tick)
    /// will be made. Orders are placed on the FIX path (including legs of
    /// Synthetic Orders)
    /// NOTE: offset fields are not version controlled (MaxOccurs=0), so you
    /// must set version in the associated cl_session_type field value of
    /// the message. Offset fields are not used and should not be set unless
    /// OrderEntryMethod set to [any enum value: OM_FIX_PATH_COMPOUND,
    /// OM_RCG_PATH_COMPOUND, OM_FIX_PATH_COMPOUND_WITH_CORRELATED_STRUCTURE,
    /// OM_RCG_PATH_COMPOUND_WITH_CORRELATED_STRUCTURE]
    /// or»  MiscFlag set to [any enum value: MIF_STOP_LIMITOFFSET_NEWPRICE,
    /// MIF_CORRELATIVEPARENT_STOPLIMITOFFSET_NEWPRICE]
    /// </summary>
    public int StopLimitOffset {
      get { if ((_hasBits0 & 8) != 0) { return stopLimitOffset_; } else { return StopLimitOffsetDefaultValue; } }
      set {
        _hasBits0 |= 8;
        stopLimitOffset_ = value;
      }
    }
    /// <summary>Gets whether the "stop_limit_offset" field is set</summary>
    public bool HasStopLimitOffset {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "stop_limit_offset" field</summary>
    public void ClearStopLimitOffset() {
      _hasBits0 &= ~8;
    }

    public override bool Equals(object other) {
      return Equals(other as CompoundOrderStructure);
    }
    public bool Equals(CompoundOrderStructure other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality goes through the getters, so an unset offset compares equal to one explicitly set
      // to 0.
      if (Type != other.Type) return false;
      if (ClCompoundId != other.ClCompoundId) return false;
      // Entries are compared in order, element by element.
      if(!compoundOrderEntries_.Equals(other.compoundOrderEntries_)) return false;
      if (ProfitOffset != other.ProfitOffset) return false;
      if (LossOffset != other.LossOffset) return false;
      if (StopLimitOffset != other.StopLimitOffset) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (HasType) hash ^= Type.GetHashCode();
      if (HasClCompoundId) hash ^= ClCompoundId.GetHashCode();
      // The entry list always contributes to the hash, even when empty.
      hash ^= compoundOrderEntries_.GetHashCode();
      if (HasProfitOffset) hash ^= ProfitOffset.GetHashCode();
      if (HasLossOffset) hash ^= LossOffset.GetHashCode();
      if (HasStopLimitOffset) hash ^= StopLimitOffset.GetHashCode();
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
      if (HasType) {
        // Tag 8 is field 1 as a plain varint.
        output.WriteRawTag(8);
        output.WriteUInt32(Type);
      }
      if (HasClCompoundId) {
        output.WriteRawTag(18);
        output.WriteString(ClCompoundId);
      }
      // An empty list writes nothing.
      compoundOrderEntries_.WriteTo(ref output, _repeated_compoundOrderEntries_codec);
      if (HasProfitOffset) {
        // Tags 32, 40 and 48 are fields 4, 5 and 6 as varints. Offsets use zigzag encoding so
        // small negative values stay short: -1 encodes as 1 and takes one byte after the tag.
        output.WriteRawTag(32);
        output.WriteSInt32(ProfitOffset);
      }
      if (HasLossOffset) {
        output.WriteRawTag(40);
        output.WriteSInt32(LossOffset);
      }
      if (HasStopLimitOffset) {
        output.WriteRawTag(48);
        output.WriteSInt32(StopLimitOffset);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
    /// <summary>
    /// Must add up exactly what InternalWriteTo emits, field for field, or the framed length will
    /// not match the bytes written.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (HasType) {
        // A varint grows with the value: a Type of 300 takes 2 bytes, 3 with its tag.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Type);
      }
      if (HasClCompoundId) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ClCompoundId);
      }
      size += compoundOrderEntries_.CalculateSize(_repeated_compoundOrderEntries_codec);
      if (HasProfitOffset) {
        size += 1 + pb::CodedOutputStream.ComputeSInt32Size(ProfitOffset);
      }
      if (HasLossOffset) {
        size += 1 + pb::CodedOutputStream.ComputeSInt32Size(LossOffset);
      }
      if (HasStopLimitOffset) {
        size += 1 + pb::CodedOutputStream.ComputeSInt32Size(StopLimitOffset);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }
    public void MergeFrom(CompoundOrderStructure other) {
      if (other == null) {
        return;
      }
      if (other.HasType) {
        Type = other.Type;
      }
      if (other.HasClCompoundId) {
        ClCompoundId = other.ClCompoundId;
      }
      // Entries from the other message are appended after the existing ones, not substituted for
      // them.
      compoundOrderEntries_.Add(other.compoundOrderEntries_);
      if (other.HasProfitOffset) {
        ProfitOffset = other.ProfitOffset;
      }
      if (other.HasLossOffset) {
        LossOffset = other.LossOffset;
      }
      if (other.HasStopLimitOffset) {
        StopLimitOffset = other.StopLimitOffset;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 ends a group, which ends this message too.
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
            // Every occurrence of tag 26 appends one more entry, so entries split across the input
            // accumulate in the order they are read.
            compoundOrderEntries_.AddEntriesFrom(ref input, _repeated_compoundOrderEntries_codec);
            break;
          }
          case 32: {
            // Values are read with zigzag decoding to match how they were written. Reading them as
            // plain int32 would turn -1 into a large positive number.
            ProfitOffset = input.ReadSInt32();
            break;
          }
          case 40: {
            LossOffset = input.ReadSInt32();
            break;
          }
          case 48: {
            StopLimitOffset = input.ReadSInt32();
            break;
          }
        }
      }
    }
  }

  #endregion


}

#endregion Designer generated code
