/*
 * Holds the parameters of a time-bar request as a protobuf message and converts it to and from the
 * protobuf wire format. Optional scalar fields record presence in the bit set _hasBits0, so
 * getters return a default while a bit is clear and serialization skips absent fields. The two
 * repeated uint32 lists and the nested ContinuationParameters message have no bits: a list is
 * present when it has elements, the message when its reference is non-null. InternalWriteTo and
 * CalculateSize must agree field by field. InternalMergeFrom rebuilds fields from wire tags, while
 * MergeFrom(TimeBarParameters) and the copy constructor combine or duplicate instances in memory.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TimeBarParameters : pb::IMessage<TimeBarParameters>, pb::IBufferMessage {
  /// <summary>
  /// The shared parser builds each instance through the parameterless constructor, so
  /// OnConstruction runs before any field is read from input.
  /// </summary>
  private static readonly pb::MessageParser<TimeBarParameters> _parser = new pb::MessageParser<TimeBarParameters>(() => new TimeBarParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Each optional scalar owns one bit: contract_id 1, bar_unit 2, unit_number 4, from_utc_time 8,
  /// to_utc_time 16, update_interval 32, deprecated_close_price_preference 64, bar_count 128,
  /// leg_bar_unit 256, leg_unit_number 512, last_bar_spans_to_end_of_all_sessions 1024. The bits do
  /// not follow field-number order, so a new scalar needs a bit no other field uses, such as 2048.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<TimeBarParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 4 must match this message's position in the file descriptor's message list, because
    // reflection and JSON formatting read the schema from it.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[4]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TimeBarParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits together with every backing field, so values hidden behind a cleared
  /// bit are carried over as well. The two lists and the nested message are cloned rather than
  /// shared, so later changes to the copy's lists or nested message leave the source unchanged.
  /// </summary>
  public TimeBarParameters(TimeBarParameters other) : this() {
    _hasBits0 = other._hasBits0;
    contractId_ = other.contractId_;
    barUnit_ = other.barUnit_;
    unitNumber_ = other.unitNumber_;
    legBarUnit_ = other.legBarUnit_;
    legUnitNumber_ = other.legUnitNumber_;
    lastBarSpansToEndOfAllSessions_ = other.lastBarSpansToEndOfAllSessions_;
    fromUtcTime_ = other.fromUtcTime_;
    barCount_ = other.barCount_;
    toUtcTime_ = other.toUtcTime_;
    deprecatedClosePricePreference_ = other.deprecatedClosePricePreference_;
    closeSources_ = other.closeSources_.Clone();
    continuationParameters_ = other.continuationParameters_ != null ? other.continuationParameters_.Clone() : null;
    tickTypes_ = other.tickTypes_.Clone();
    updateInterval_ = other.updateInterval_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TimeBarParameters Clone() {
    return new TimeBarParameters(this);
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 1;
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  public uint ContractId {
    // Reads through the presence bit. After ClearContractId the old number is still stored in
    // contractId_, but the getter returns 0 until the setter sets the bit again.
    get { if ((_hasBits0 & 1) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
    set {
      // Any assignment marks the field present, even 0. An explicit 0 is therefore still written
      // to the wire and reported by HasContractId.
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
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "bar_unit" field.</summary>
  public const int BarUnitFieldNumber = 2;
  private readonly static uint BarUnitDefaultValue = 0;

  private uint barUnit_;
  public uint BarUnit {
    get { if ((_hasBits0 & 2) != 0) { return barUnit_; } else { return BarUnitDefaultValue; } }
    set {
      _hasBits0 |= 2;
      barUnit_ = value;
    }
  }
  /// <summary>Gets whether the "bar_unit" field is set</summary>
  public bool HasBarUnit {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "bar_unit" field</summary>
  public void ClearBarUnit() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "unit_number" field.</summary>
  public const int UnitNumberFieldNumber = 3;
  private readonly static uint UnitNumberDefaultValue = 0;

  private uint unitNumber_;
  public uint UnitNumber {
    get { if ((_hasBits0 & 4) != 0) { return unitNumber_; } else { return UnitNumberDefaultValue; } }
    set {
      _hasBits0 |= 4;
      unitNumber_ = value;
    }
  }
  /// <summary>Gets whether the "unit_number" field is set</summary>
  public bool HasUnitNumber {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "unit_number" field</summary>
  public void ClearUnitNumber() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "leg_bar_unit" field.</summary>
  public const int LegBarUnitFieldNumber = 13;
  private readonly static uint LegBarUnitDefaultValue = 0;

  private uint legBarUnit_;
  public uint LegBarUnit {
    get { if ((_hasBits0 & 256) != 0) { return legBarUnit_; } else { return LegBarUnitDefaultValue; } }
    set {
      _hasBits0 |= 256;
      legBarUnit_ = value;
    }
  }
  /// <summary>Gets whether the "leg_bar_unit" field is set</summary>
  public bool HasLegBarUnit {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "leg_bar_unit" field</summary>
  public void ClearLegBarUnit() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "leg_unit_number" field.</summary>
  public const int LegUnitNumberFieldNumber = 14;
  private readonly static uint LegUnitNumberDefaultValue = 0;

  private uint legUnitNumber_;
  public uint LegUnitNumber {
    get { if ((_hasBits0 & 512) != 0) { return legUnitNumber_; } else { return LegUnitNumberDefaultValue; } }
    set {
      _hasBits0 |= 512;
      legUnitNumber_ = value;
    }
  }
  /// <summary>Gets whether the "leg_unit_number" field is set</summary>
  public bool HasLegUnitNumber {
    get { return (_hasBits0 & 512) != 0; }
  }
  /// <summary>Clears the value of the "leg_unit_number" field</summary>
  public void ClearLegUnitNumber() {
    _hasBits0 &= ~512;
  }

  /// <summary>Field number for the "last_bar_spans_to_end_of_all_sessions" field.</summary>
  public const int LastBarSpansToEndOfAllSessionsFieldNumber = 15;
  private readonly static bool LastBarSpansToEndOfAllSessionsDefaultValue = false;

  private bool lastBarSpansToEndOfAllSessions_;
  public bool LastBarSpansToEndOfAllSessions {
    // An absent flag reads as false. Setting it to false still marks it present, which costs two
    // bytes on the wire (see CalculateSize).
    get { if ((_hasBits0 & 1024) != 0) { return lastBarSpansToEndOfAllSessions_; } else { return LastBarSpansToEndOfAllSessionsDefaultValue; } }
    set {
      _hasBits0 |= 1024;
      lastBarSpansToEndOfAllSessions_ = value;
    }
  }
  /// <summary>Gets whether the "last_bar_spans_to_end_of_all_sessions" field is set</summary>
  public bool HasLastBarSpansToEndOfAllSessions {
    get { return (_hasBits0 & 1024) != 0; }
  }
  /// <summary>Clears the value of the "last_bar_spans_to_end_of_all_sessions" field</summary>
  public void ClearLastBarSpansToEndOfAllSessions() {
    _hasBits0 &= ~1024;
  }

  /// <summary>Field number for the "from_utc_time" field.</summary>
  public const int FromUtcTimeFieldNumber = 4;
  private readonly static long FromUtcTimeDefaultValue = 0L;

  private long fromUtcTime_;
  public long FromUtcTime {
    get { if ((_hasBits0 & 8) != 0) { return fromUtcTime_; } else { return FromUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 8;
      fromUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "from_utc_time" field is set</summary>
  public bool HasFromUtcTime {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "from_utc_time" field</summary>
  public void ClearFromUtcTime() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "bar_count" field.</summary>
  public const int BarCountFieldNumber = 12;
  private readonly static uint BarCountDefaultValue = 0;

  private uint barCount_;
  public uint BarCount {
    get { if ((_hasBits0 & 128) != 0) { return barCount_; } else { return BarCountDefaultValue; } }
    set {
      _hasBits0 |= 128;
      barCount_ = value;
    }
  }
  /// <summary>Gets whether the "bar_count" field is set</summary>
  public bool HasBarCount {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "bar_count" field</summary>
  public void ClearBarCount() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "to_utc_time" field.</summary>
  public const int ToUtcTimeFieldNumber = 5;
  private readonly static long ToUtcTimeDefaultValue = 0L;

  private long toUtcTime_;
  public long ToUtcTime {
    get { if ((_hasBits0 & 16) != 0) { return toUtcTime_; } else { return ToUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 16;
      toUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "to_utc_time" field is set</summary>
  public bool HasToUtcTime {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "to_utc_time" field</summary>
  public void ClearToUtcTime() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "deprecated_close_price_preference" field.</summary>
  public const int DeprecatedClosePricePreferenceFieldNumber = 10;
  private readonly static uint DeprecatedClosePricePreferenceDefaultValue = 0;

  private uint deprecatedClosePricePreference_;
  /// <summary>
  /// This property and its Has and Clear members are marked Obsolete. The field still takes part in
  /// equality, hashing, writing and parsing like the other scalars.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public uint DeprecatedClosePricePreference {
    get { if ((_hasBits0 & 64) != 0) { return deprecatedClosePricePreference_; } else { return DeprecatedClosePricePreferenceDefaultValue; } }
    set {
      _hasBits0 |= 64;
      deprecatedClosePricePreference_ = value;
    }
  }
  /// <summary>Gets whether the "deprecated_close_price_preference" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasDeprecatedClosePricePreference {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "deprecated_close_price_preference" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearDeprecatedClosePricePreference() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "close_sources" field.</summary>
  public const int CloseSourcesFieldNumber = 11;
  /// <summary>
  /// Tag 88 is field 11 with the varint wire type (11*8+0). Each element is therefore written with
  /// its own tag rather than as one packed block; the parser also accepts the packed tag 90.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_closeSources_codec
      = pb::FieldCodec.ForUInt32(88);
  /// <summary>
  /// Readonly and created up front, so CloseSources is never null. An empty list writes nothing and
  /// adds nothing to the size.
  /// </summary>
  private readonly pbc::RepeatedField<uint> closeSources_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> CloseSources {
    get { return closeSources_; }
  }

  /// <summary>Field number for the "continuation_parameters" field.</summary>
  public const int ContinuationParametersFieldNumber = 7;
  /// <summary>
  /// Presence is the reference itself: null means absent and the field is skipped on write.
  /// Assigning null through the setter removes it.
  /// </summary>
  private global::Historical2.ContinuationParameters continuationParameters_;
  public global::Historical2.ContinuationParameters ContinuationParameters {
    get { return continuationParameters_; }
    set {
      continuationParameters_ = value;
    }
  }

  /// <summary>Field number for the "tick_types" field.</summary>
  public const int TickTypesFieldNumber = 8;
  /// <summary>
  /// Tag 64 is field 8 with the varint wire type (8*8+0), written one element per tag; parsing also
  /// accepts the packed form 66.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_tickTypes_codec
      = pb::FieldCodec.ForUInt32(64);
  private readonly pbc::RepeatedField<uint> tickTypes_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> TickTypes {
    get { return tickTypes_; }
  }

  /// <summary>Field number for the "update_interval" field.</summary>
  public const int UpdateIntervalFieldNumber = 9;
  private readonly static uint UpdateIntervalDefaultValue = 0;

  private uint updateInterval_;
  public uint UpdateInterval {
    get { if ((_hasBits0 & 32) != 0) { return updateInterval_; } else { return UpdateIntervalDefaultValue; } }
    set {
      _hasBits0 |= 32;
      updateInterval_ = value;
    }
  }
  /// <summary>Gets whether the "update_interval" field is set</summary>
  public bool HasUpdateInterval {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "update_interval" field</summary>
  public void ClearUpdateInterval() {
    _hasBits0 &= ~32;
  }

  public override bool Equals(object other) {
    return Equals(other as TimeBarParameters);
  }

  /// <summary>
  /// Compares through the getters, so an absent scalar equals one explicitly set to its default.
  /// Lists compare element by element in order, the nested message by value, and unknown fields
  /// last.
  /// </summary>
  public bool Equals(TimeBarParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ContractId != other.ContractId) return false;
    if (BarUnit != other.BarUnit) return false;
    if (UnitNumber != other.UnitNumber) return false;
    if (LegBarUnit != other.LegBarUnit) return false;
    if (LegUnitNumber != other.LegUnitNumber) return false;
    if (LastBarSpansToEndOfAllSessions != other.LastBarSpansToEndOfAllSessions) return false;
    if (FromUtcTime != other.FromUtcTime) return false;
    if (BarCount != other.BarCount) return false;
    if (ToUtcTime != other.ToUtcTime) return false;
    if (DeprecatedClosePricePreference != other.DeprecatedClosePricePreference) return false;
    if(!closeSources_.Equals(other.closeSources_)) return false;
    if (!object.Equals(ContinuationParameters, other.ContinuationParameters)) return false;
    if(!tickTypes_.Equals(other.tickTypes_)) return false;
    if (UpdateInterval != other.UpdateInterval) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// XOR-combines hashes starting from 1 and mixes a scalar only when its presence bit is set. Both
  /// lists always contribute, even when empty.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (HasContractId) hash ^= ContractId.GetHashCode();
    if (HasBarUnit) hash ^= BarUnit.GetHashCode();
    if (HasUnitNumber) hash ^= UnitNumber.GetHashCode();
    if (HasLegBarUnit) hash ^= LegBarUnit.GetHashCode();
    if (HasLegUnitNumber) hash ^= LegUnitNumber.GetHashCode();
    if (HasLastBarSpansToEndOfAllSessions) hash ^= LastBarSpansToEndOfAllSessions.GetHashCode();
    if (HasFromUtcTime) hash ^= FromUtcTime.GetHashCode();
    if (HasBarCount) hash ^= BarCount.GetHashCode();
    if (HasToUtcTime) hash ^= ToUtcTime.GetHashCode();
    if (HasDeprecatedClosePricePreference) hash ^= DeprecatedClosePricePreference.GetHashCode();
    hash ^= closeSources_.GetHashCode();
    if (continuationParameters_ != null) hash ^= ContinuationParameters.GetHashCode();
    hash ^= tickTypes_.GetHashCode();
    if (HasUpdateInterval) hash ^= UpdateInterval.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// The stream calls back into InternalWriteTo below to produce the bytes.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes each present field as a one-byte tag (field number times 8 plus wire type) followed by
  /// its value, in field-number order. For example, contract_id gets 1*8+0 = 8 and
  /// continuation_parameters gets 7*8+2 = 58. Unknown fields go last, so fields this class does not
  /// know survive a parse-and-write round trip.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasContractId) {
      output.WriteRawTag(8);
      output.WriteUInt32(ContractId);
    }
    if (HasBarUnit) {
      output.WriteRawTag(16);
      output.WriteUInt32(BarUnit);
    }
    if (HasUnitNumber) {
      output.WriteRawTag(24);
      output.WriteUInt32(UnitNumber);
    }
    if (HasFromUtcTime) {
      output.WriteRawTag(32);
      // sint64 uses zigzag encoding so small negative times stay short: -1 becomes 1 and takes one
      // byte, where a plain int64 -1 would take ten.
      output.WriteSInt64(FromUtcTime);
    }
    if (HasToUtcTime) {
      output.WriteRawTag(40);
      output.WriteSInt64(ToUtcTime);
    }
    if (continuationParameters_ != null) {
      output.WriteRawTag(58);
      // WriteMessage writes the nested message's length first, then its bytes.
      output.WriteMessage(ContinuationParameters);
    }
    tickTypes_.WriteTo(ref output, _repeated_tickTypes_codec);
    if (HasUpdateInterval) {
      output.WriteRawTag(72);
      output.WriteUInt32(UpdateInterval);
    }
    if (HasDeprecatedClosePricePreference) {
      output.WriteRawTag(80);
      output.WriteUInt32(DeprecatedClosePricePreference);
    }
    closeSources_.WriteTo(ref output, _repeated_closeSources_codec);
    if (HasBarCount) {
      output.WriteRawTag(96);
      output.WriteUInt32(BarCount);
    }
    if (HasLegBarUnit) {
      output.WriteRawTag(104);
      output.WriteUInt32(LegBarUnit);
    }
    if (HasLegUnitNumber) {
      output.WriteRawTag(112);
      output.WriteUInt32(LegUnitNumber);
    }
    if (HasLastBarSpansToEndOfAllSessions) {
      output.WriteRawTag(120);
      output.WriteBool(LastBarSpansToEndOfAllSessions);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must count exactly the bytes InternalWriteTo writes. Each "1 +" is the single tag byte, which
  /// holds because every tag here is below 128. Example: ContractId 300 needs a two-byte varint, so
  /// it adds 1 + 2 = 3.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasContractId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    if (HasBarUnit) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BarUnit);
    }
    if (HasUnitNumber) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UnitNumber);
    }
    if (HasLegBarUnit) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LegBarUnit);
    }
    if (HasLegUnitNumber) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LegUnitNumber);
    }
    if (HasLastBarSpansToEndOfAllSessions) {
      // A bool always encodes as one byte, so tag plus value is 2.
      size += 1 + 1;
    }
    if (HasFromUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(FromUtcTime);
    }
    if (HasBarCount) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BarCount);
    }
    if (HasToUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ToUtcTime);
    }
    if (HasDeprecatedClosePricePreference) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DeprecatedClosePricePreference);
    }
    size += closeSources_.CalculateSize(_repeated_closeSources_codec);
    if (continuationParameters_ != null) {
      // ComputeMessageSize already includes the nested message's length prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContinuationParameters);
    }
    size += tickTypes_.CalculateSize(_repeated_tickTypes_codec);
    if (HasUpdateInterval) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UpdateInterval);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Scalars present in other overwrite this instance's values, and absent ones leave them
  /// untouched. Lists are appended, not replaced: tick types [1] merged with [2, 3] give [1, 2, 3].
  /// A null argument changes nothing.
  /// </summary>
  public void MergeFrom(TimeBarParameters other) {
    if (other == null) {
      return;
    }
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    if (other.HasBarUnit) {
      BarUnit = other.BarUnit;
    }
    if (other.HasUnitNumber) {
      UnitNumber = other.UnitNumber;
    }
    if (other.HasLegBarUnit) {
      LegBarUnit = other.LegBarUnit;
    }
    if (other.HasLegUnitNumber) {
      LegUnitNumber = other.LegUnitNumber;
    }
    if (other.HasLastBarSpansToEndOfAllSessions) {
      LastBarSpansToEndOfAllSessions = other.LastBarSpansToEndOfAllSessions;
    }
    if (other.HasFromUtcTime) {
      FromUtcTime = other.FromUtcTime;
    }
    if (other.HasBarCount) {
      BarCount = other.BarCount;
    }
    if (other.HasToUtcTime) {
      ToUtcTime = other.ToUtcTime;
    }
    if (other.HasDeprecatedClosePricePreference) {
      DeprecatedClosePricePreference = other.DeprecatedClosePricePreference;
    }
    closeSources_.Add(other.closeSources_);
    if (other.continuationParameters_ != null) {
      // When this side has no nested message, an empty one is created and other's fields are
      // merged into it, instead of taking over other's instance.
      if (continuationParameters_ == null) {
        ContinuationParameters = new global::Historical2.ContinuationParameters();
      }
      ContinuationParameters.MergeFrom(other.ContinuationParameters);
    }
    tickTypes_.Add(other.tickTypes_);
    if (other.HasUpdateInterval) {
      UpdateInterval = other.UpdateInterval;
    }
    // Unknown fields from both sides are combined, so neither side's unrecognized data is lost.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of input and applies each to its field. A
  /// repeated scalar tag replaces the earlier value, list tags accumulate, and nested messages
  /// merge, so parsing into a filled instance acts as a merge.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits of a tag are the wire type; 4 marks the end of an enclosing group, so
    // reading of this message stops there.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags not matched below are kept in _unknownFields, so InternalWriteTo can write them
          // back.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          ContractId = input.ReadUInt32();
          break;
        }
        case 16: {
          BarUnit = input.ReadUInt32();
          break;
        }
        case 24: {
          UnitNumber = input.ReadUInt32();
          break;
        }
        case 32: {
          FromUtcTime = input.ReadSInt64();
          break;
        }
        case 40: {
          ToUtcTime = input.ReadSInt64();
          break;
        }
        case 58: {
          // Repeated occurrences of field 7 merge into the same nested instance instead of
          // replacing it.
          if (continuationParameters_ == null) {
            ContinuationParameters = new global::Historical2.ContinuationParameters();
          }
          input.ReadMessage(ContinuationParameters);
          break;
        }
        // 66 is the packed, length-delimited form of field 8 and 64 the one-value-per-tag form;
        // AddEntriesFrom reads either.
        case 66:
        case 64: {
          tickTypes_.AddEntriesFrom(ref input, _repeated_tickTypes_codec);
          break;
        }
        case 72: {
          UpdateInterval = input.ReadUInt32();
          break;
        }
        case 80: {
          DeprecatedClosePricePreference = input.ReadUInt32();
          break;
        }
        // As with tick types, 90 is the packed form of field 11 and 88 the one-per-tag form.
        case 90:
        case 88: {
          closeSources_.AddEntriesFrom(ref input, _repeated_closeSources_codec);
          break;
        }
        case 96: {
          BarCount = input.ReadUInt32();
          break;
        }
        case 104: {
          LegBarUnit = input.ReadUInt32();
          break;
        }
        case 112: {
          LegUnitNumber = input.ReadUInt32();
          break;
        }
        case 120: {
          LastBarSpansToEndOfAllSessions = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
