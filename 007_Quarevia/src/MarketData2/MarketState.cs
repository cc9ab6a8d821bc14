/*
 * MarketState is a protobuf message with three parts: an optional nested TradingState, a repeated
 * list of ExchangeSpecificMarketState entries, and an is_snapshot flag whose presence is tracked
 * separately from its value. Reading goes from MergeFrom(CodedInputStream) through ReadRawMessage
 * into InternalMergeFrom, which dispatches on each wire tag. Writing goes from WriteTo through
 * WriteRawMessage into InternalWriteTo, and CalculateSize must count exactly the bytes that method
 * emits. Unrecognized fields are kept in _unknownFields so they survive a parse-and-write round
 * trip, and they also take part in equality and hashing.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class MarketState : pb::IMessage<MarketState>, pb::IBufferMessage {
  /// <summary>
  /// The library fills instances built here through InternalMergeFrom, so a freshly parsed message
  /// starts with is_snapshot unset and TradingState null.
  /// </summary>
  private static readonly pb::MessageParser<MarketState> _parser = new pb::MessageParser<MarketState>(() => new MarketState());
  /// <summary>
  /// Stays null until a tag outside the switch in InternalMergeFrom arrives; those bytes are then
  /// kept and written back after the known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit 0 is used here, and it records whether is_snapshot was assigned.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<MarketState> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is found by its position, 15, in the MessageTypes list of the file descriptor
    // held by MarketData2Reflection.
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[15]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public MarketState() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copying _hasBits0 carries over whether is_snapshot was set, not just its value. The nested
  /// message and the list are cloned, so later edits to the copy do not reach the source.
  /// </summary>
  public MarketState(MarketState other) : this() {
    _hasBits0 = other._hasBits0;
    tradingState_ = other.tradingState_ != null ? other.tradingState_.Clone() : null;
    exchangeSpecifics_ = other.exchangeSpecifics_.Clone();
    isSnapshot_ = other.isSnapshot_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public MarketState Clone() {
    return new MarketState(this);
  }

  /// <summary>Field number for the "trading_state" field.</summary>
  public const int TradingStateFieldNumber = 1;
  /// <summary>
  /// A null reference means the field is absent. InternalWriteTo and CalculateSize then skip it,
  /// and Equals treats two nulls as equal.
  /// </summary>
  private global::MarketData2.TradingState tradingState_;
  public global::MarketData2.TradingState TradingState {
    get { return tradingState_; }
    set {
      tradingState_ = value;
    }
  }

  /// <summary>Field number for the "exchange_specifics" field.</summary>
  public const int ExchangeSpecificsFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2 shifted left by 3, OR wire type 2 (length-delimited). The same codec writes
  /// each element and reads entries back.
  /// </summary>
  private static readonly pb::FieldCodec<global::MarketData2.ExchangeSpecificMarketState> _repeated_exchangeSpecifics_codec
      = pb::FieldCodec.ForMessage(18, global::MarketData2.ExchangeSpecificMarketState.Parser);
  /// <summary>
  /// The list is readonly and never null, so callers add or remove entries in place. An empty list
  /// writes nothing.
  /// </summary>
  private readonly pbc::RepeatedField<global::MarketData2.ExchangeSpecificMarketState> exchangeSpecifics_ = new pbc::RepeatedField<global::MarketData2.ExchangeSpecificMarketState>();
  public pbc::RepeatedField<global::MarketData2.ExchangeSpecificMarketState> ExchangeSpecifics {
    get { return exchangeSpecifics_; }
  }

  /// <summary>Field number for the "is_snapshot" field.</summary>
  public const int IsSnapshotFieldNumber = 3;
  private readonly static bool IsSnapshotDefaultValue = false;

  private bool isSnapshot_;
  public bool IsSnapshot {
    // While bit 0 is clear the getter returns false, so an unset flag and one set to false read
    // alike, yet only the set one is written and reported by HasIsSnapshot.
    get { if ((_hasBits0 & 1) != 0) { return isSnapshot_; } else { return IsSnapshotDefaultValue; } }
    set {
      _hasBits0 |= 1;
      isSnapshot_ = value;
    }
  }
  /// <summary>Gets whether the "is_snapshot" field is set</summary>
  public bool HasIsSnapshot {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "is_snapshot" field</summary>
  public void ClearIsSnapshot() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as MarketState);
  }

  /// <summary>
  /// Compares through the getters, so an unset is_snapshot equals one set to false. The list is
  /// compared element by element in order, and unknown fields must match too.
  /// </summary>
  public bool Equals(MarketState other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(TradingState, other.TradingState)) return false;
    if(!exchangeSpecifics_.Equals(other.exchangeSpecifics_)) return false;
    if (IsSnapshot != other.IsSnapshot) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (tradingState_ != null) hash ^= TradingState.GetHashCode();
    hash ^= exchangeSpecifics_.GetHashCode();
    if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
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
  /// Fields are written in field-number order. Tag 10 is field 1 as length-delimited and tag 24 is
  /// field 3 as a varint.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (tradingState_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(TradingState);
    }
    exchangeSpecifics_.WriteTo(ref output, _repeated_exchangeSpecifics_codec);
    if (HasIsSnapshot) {
      output.WriteRawTag(24);
      output.WriteBool(IsSnapshot);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Each leading 1 is the one-byte tag. A bool varint is always one byte, which gives 1 + 1.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (tradingState_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TradingState);
    }
    size += exchangeSpecifics_.CalculateSize(_repeated_exchangeSpecifics_codec);
    if (HasIsSnapshot) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// A null argument is ignored. TradingState is merged into the existing instance (created if
  /// missing) rather than replaced, list entries are appended, and is_snapshot is overwritten only
  /// when the other message has it set.
  /// </summary>
  public void MergeFrom(MarketState other) {
    if (other == null) {
      return;
    }
    if (other.tradingState_ != null) {
      if (tradingState_ == null) {
        TradingState = new global::MarketData2.TradingState();
      }
      TradingState.MergeFrom(other.TradingState);
    }
    exchangeSpecifics_.Add(other.exchangeSpecifics_);
    if (other.HasIsSnapshot) {
      IsSnapshot = other.IsSnapshot;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of the input. A repeated scalar tag overwrites
  /// the earlier value.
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
        case 10: {
          // If field 1 appears more than once, later occurrences merge into the same TradingState
          // instance.
          if (tradingState_ == null) {
            TradingState = new global::MarketData2.TradingState();
          }
          input.ReadMessage(TradingState);
          break;
        }
        case 18: {
          // Entries are appended, so each occurrence of tag 18 adds one more element.
          exchangeSpecifics_.AddEntriesFrom(ref input, _repeated_exchangeSpecifics_codec);
          break;
        }
        case 24: {
          IsSnapshot = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
