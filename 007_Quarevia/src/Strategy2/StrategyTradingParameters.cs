/*
 * Defines a protobuf message made of five repeated fields, each a list of embedded messages of a
 * different type. Each list has a static codec that pairs its wire tag with the element type's
 * parser. InternalWriteTo, CalculateSize and InternalMergeFrom all pass that same codec to the
 * list, so the tag used when writing and the parser used when reading stay paired. Repeated fields
 * have no presence flags. Each list is created once, is never null, and is emitted only when it
 * has elements.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class StrategyTradingParameters : pb::IMessage<StrategyTradingParameters>, pb::IBufferMessage {
  /// <summary>
  /// A shared parser that builds an empty message, with five empty lists, and merges input into it.
  /// </summary>
  private static readonly pb::MessageParser<StrategyTradingParameters> _parser = new pb::MessageParser<StrategyTradingParameters>(() => new StrategyTradingParameters());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<StrategyTradingParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 7 is this message's position in the schema file's message list, and reflection relies
    // on it matching.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[7]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public StrategyTradingParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  public StrategyTradingParameters(StrategyTradingParameters other) : this() {
    // RepeatedField.Clone clones each element as well as the list, so editing an element of the
    // copy leaves the original unaffected.
    marketOrderParameters_ = other.marketOrderParameters_.Clone();
    limitOrderParameters_ = other.limitOrderParameters_.Clone();
    stopOrderParameters_ = other.stopOrderParameters_.Clone();
    aggregationParameters_ = other.aggregationParameters_.Clone();
    legParameters_ = other.legParameters_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public StrategyTradingParameters Clone() {
    return new StrategyTradingParameters(this);
  }

  /// <summary>Field number for the "market_order_parameters" field.</summary>
  public const int MarketOrderParametersFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 as length-delimited. Each element is written as that tag, a length and the
  /// element's bytes, and read back with StrategyMarketOrderParameters.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Strategy2.StrategyMarketOrderParameters> _repeated_marketOrderParameters_codec
      = pb::FieldCodec.ForMessage(10, global::Strategy2.StrategyMarketOrderParameters.Parser);
  /// <summary>
  /// Readonly and initialised here, so the property never returns null and callers change the
  /// contents rather than replacing the list.
  /// </summary>
  private readonly pbc::RepeatedField<global::Strategy2.StrategyMarketOrderParameters> marketOrderParameters_ = new pbc::RepeatedField<global::Strategy2.StrategyMarketOrderParameters>();
  public pbc::RepeatedField<global::Strategy2.StrategyMarketOrderParameters> MarketOrderParameters {
    get { return marketOrderParameters_; }
  }

  /// <summary>Field number for the "limit_order_parameters" field.</summary>
  public const int LimitOrderParametersFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2 as length-delimited, and it pairs with the element type's parser for
  /// reading.
  /// </summary>
  private static readonly pb::FieldCodec<global::Strategy2.StrategyLimitOrderParameters> _repeated_limitOrderParameters_codec
      = pb::FieldCodec.ForMessage(18, global::Strategy2.StrategyLimitOrderParameters.Parser);
  private readonly pbc::RepeatedField<global::Strategy2.StrategyLimitOrderParameters> limitOrderParameters_ = new pbc::RepeatedField<global::Strategy2.StrategyLimitOrderParameters>();
  public pbc::RepeatedField<global::Strategy2.StrategyLimitOrderParameters> LimitOrderParameters {
    get { return limitOrderParameters_; }
  }

  /// <summary>Field number for the "stop_order_parameters" field.</summary>
  public const int StopOrderParametersFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 as length-delimited. Each StrategyStopOrderParameters element is framed by
  /// it.
  /// </summary>
  private static readonly pb::FieldCodec<global::Strategy2.StrategyStopOrderParameters> _repeated_stopOrderParameters_codec
      = pb::FieldCodec.ForMessage(26, global::Strategy2.StrategyStopOrderParameters.Parser);
  private readonly pbc::RepeatedField<global::Strategy2.StrategyStopOrderParameters> stopOrderParameters_ = new pbc::RepeatedField<global::Strategy2.StrategyStopOrderParameters>();
  public pbc::RepeatedField<global::Strategy2.StrategyStopOrderParameters> StopOrderParameters {
    get { return stopOrderParameters_; }
  }

  /// <summary>Field number for the "aggregation_parameters" field.</summary>
  public const int AggregationParametersFieldNumber = 4;
  /// <summary>
  /// Tag 34 is field 4 as length-delimited.
  /// </summary>
  private static readonly pb::FieldCodec<global::Strategy2.StrategyAggregationParameters> _repeated_aggregationParameters_codec
      = pb::FieldCodec.ForMessage(34, global::Strategy2.StrategyAggregationParameters.Parser);
  private readonly pbc::RepeatedField<global::Strategy2.StrategyAggregationParameters> aggregationParameters_ = new pbc::RepeatedField<global::Strategy2.StrategyAggregationParameters>();
  public pbc::RepeatedField<global::Strategy2.StrategyAggregationParameters> AggregationParameters {
    get { return aggregationParameters_; }
  }

  /// <summary>Field number for the "leg_parameters" field.</summary>
  public const int LegParametersFieldNumber = 5;
  /// <summary>
  /// Tag 42 is field 5 as length-delimited. Each StrategyOrderLegParameters entry is written and
  /// read with it.
  /// </summary>
  private static readonly pb::FieldCodec<global::Strategy2.StrategyOrderLegParameters> _repeated_legParameters_codec
      = pb::FieldCodec.ForMessage(42, global::Strategy2.StrategyOrderLegParameters.Parser);
  private readonly pbc::RepeatedField<global::Strategy2.StrategyOrderLegParameters> legParameters_ = new pbc::RepeatedField<global::Strategy2.StrategyOrderLegParameters>();
  public pbc::RepeatedField<global::Strategy2.StrategyOrderLegParameters> LegParameters {
    get { return legParameters_; }
  }

  public override bool Equals(object other) {
    return Equals(other as StrategyTradingParameters);
  }

  public bool Equals(StrategyTradingParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Lists are equal only when they have the same count and their elements are equal position by
    // position. The same entries in a different order make the messages unequal.
    if(!marketOrderParameters_.Equals(other.marketOrderParameters_)) return false;
    if(!limitOrderParameters_.Equals(other.limitOrderParameters_)) return false;
    if(!stopOrderParameters_.Equals(other.stopOrderParameters_)) return false;
    if(!aggregationParameters_.Equals(other.aggregationParameters_)) return false;
    if(!legParameters_.Equals(other.legParameters_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Every list contributes its hash unconditionally, because the lists always exist. An empty
    // list still adds its own hash.
    hash ^= marketOrderParameters_.GetHashCode();
    hash ^= limitOrderParameters_.GetHashCode();
    hash ^= stopOrderParameters_.GetHashCode();
    hash ^= aggregationParameters_.GetHashCode();
    hash ^= legParameters_.GetHashCode();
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
    // Each list writes one tagged, length-prefixed record per element, in list order, and an empty
    // list writes nothing. Lists are written in field-number order 1 to 5.
    marketOrderParameters_.WriteTo(ref output, _repeated_marketOrderParameters_codec);
    limitOrderParameters_.WriteTo(ref output, _repeated_limitOrderParameters_codec);
    stopOrderParameters_.WriteTo(ref output, _repeated_stopOrderParameters_codec);
    aggregationParameters_.WriteTo(ref output, _repeated_aggregationParameters_codec);
    legParameters_.WriteTo(ref output, _repeated_legParameters_codec);
    // Unknown fields follow the known ones, so unrecognised data survives a round trip.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Each list's size is the sum, over its elements, of one tag byte, the length prefix and the
    // element's own CalculateSize. This must match exactly what WriteTo emits.
    size += marketOrderParameters_.CalculateSize(_repeated_marketOrderParameters_codec);
    size += limitOrderParameters_.CalculateSize(_repeated_limitOrderParameters_codec);
    size += stopOrderParameters_.CalculateSize(_repeated_stopOrderParameters_codec);
    size += aggregationParameters_.CalculateSize(_repeated_aggregationParameters_codec);
    size += legParameters_.CalculateSize(_repeated_legParameters_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(StrategyTradingParameters other) {
    if (other == null) {
      return;
    }
    // Merging appends rather than replaces. Lists of 2 and 3 entries give 5, with this message's
    // entries first.
    marketOrderParameters_.Add(other.marketOrderParameters_);
    limitOrderParameters_.Add(other.limitOrderParameters_);
    stopOrderParameters_.Add(other.stopOrderParameters_);
    aggregationParameters_.Add(other.aggregationParameters_);
    legParameters_.Add(other.legParameters_);
    // Unknown fields from both messages are combined.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 once the message's bytes are used up, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // An end-group tag, wire type 4, stops parsing when this message is embedded as a group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any other tag is retained in _unknownFields rather than discarded.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each tag 10 adds one element parsed from the length-delimited bytes that follow.
          // Repeated occurrences accumulate in the order they appear instead of overwriting.
          marketOrderParameters_.AddEntriesFrom(ref input, _repeated_marketOrderParameters_codec);
          break;
        }
        case 18: {
          limitOrderParameters_.AddEntriesFrom(ref input, _repeated_limitOrderParameters_codec);
          break;
        }
        case 26: {
          stopOrderParameters_.AddEntriesFrom(ref input, _repeated_stopOrderParameters_codec);
          break;
        }
        case 34: {
          aggregationParameters_.AddEntriesFrom(ref input, _repeated_aggregationParameters_codec);
          break;
        }
        case 42: {
          // Leg entries are appended one per tag 42, so parsing the same input twice into one
          // instance doubles the list.
          legParameters_.AddEntriesFrom(ref input, _repeated_legParameters_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
