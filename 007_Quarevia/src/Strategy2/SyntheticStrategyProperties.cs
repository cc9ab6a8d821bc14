/*
 * Holds one protobuf message of the Strategy2 schema: a nested trading-parameters message, two
 * string order ids, a signed node number and a released flag, each of which can be present or
 * absent. The strings and the nested message mark presence with a non-null reference, while the
 * int and the bool mark it with bits of _hasBits0, so their getters fall back to defaults when a
 * field is absent. Parsing through Parser or MergeFrom(CodedInputStream) drives InternalMergeFrom,
 * which dispatches on wire tags. WriteTo drives InternalWriteTo, which emits only present fields
 * in field-number order. CalculateSize has to count the same fields InternalWriteTo writes, or
 * length prefixes computed from it would not match the bytes.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SyntheticStrategyProperties : pb::IMessage<SyntheticStrategyProperties>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds an empty instance for each message it reads; parsing then
  /// fills that instance through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<SyntheticStrategyProperties> _parser = new pb::MessageParser<SyntheticStrategyProperties>(() => new SyntheticStrategyProperties());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the two scalar fields: bit 1 marks Released (field 5) and bit 2 marks
  /// OriginNodeNumber (field 6), so the bit values do not follow the field numbers.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<SyntheticStrategyProperties> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Zero-based index 6 picks the seventh message type in the Strategy2 file descriptor, so this
    // index has to stay in step with the message's position in that schema.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[6]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SyntheticStrategyProperties() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits along with the values so the clone reports the same Has* results; the
  /// nested message is cloned rather than shared, while the immutable strings can be shared as they
  /// are.
  /// </summary>
  public SyntheticStrategyProperties(SyntheticStrategyProperties other) : this() {
    _hasBits0 = other._hasBits0;
    strategyTradingParameters_ = other.strategyTradingParameters_ != null ? other.strategyTradingParameters_.Clone() : null;
    originOrderId_ = other.originOrderId_;
    rootOrderId_ = other.rootOrderId_;
    originNodeNumber_ = other.originNodeNumber_;
    released_ = other.released_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public SyntheticStrategyProperties Clone() {
    return new SyntheticStrategyProperties(this);
  }

  /// <summary>Field number for the "strategy_trading_parameters" field.</summary>
  public const int StrategyTradingParametersFieldNumber = 1;
  /// <summary>
  /// Presence of field 1 is just a non-null reference; the setter accepts null, which makes the
  /// field absent again.
  /// </summary>
  private global::Strategy2.StrategyTradingParameters strategyTradingParameters_;
  public global::Strategy2.StrategyTradingParameters StrategyTradingParameters {
    get { return strategyTradingParameters_; }
    set {
      strategyTradingParameters_ = value;
    }
  }

  /// <summary>Field number for the "origin_order_id" field.</summary>
  public const int OriginOrderIdFieldNumber = 2;
  private readonly static string OriginOrderIdDefaultValue = "";

  private string originOrderId_;
  public string OriginOrderId {
    // Returns the default when the field was never set or was cleared, so only HasOriginOrderId
    // tells an absent id from one explicitly set to the default.
    get { return originOrderId_ ?? OriginOrderIdDefaultValue; }
    set {
      // Null is rejected with an exception; ClearOriginOrderId is the way to make the field
      // absent.
      originOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "origin_order_id" field is set</summary>
  public bool HasOriginOrderId {
    get { return originOrderId_ != null; }
  }
  /// <summary>Clears the value of the "origin_order_id" field</summary>
  public void ClearOriginOrderId() {
    originOrderId_ = null;
  }

  /// <summary>Field number for the "root_order_id" field.</summary>
  public const int RootOrderIdFieldNumber = 3;
  private readonly static string RootOrderIdDefaultValue = "";

  private string rootOrderId_;
  public string RootOrderId {
    get { return rootOrderId_ ?? RootOrderIdDefaultValue; }
    set {
      rootOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "root_order_id" field is set</summary>
  public bool HasRootOrderId {
    get { return rootOrderId_ != null; }
  }
  /// <summary>Clears the value of the "root_order_id" field</summary>
  public void ClearRootOrderId() {
    rootOrderId_ = null;
  }

  /// <summary>Field number for the "origin_node_number" field.</summary>
  public const int OriginNodeNumberFieldNumber = 6;
  private readonly static int OriginNodeNumberDefaultValue = 0;

  private int originNodeNumber_;
  public int OriginNodeNumber {
    // Reads the stored value only while bit 2 is set, so after ClearOriginNodeNumber any old value
    // left in originNodeNumber_ is ignored and 0 is returned.
    get { if ((_hasBits0 & 2) != 0) { return originNodeNumber_; } else { return OriginNodeNumberDefaultValue; } }
    set {
      _hasBits0 |= 2;
      originNodeNumber_ = value;
    }
  }
  /// <summary>Gets whether the "origin_node_number" field is set</summary>
  public bool HasOriginNodeNumber {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "origin_node_number" field</summary>
  public void ClearOriginNodeNumber() {
    // Drops only the presence bit; the old value stays in the field but is hidden by the getter
    // and skipped by writing, sizing and hashing.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "released" field.</summary>
  public const int ReleasedFieldNumber = 5;
  private readonly static bool ReleasedDefaultValue = false;

  private bool released_;
  public bool Released {
    get { if ((_hasBits0 & 1) != 0) { return released_; } else { return ReleasedDefaultValue; } }
    set {
      _hasBits0 |= 1;
      released_ = value;
    }
  }
  /// <summary>Gets whether the "released" field is set</summary>
  public bool HasReleased {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "released" field</summary>
  public void ClearReleased() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as SyntheticStrategyProperties);
  }

  public bool Equals(SyntheticStrategyProperties other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so a field that is absent and one set to its default compare
    // equal; the nested message uses its own Equals, with two nulls counting as equal.
    if (!object.Equals(StrategyTradingParameters, other.StrategyTradingParameters)) return false;
    if (OriginOrderId != other.OriginOrderId) return false;
    if (RootOrderId != other.RootOrderId) return false;
    if (OriginNodeNumber != other.OriginNodeNumber) return false;
    if (Released != other.Released) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each present field and of any unknown fields, so absent
    // fields add nothing.
    int hash = 1;
    if (strategyTradingParameters_ != null) hash ^= StrategyTradingParameters.GetHashCode();
    if (HasOriginOrderId) hash ^= OriginOrderId.GetHashCode();
    if (HasRootOrderId) hash ^= RootOrderId.GetHashCode();
    if (HasOriginNodeNumber) hash ^= OriginNodeNumber.GetHashCode();
    if (HasReleased) hash ^= Released.GetHashCode();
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
  /// Writes fields in ascending field number, so Released (field 5, tag 40) goes out before
  /// OriginNodeNumber (field 6, tag 48) even though they are declared in the other order. Each tag
  /// is the field number shifted left three bits plus the wire type, e.g. 1&lt;&lt;3|2 = 10 for the
  /// length-delimited nested message.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (strategyTradingParameters_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(StrategyTradingParameters);
    }
    if (HasOriginOrderId) {
      output.WriteRawTag(18);
      output.WriteString(OriginOrderId);
    }
    if (HasRootOrderId) {
      output.WriteRawTag(26);
      output.WriteString(RootOrderId);
    }
    if (HasReleased) {
      output.WriteRawTag(40);
      output.WriteBool(Released);
    }
    if (HasOriginNodeNumber) {
      output.WriteRawTag(48);
      // SInt32 uses zigzag encoding, so small negative numbers stay short: -1 maps to 1 and takes
      // one byte, where a plain int32 -1 would take ten.
      output.WriteSInt32(OriginNodeNumber);
    }
    if (_unknownFields != null) {
      // Fields read earlier but not recognised are written back after the known ones, so they
      // survive a read-write round trip.
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Has to count exactly the bytes InternalWriteTo produces; each present field costs one tag
  /// byte, since every field number here is below 16, plus its encoded body.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (strategyTradingParameters_ != null) {
      // ComputeMessageSize includes the nested message's length prefix as well as its body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(StrategyTradingParameters);
    }
    if (HasOriginOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OriginOrderId);
    }
    if (HasRootOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RootOrderId);
    }
    if (HasOriginNodeNumber) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(OriginNodeNumber);
    }
    if (HasReleased) {
      // One tag byte plus one varint byte, because a bool always encodes as 0 or 1.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Overlays other onto this message: only fields present in other overwrite, fields absent in
  /// other leave this side's values alone, and a null other is ignored.
  /// </summary>
  public void MergeFrom(SyntheticStrategyProperties other) {
    if (other == null) {
      return;
    }
    if (other.strategyTradingParameters_ != null) {
      if (strategyTradingParameters_ == null) {
        StrategyTradingParameters = new global::Strategy2.StrategyTradingParameters();
      }
      // The nested message is merged field by field rather than replaced, and an empty one is
      // created first if this side has none.
      StrategyTradingParameters.MergeFrom(other.StrategyTradingParameters);
    }
    if (other.HasOriginOrderId) {
      OriginOrderId = other.OriginOrderId;
    }
    if (other.HasRootOrderId) {
      RootOrderId = other.RootOrderId;
    }
    if (other.HasOriginNodeNumber) {
      OriginNodeNumber = other.OriginNodeNumber;
    }
    if (other.HasReleased) {
      Released = other.Released;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length-delimited message, which
    // ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group; returning hands control back to the caller that opened the group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not listed, including a known field number arriving with an unexpected wire
          // type, is kept in _unknownFields rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          if (strategyTradingParameters_ == null) {
            StrategyTradingParameters = new global::Strategy2.StrategyTradingParameters();
          }
          // A repeated field-1 entry merges into the nested message already read instead of
          // replacing it.
          input.ReadMessage(StrategyTradingParameters);
          break;
        }
        case 18: {
          // If a string field appears more than once, the last occurrence wins.
          OriginOrderId = input.ReadString();
          break;
        }
        case 26: {
          RootOrderId = input.ReadString();
          break;
        }
        case 40: {
          Released = input.ReadBool();
          break;
        }
        case 48: {
          OriginNodeNumber = input.ReadSInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
