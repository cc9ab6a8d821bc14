/*
 * Holds a protobuf message made of a list of AccountPositionFilter entries, an optional Timestamp,
 * an execution source code string and a speculation type number, and converts it to and from wire
 * format. The filter list is never null and is always hashed, written and sized, even when empty.
 * The Timestamp and the string count as present when non-null, and SpeculationType through bit 1
 * of _hasBits0. Merging appends other's filters, merges the Timestamp in place and overwrites the
 * other set fields. Unknown tags are kept and written back.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class LiquidateAll : pb::IMessage<LiquidateAll>, pb::IBufferMessage {
  private static readonly pb::MessageParser<LiquidateAll> _parser = new pb::MessageParser<LiquidateAll>(() => new LiquidateAll());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit 1 is used, and it marks SpeculationType as set.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<LiquidateAll> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is found by its position 24 in Order2Reflection's message list.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[24]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public LiquidateAll() {
    OnConstruction();
  }

  partial void OnConstruction();

  public LiquidateAll(LiquidateAll other) : this() {
    _hasBits0 = other._hasBits0;
    // Cloning the RepeatedField also clones each filter message, so the copy shares no filter
    // objects with the source. The Timestamp is cloned separately when present.
    accountPositionFilters_ = other.accountPositionFilters_.Clone();
    whenUtcTimestamp_ = other.whenUtcTimestamp_ != null ? other.whenUtcTimestamp_.Clone() : null;
    executionSourceCode_ = other.executionSourceCode_;
    speculationType_ = other.speculationType_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public LiquidateAll Clone() {
    return new LiquidateAll(this);
  }

  /// <summary>Field number for the "account_position_filters" field.</summary>
  public const int AccountPositionFiltersFieldNumber = 1;
  /// <summary>
  /// This codec writes each filter under tag 10 (field 1, length-delimited: 1*8+2) and parses each
  /// element with AccountPositionFilter.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.AccountPositionFilter> _repeated_accountPositionFilters_codec
      = pb::FieldCodec.ForMessage(10, global::Order2.AccountPositionFilter.Parser);
  /// <summary>
  /// The list is readonly and created here, so it is never null. Callers change its contents, never
  /// the reference.
  /// </summary>
  private readonly pbc::RepeatedField<global::Order2.AccountPositionFilter> accountPositionFilters_ = new pbc::RepeatedField<global::Order2.AccountPositionFilter>();
  public pbc::RepeatedField<global::Order2.AccountPositionFilter> AccountPositionFilters {
    get { return accountPositionFilters_; }
  }

  /// <summary>Field number for the "when_utc_timestamp" field.</summary>
  public const int WhenUtcTimestampFieldNumber = 2;
  /// <summary>
  /// The Timestamp has no presence bit: null means unset.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp whenUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp WhenUtcTimestamp {
    get { return whenUtcTimestamp_; }
    set {
      whenUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "execution_source_code" field.</summary>
  public const int ExecutionSourceCodeFieldNumber = 3;
  private readonly static string ExecutionSourceCodeDefaultValue = "";

  private string executionSourceCode_;
  public string ExecutionSourceCode {
    // An unset value reads as an empty string. HasExecutionSourceCode tells that apart from an
    // explicitly set empty string.
    get { return executionSourceCode_ ?? ExecutionSourceCodeDefaultValue; }
    set {
      // Null is refused, so ClearExecutionSourceCode is the way to unset the field.
      executionSourceCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "execution_source_code" field is set</summary>
  public bool HasExecutionSourceCode {
    get { return executionSourceCode_ != null; }
  }
  /// <summary>Clears the value of the "execution_source_code" field</summary>
  public void ClearExecutionSourceCode() {
    executionSourceCode_ = null;
  }

  /// <summary>Field number for the "speculation_type" field.</summary>
  public const int SpeculationTypeFieldNumber = 4;
  private readonly static uint SpeculationTypeDefaultValue = 0;

  private uint speculationType_;
  public uint SpeculationType {
    // While bit 1 is off, the getter returns 0 whatever speculationType_ still holds.
    get { if ((_hasBits0 & 1) != 0) { return speculationType_; } else { return SpeculationTypeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      speculationType_ = value;
    }
  }
  /// <summary>Gets whether the "speculation_type" field is set</summary>
  public bool HasSpeculationType {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "speculation_type" field</summary>
  public void ClearSpeculationType() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as LiquidateAll);
  }

  public bool Equals(LiquidateAll other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // List equality is element by element and depends on order. Two empty lists are equal.
    if(!accountPositionFilters_.Equals(other.accountPositionFilters_)) return false;
    if (!object.Equals(WhenUtcTimestamp, other.WhenUtcTimestamp)) return false;
    if (ExecutionSourceCode != other.ExecutionSourceCode) return false;
    if (SpeculationType != other.SpeculationType) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // The list's hash is always mixed in, even when the list is empty.
    hash ^= accountPositionFilters_.GetHashCode();
    if (whenUtcTimestamp_ != null) hash ^= WhenUtcTimestamp.GetHashCode();
    if (HasExecutionSourceCode) hash ^= ExecutionSourceCode.GetHashCode();
    if (HasSpeculationType) hash ^= SpeculationType.GetHashCode();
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
    // One tag-10 record is written per filter, and nothing at all for an empty list.
    accountPositionFilters_.WriteTo(ref output, _repeated_accountPositionFilters_codec);
    if (whenUtcTimestamp_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(WhenUtcTimestamp);
    }
    if (HasExecutionSourceCode) {
      output.WriteRawTag(26);
      output.WriteString(ExecutionSourceCode);
    }
    if (HasSpeculationType) {
      output.WriteRawTag(32);
      output.WriteUInt32(SpeculationType);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Each element counts its tag, its length prefix and its body.
    size += accountPositionFilters_.CalculateSize(_repeated_accountPositionFilters_codec);
    if (whenUtcTimestamp_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(WhenUtcTimestamp);
    }
    if (HasExecutionSourceCode) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ExecutionSourceCode);
    }
    if (HasSpeculationType) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SpeculationType);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(LiquidateAll other) {
    if (other == null) {
      return;
    }
    // Other's filters are appended after the existing ones, so merging the same message twice
    // lists its filters twice.
    accountPositionFilters_.Add(other.accountPositionFilters_);
    if (other.whenUtcTimestamp_ != null) {
      // The Timestamp is merged into the existing one, or into a fresh one, rather than replaced.
      if (whenUtcTimestamp_ == null) {
        WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      WhenUtcTimestamp.MergeFrom(other.WhenUtcTimestamp);
    }
    if (other.HasExecutionSourceCode) {
      ExecutionSourceCode = other.ExecutionSourceCode;
    }
    if (other.HasSpeculationType) {
      SpeculationType = other.SpeculationType;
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
        case 10: {
          // Each tag-10 record adds filters in input order. Records spread through the input all
          // accumulate in the list.
          accountPositionFilters_.AddEntriesFrom(ref input, _repeated_accountPositionFilters_codec);
          break;
        }
        case 18: {
          // A repeated Timestamp in the input merges into the one already read.
          if (whenUtcTimestamp_ == null) {
            WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(WhenUtcTimestamp);
          break;
        }
        case 26: {
          ExecutionSourceCode = input.ReadString();
          break;
        }
        case 32: {
          SpeculationType = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
