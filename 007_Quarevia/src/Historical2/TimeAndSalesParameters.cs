/*
 * Holds the query settings for a time-and-sales history request: a contract id, a level, a from/to
 * UTC time pair and two inclusion flags, each of which can be set, read or cleared on its own.
 * Every field's presence is kept as one bit in _hasBits0, so a field that was never set reads as
 * its default and is left out of the wire output. InternalWriteTo and CalculateSize walk the same
 * set fields in the same way, so the size computed beforehand matches the bytes written.
 * InternalMergeFrom reads fields back by tag and keeps unrecognised tags in _unknownFields, which
 * are written out again after the known fields. MergeFrom(message) copies only the fields the
 * other instance has set.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TimeAndSalesParameters : pb::IMessage<TimeAndSalesParameters>, pb::IBufferMessage {
  /// <summary>
  /// One shared parser whose factory makes an empty instance, which the parse methods then fill
  /// through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<TimeAndSalesParameters> _parser = new pb::MessageParser<TimeAndSalesParameters>(() => new TimeAndSalesParameters());
  /// <summary>
  /// Fields read from the wire with tags this class does not know; stays null until such a field
  /// arrives, and is compared, hashed, sized and written again so the data is not lost.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits, one per scalar field: 1 ContractId, 2 Level, 4 FromUtcTime, 8 ToUtcTime, 16
  /// IncludeOffMarketTrades, 32 IncludeTradeAttributes.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<TimeAndSalesParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 0 in the file descriptor's message list; the sibling types use 1 and 2, so the order
    // of messages in that descriptor must not change.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TimeAndSalesParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits together with the raw backing values, so a cleared field stays
  /// cleared in the copy even though its old value is carried over.
  /// </summary>
  public TimeAndSalesParameters(TimeAndSalesParameters other) : this() {
    _hasBits0 = other._hasBits0;
    contractId_ = other.contractId_;
    level_ = other.level_;
    fromUtcTime_ = other.fromUtcTime_;
    toUtcTime_ = other.toUtcTime_;
    includeOffMarketTrades_ = other.includeOffMarketTrades_;
    includeTradeAttributes_ = other.includeTradeAttributes_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TimeAndSalesParameters Clone() {
    return new TimeAndSalesParameters(this);
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 1;
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  public uint ContractId {
    // While bit 1 is clear this returns 0 whatever contractId_ holds, so a value left behind by
    // ClearContractId is never seen.
    get { if ((_hasBits0 & 1) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
    set {
      // Setting any value, even 0, marks the field present, so an explicit 0 is still written to
      // the wire.
      _hasBits0 |= 1;
      contractId_ = value;
    }
  }
  /// <summary>Gets whether the "contract_id" field is set</summary>
  public bool HasContractId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "contract_id" field</summary>
  public void ClearContractId() {
    // Only the bit is cleared; contractId_ keeps its old value but is hidden by the getter and
    // skipped by the write and size methods.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "level" field.</summary>
  public const int LevelFieldNumber = 2;
  private readonly static uint LevelDefaultValue = 0;

  private uint level_;
  public uint Level {
    get { if ((_hasBits0 & 2) != 0) { return level_; } else { return LevelDefaultValue; } }
    set {
      _hasBits0 |= 2;
      level_ = value;
    }
  }
  /// <summary>Gets whether the "level" field is set</summary>
  public bool HasLevel {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "level" field</summary>
  public void ClearLevel() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "from_utc_time" field.</summary>
  public const int FromUtcTimeFieldNumber = 3;
  private readonly static long FromUtcTimeDefaultValue = 0L;

  private long fromUtcTime_;
  /// <summary>
  /// Stored as a signed 64-bit value and sent with zigzag encoding (see InternalWriteTo); it reads
  /// 0 while unset.
  /// </summary>
  public long FromUtcTime {
    get { if ((_hasBits0 & 4) != 0) { return fromUtcTime_; } else { return FromUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      fromUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "from_utc_time" field is set</summary>
  public bool HasFromUtcTime {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "from_utc_time" field</summary>
  public void ClearFromUtcTime() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "to_utc_time" field.</summary>
  public const int ToUtcTimeFieldNumber = 4;
  private readonly static long ToUtcTimeDefaultValue = 0L;

  private long toUtcTime_;
  public long ToUtcTime {
    get { if ((_hasBits0 & 8) != 0) { return toUtcTime_; } else { return ToUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 8;
      toUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "to_utc_time" field is set</summary>
  public bool HasToUtcTime {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "to_utc_time" field</summary>
  public void ClearToUtcTime() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "include_off_market_trades" field.</summary>
  public const int IncludeOffMarketTradesFieldNumber = 5;
  private readonly static bool IncludeOffMarketTradesDefaultValue = false;

  private bool includeOffMarketTrades_;
  /// <summary>
  /// Presence is tracked apart from the value, so an explicit false is written and can be told
  /// apart from unset through HasIncludeOffMarketTrades.
  /// </summary>
  public bool IncludeOffMarketTrades {
    get { if ((_hasBits0 & 16) != 0) { return includeOffMarketTrades_; } else { return IncludeOffMarketTradesDefaultValue; } }
    set {
      _hasBits0 |= 16;
      includeOffMarketTrades_ = value;
    }
  }
  /// <summary>Gets whether the "include_off_market_trades" field is set</summary>
  public bool HasIncludeOffMarketTrades {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "include_off_market_trades" field</summary>
  public void ClearIncludeOffMarketTrades() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "include_trade_attributes" field.</summary>
  public const int IncludeTradeAttributesFieldNumber = 6;
  private readonly static bool IncludeTradeAttributesDefaultValue = false;

  private bool includeTradeAttributes_;
  public bool IncludeTradeAttributes {
    get { if ((_hasBits0 & 32) != 0) { return includeTradeAttributes_; } else { return IncludeTradeAttributesDefaultValue; } }
    set {
      _hasBits0 |= 32;
      includeTradeAttributes_ = value;
    }
  }
  /// <summary>Gets whether the "include_trade_attributes" field is set</summary>
  public bool HasIncludeTradeAttributes {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "include_trade_attributes" field</summary>
  public void ClearIncludeTradeAttributes() {
    _hasBits0 &= ~32;
  }

  public override bool Equals(object other) {
    return Equals(other as TimeAndSalesParameters);
  }

  /// <summary>
  /// Compares through the getters, so an unset field and one set to its default value compare
  /// equal; unknown fields must also match.
  /// </summary>
  public bool Equals(TimeAndSalesParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ContractId != other.ContractId) return false;
    if (Level != other.Level) return false;
    if (FromUtcTime != other.FromUtcTime) return false;
    if (ToUtcTime != other.ToUtcTime) return false;
    if (IncludeOffMarketTrades != other.IncludeOffMarketTrades) return false;
    if (IncludeTradeAttributes != other.IncludeTradeAttributes) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Only set fields add to the hash; because each default here hashes to 0, an unset field and one
  /// explicitly set to its default give the same hash, which keeps it in step with Equals.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (HasContractId) hash ^= ContractId.GetHashCode();
    if (HasLevel) hash ^= Level.GetHashCode();
    if (HasFromUtcTime) hash ^= FromUtcTime.GetHashCode();
    if (HasToUtcTime) hash ^= ToUtcTime.GetHashCode();
    if (HasIncludeOffMarketTrades) hash ^= IncludeOffMarketTrades.GetHashCode();
    if (HasIncludeTradeAttributes) hash ^= IncludeTradeAttributes.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// Renders the message as JSON for debugging; the debugger display attribute on the class uses
  /// this text.
  /// </summary>
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Hands the buffer-based write to the stream, which calls InternalWriteTo below.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each tag is the field number shifted left three bits ORed with the wire type: field 1 varint
    // gives 1<<3|0 = 8, and fields 2 to 6 give 16, 24, 32, 40 and 48 in the same way.
    if (HasContractId) {
      output.WriteRawTag(8);
      output.WriteUInt32(ContractId);
    }
    if (HasLevel) {
      output.WriteRawTag(16);
      output.WriteUInt32(Level);
    }
    if (HasFromUtcTime) {
      output.WriteRawTag(24);
      // Zigzag encoding keeps small negative numbers short: -1 maps to 1 and fits in one byte,
      // where plain Int64 encoding would take ten; the reader must use ReadSInt64 to match.
      output.WriteSInt64(FromUtcTime);
    }
    if (HasToUtcTime) {
      output.WriteRawTag(32);
      output.WriteSInt64(ToUtcTime);
    }
    if (HasIncludeOffMarketTrades) {
      output.WriteRawTag(40);
      output.WriteBool(IncludeOffMarketTrades);
    }
    if (HasIncludeTradeAttributes) {
      output.WriteRawTag(48);
      output.WriteBool(IncludeTradeAttributes);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must mirror InternalWriteTo field for field; each tag costs 1 byte because every field number
  /// here is below 16.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasContractId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    if (HasLevel) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Level);
    }
    if (HasFromUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(FromUtcTime);
    }
    if (HasToUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ToUtcTime);
    }
    if (HasIncludeOffMarketTrades) {
      // A bool is always one varint byte, so tag plus value is 2 bytes.
      size += 1 + 1;
    }
    if (HasIncludeTradeAttributes) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Only fields set in other are copied, through the setters, so they become set here as well;
  /// fields unset in other leave this instance's values alone.
  /// </summary>
  public void MergeFrom(TimeAndSalesParameters other) {
    if (other == null) {
      return;
    }
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    if (other.HasLevel) {
      Level = other.Level;
    }
    if (other.HasFromUtcTime) {
      FromUtcTime = other.FromUtcTime;
    }
    if (other.HasToUtcTime) {
      ToUtcTime = other.ToUtcTime;
    }
    if (other.HasIncludeOffMarketTrades) {
      IncludeOffMarketTrades = other.IncludeOffMarketTrades;
    }
    if (other.HasIncludeTradeAttributes) {
      IncludeTradeAttributes = other.IncludeTradeAttributes;
    }
    // Appends other's unknown fields to this instance's set, creating the set when needed.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of the input or the current length limit; if a
  /// field appears twice, the later value wins because each setter simply overwrites.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks the end of a group; returning here gives control back to the enclosing
    // reader.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not listed below, including a known field number sent with an unexpected wire
          // type, is stored in the unknown set rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          ContractId = input.ReadUInt32();
          break;
        }
        case 16: {
          Level = input.ReadUInt32();
          break;
        }
        case 24: {
          // Decodes zigzag to match WriteSInt64; reading this field with ReadInt64 would give
          // wrong values.
          FromUtcTime = input.ReadSInt64();
          break;
        }
        case 32: {
          ToUtcTime = input.ReadSInt64();
          break;
        }
        case 40: {
          IncludeOffMarketTrades = input.ReadBool();
          break;
        }
        case 48: {
          IncludeTradeAttributes = input.ReadBool();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the TimeAndSalesParameters message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Named values for the Level field, which is typed as uint, so callers cast between the two;
    /// the values are 1 and 3, and a Level that was never set reads 0, which has no name here.
    /// </summary>
    public enum Level {
      [pbr::OriginalName("LEVEL_TRADES")] Trades = 1,
      [pbr::OriginalName("LEVEL_TRADES_BBA_VOLUMES")] TradesBbaVolumes = 3,
    }

  }
  #endregion

}

}

#endregion Designer generated code
