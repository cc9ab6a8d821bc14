/*
 * Holds a protobuf message with five optional scalar fields: an unsigned exchange_state code and
 * four flags for placing, cancelling and modifying orders and for matching. The bit mask _hasBits0
 * tracks whether each field is present, so a reader can tell an unset field from one set to its
 * default. Only present fields are hashed, merged and written. Writing goes from WriteTo through
 * the library's raw writer into InternalWriteTo, and reading goes from MergeFrom(CodedInputStream)
 * or Parser into InternalMergeFrom, which routes each wire tag to a property setter. Fields the
 * schema does not know are kept in _unknownFields and written back after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TradingState : pb::IMessage<TradingState>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds an empty TradingState for each parse; the library then
  /// fills that instance through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<TradingState> _parser = new pb::MessageParser<TradingState>(() => new TradingState());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 is exchange_state, 2 allow_place_order, 4 allow_cancel_order, 8
  /// allow_modify_order and 16 matching_enabled. A setter turns its bit on and a Clear method turns
  /// it off.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<TradingState> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Looks the schema up by position in the MarketData2 reflection descriptor's message list, so
    // the index has to match this message's place there.
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[16]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TradingState() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence mask along with the values, so the copy reports the same Has flags. The
  /// unknown-field set is cloned rather than shared.
  /// </summary>
  public TradingState(TradingState other) : this() {
    _hasBits0 = other._hasBits0;
    exchangeState_ = other.exchangeState_;
    allowPlaceOrder_ = other.allowPlaceOrder_;
    allowCancelOrder_ = other.allowCancelOrder_;
    allowModifyOrder_ = other.allowModifyOrder_;
    matchingEnabled_ = other.matchingEnabled_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TradingState Clone() {
    return new TradingState(this);
  }

  /// <summary>Field number for the "exchange_state" field.</summary>
  public const int ExchangeStateFieldNumber = 1;
  private readonly static uint ExchangeStateDefaultValue = 0;

  private uint exchangeState_;
  public uint ExchangeState {
    // Returns the stored value only while bit 1 is set. After ClearExchangeState the old number
    // stays in exchangeState_, but the getter yields 0.
    get { if ((_hasBits0 & 1) != 0) { return exchangeState_; } else { return ExchangeStateDefaultValue; } }
    set {
      _hasBits0 |= 1;
      exchangeState_ = value;
    }
  }
  /// <summary>Gets whether the "exchange_state" field is set</summary>
  public bool HasExchangeState {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "exchange_state" field</summary>
  public void ClearExchangeState() {
    // Only the bit is dropped, which leaves the field out of writing, hashing and merging from
    // then on.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "allow_place_order" field.</summary>
  public const int AllowPlaceOrderFieldNumber = 2;
  private readonly static bool AllowPlaceOrderDefaultValue = false;

  private bool allowPlaceOrder_;
  public bool AllowPlaceOrder {
    // Same pattern as ExchangeState with bit 2; an unset flag reads as false.
    get { if ((_hasBits0 & 2) != 0) { return allowPlaceOrder_; } else { return AllowPlaceOrderDefaultValue; } }
    set {
      _hasBits0 |= 2;
      allowPlaceOrder_ = value;
    }
  }
  /// <summary>Gets whether the "allow_place_order" field is set</summary>
  public bool HasAllowPlaceOrder {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "allow_place_order" field</summary>
  public void ClearAllowPlaceOrder() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "allow_cancel_order" field.</summary>
  public const int AllowCancelOrderFieldNumber = 3;
  private readonly static bool AllowCancelOrderDefaultValue = false;

  private bool allowCancelOrder_;
  public bool AllowCancelOrder {
    // Bit 4 guards this flag; an unset flag reads as false.
    get { if ((_hasBits0 & 4) != 0) { return allowCancelOrder_; } else { return AllowCancelOrderDefaultValue; } }
    set {
      _hasBits0 |= 4;
      allowCancelOrder_ = value;
    }
  }
  /// <summary>Gets whether the "allow_cancel_order" field is set</summary>
  public bool HasAllowCancelOrder {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "allow_cancel_order" field</summary>
  public void ClearAllowCancelOrder() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "allow_modify_order" field.</summary>
  public const int AllowModifyOrderFieldNumber = 4;
  private readonly static bool AllowModifyOrderDefaultValue = false;

  private bool allowModifyOrder_;
  public bool AllowModifyOrder {
    // Bit 8 guards this flag; an unset flag reads as false.
    get { if ((_hasBits0 & 8) != 0) { return allowModifyOrder_; } else { return AllowModifyOrderDefaultValue; } }
    set {
      _hasBits0 |= 8;
      allowModifyOrder_ = value;
    }
  }
  /// <summary>Gets whether the "allow_modify_order" field is set</summary>
  public bool HasAllowModifyOrder {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "allow_modify_order" field</summary>
  public void ClearAllowModifyOrder() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "matching_enabled" field.</summary>
  public const int MatchingEnabledFieldNumber = 5;
  private readonly static bool MatchingEnabledDefaultValue = false;

  private bool matchingEnabled_;
  public bool MatchingEnabled {
    // Bit 16 guards this flag; an unset flag reads as false.
    get { if ((_hasBits0 & 16) != 0) { return matchingEnabled_; } else { return MatchingEnabledDefaultValue; } }
    set {
      _hasBits0 |= 16;
      matchingEnabled_ = value;
    }
  }
  /// <summary>Gets whether the "matching_enabled" field is set</summary>
  public bool HasMatchingEnabled {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "matching_enabled" field</summary>
  public void ClearMatchingEnabled() {
    _hasBits0 &= ~16;
  }

  public override bool Equals(object other) {
    return Equals(other as TradingState);
  }

  public bool Equals(TradingState other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so presence is ignored: an unset AllowPlaceOrder equals one
    // explicitly set to false.
    if (ExchangeState != other.ExchangeState) return false;
    if (AllowPlaceOrder != other.AllowPlaceOrder) return false;
    if (AllowCancelOrder != other.AllowCancelOrder) return false;
    if (AllowModifyOrder != other.AllowModifyOrder) return false;
    if (MatchingEnabled != other.MatchingEnabled) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields feed the hash. Both false and uint 0 hash to 0, so XOR with a present
    // default leaves the hash unchanged, which keeps it in line with Equals.
    if (HasExchangeState) hash ^= ExchangeState.GetHashCode();
    if (HasAllowPlaceOrder) hash ^= AllowPlaceOrder.GetHashCode();
    if (HasAllowCancelOrder) hash ^= AllowCancelOrder.GetHashCode();
    if (HasAllowModifyOrder) hash ^= AllowModifyOrder.GetHashCode();
    if (HasMatchingEnabled) hash ^= MatchingEnabled.GetHashCode();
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
  /// Writes each present field as a tag byte followed by its value, in field-number order. A tag is
  /// the field number shifted left three bits plus wire type 0 (varint), so field 1 gives 8 and
  /// field 5 gives 40.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasExchangeState) {
      output.WriteRawTag(8);
      output.WriteUInt32(ExchangeState);
    }
    if (HasAllowPlaceOrder) {
      output.WriteRawTag(16);
      output.WriteBool(AllowPlaceOrder);
    }
    if (HasAllowCancelOrder) {
      output.WriteRawTag(24);
      output.WriteBool(AllowCancelOrder);
    }
    if (HasAllowModifyOrder) {
      output.WriteRawTag(32);
      output.WriteBool(AllowModifyOrder);
    }
    if (HasMatchingEnabled) {
      output.WriteRawTag(40);
      output.WriteBool(MatchingEnabled);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasExchangeState) {
      // One tag byte plus the varint length of the value. Values 0 to 127 take one byte, so an
      // ExchangeState of 300 costs 1 + 2 = 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ExchangeState);
    }
    if (HasAllowPlaceOrder) {
      // A bool is a one-byte varint, so each present flag costs exactly two bytes including its
      // tag. These sizes have to agree with what InternalWriteTo emits, because the writer relies
      // on them for length prefixes.
      size += 1 + 1;
    }
    if (HasAllowCancelOrder) {
      size += 1 + 1;
    }
    if (HasAllowModifyOrder) {
      size += 1 + 1;
    }
    if (HasMatchingEnabled) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies only fields that are present in other, so an unset field there never overwrites a value
  /// here. A null other is a no-op, and unknown fields from both sides are combined.
  /// </summary>
  public void MergeFrom(TradingState other) {
    if (other == null) {
      return;
    }
    if (other.HasExchangeState) {
      ExchangeState = other.ExchangeState;
    }
    if (other.HasAllowPlaceOrder) {
      AllowPlaceOrder = other.AllowPlaceOrder;
    }
    if (other.HasAllowCancelOrder) {
      AllowCancelOrder = other.AllowCancelOrder;
    }
    if (other.HasAllowModifyOrder) {
      AllowModifyOrder = other.AllowModifyOrder;
    }
    if (other.HasMatchingEnabled) {
      MatchingEnabled = other.MatchingEnabled;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. A field repeated in the
    // stream simply overwrites the earlier value.
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits of a tag hold the wire type, and type 4 marks the end of an enclosing
    // group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not listed below is stored in _unknownFields so it survives re-serialization.
          // This includes a known field number with an unexpected wire type, because cases match
          // the whole tag.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          ExchangeState = input.ReadUInt32();
          break;
        }
        case 16: {
          AllowPlaceOrder = input.ReadBool();
          break;
        }
        case 24: {
          AllowCancelOrder = input.ReadBool();
          break;
        }
        case 32: {
          AllowModifyOrder = input.ReadBool();
          break;
        }
        case 40: {
          MatchingEnabled = input.ReadBool();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the TradingState message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Named codes 1 through 5, each keeping its schema name in OriginalName. The exchange_state
    /// property itself is a plain uint, and the code shown does no conversion to this enum.
    /// </summary>
    public enum ExchangeState {
      [pbr::OriginalName("EXCHANGE_STATE_PRE_OPEN")] PreOpen = 1,
      [pbr::OriginalName("EXCHANGE_STATE_OPEN")] Open = 2,
      [pbr::OriginalName("EXCHANGE_STATE_CLOSED")] Closed = 3,
      [pbr::OriginalName("EXCHANGE_STATE_HALTED")] Halted = 4,
      [pbr::OriginalName("EXCHANGE_STATE_SUSPENDED")] Suspended = 5,
    }

  }
  #endregion

}

}

#endregion Designer generated code
