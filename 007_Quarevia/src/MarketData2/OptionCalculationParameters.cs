/*
 * Defines a protobuf message holding an optional option-maturity id, a list of unsigned strike
 * contract ids and an optional contributor id, and converts it to and from the protobuf wire
 * format. The two strings track presence by being null or not: getters return an empty string when
 * unset, and each Has/Clear pair tests or resets that null. Serialization writes only the fields
 * that are present, in field-number order, followed by any preserved unknown fields. Parsing and
 * object merging both overwrite the strings that are present, append list entries and keep
 * unrecognised fields, so the same instance can absorb several inputs in sequence.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OptionCalculationParameters : pb::IMessage<OptionCalculationParameters>, pb::IBufferMessage {
  /// <summary>
  /// The shared parser creates an empty instance through the public constructor and then fills it
  /// from input, so OnConstruction runs for parsed messages as well.
  /// </summary>
  private static readonly pb::MessageParser<OptionCalculationParameters> _parser = new pb::MessageParser<OptionCalculationParameters>(() => new OptionCalculationParameters());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<OptionCalculationParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[18]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OptionCalculationParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Strings are immutable and can be shared, but the strike list and unknown fields are cloned, so
  /// later edits to the copy never reach the source.
  /// </summary>
  public OptionCalculationParameters(OptionCalculationParameters other) : this() {
    optionMaturityId_ = other.optionMaturityId_;
    strikeContractIds_ = other.strikeContractIds_.Clone();
    contributorId_ = other.contributorId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OptionCalculationParameters Clone() {
    return new OptionCalculationParameters(this);
  }

  /// <summary>Field number for the "option_maturity_id" field.</summary>
  public const int OptionMaturityIdFieldNumber = 1;
  private readonly static string OptionMaturityIdDefaultValue = "";

  private string optionMaturityId_;
  public string OptionMaturityId {
    // An unset field reads as an empty string; use HasOptionMaturityId to tell unset apart from an
    // explicit empty value.
    get { return optionMaturityId_ ?? OptionMaturityIdDefaultValue; }
    set {
      // Null is rejected with an exception, so ClearOptionMaturityId is the only way to return the
      // field to unset.
      optionMaturityId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "option_maturity_id" field is set</summary>
  public bool HasOptionMaturityId {
    get { return optionMaturityId_ != null; }
  }
  /// <summary>Clears the value of the "option_maturity_id" field</summary>
  public void ClearOptionMaturityId() {
    optionMaturityId_ = null;
  }

  /// <summary>Field number for the "strike_contract_ids" field.</summary>
  public const int StrikeContractIdsFieldNumber = 2;
  /// <summary>
  /// Tag 16 is (2 &lt;&lt; 3) | 0, field 2 with varint wire type, so each id is written with its
  /// own tag rather than as one packed block.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_strikeContractIds_codec
      = pb::FieldCodec.ForUInt32(16);
  private readonly pbc::RepeatedField<uint> strikeContractIds_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> StrikeContractIds {
    get { return strikeContractIds_; }
  }

  /// <summary>Field number for the "contributor_id" field.</summary>
  public const int ContributorIdFieldNumber = 3;
  private readonly static string ContributorIdDefaultValue = "";

  private string contributorId_;
  public string ContributorId {
    get { return contributorId_ ?? ContributorIdDefaultValue; }
    set {
      contributorId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "contributor_id" field is set</summary>
  public bool HasContributorId {
    get { return contributorId_ != null; }
  }
  /// <summary>Clears the value of the "contributor_id" field</summary>
  public void ClearContributorId() {
    contributorId_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as OptionCalculationParameters);
  }

  public bool Equals(OptionCalculationParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (OptionMaturityId != other.OptionMaturityId) return false;
    if(!strikeContractIds_.Equals(other.strikeContractIds_)) return false;
    if (ContributorId != other.ContributorId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasOptionMaturityId) hash ^= OptionMaturityId.GetHashCode();
    hash ^= strikeContractIds_.GetHashCode();
    if (HasContributorId) hash ^= ContributorId.GetHashCode();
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
  /// Tag 10 is (1 &lt;&lt; 3) | 2 and tag 26 is (3 &lt;&lt; 3) | 2, both length-delimited strings;
  /// an empty strike list writes nothing.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasOptionMaturityId) {
      output.WriteRawTag(10);
      output.WriteString(OptionMaturityId);
    }
    strikeContractIds_.WriteTo(ref output, _repeated_strikeContractIds_codec);
    if (HasContributorId) {
      output.WriteRawTag(26);
      output.WriteString(ContributorId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasOptionMaturityId) {
      // Every field number here is below 16, so each tag fits in one byte, hence the fixed 1 added
      // to the length-prefixed string size.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OptionMaturityId);
    }
    size += strikeContractIds_.CalculateSize(_repeated_strikeContractIds_codec);
    if (HasContributorId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ContributorId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Strings that are present overwrite this instance's values, while strike ids are appended, so
  /// merging [1,2] into [3] yields [3,1,2].
  /// </summary>
  public void MergeFrom(OptionCalculationParameters other) {
    if (other == null) {
      return;
    }
    if (other.HasOptionMaturityId) {
      OptionMaturityId = other.OptionMaturityId;
    }
    strikeContractIds_.Add(other.strikeContractIds_);
    if (other.HasContributorId) {
      ContributorId = other.ContributorId;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop normally.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags for unknown fields are kept in _unknownFields and written back after the known
          // fields on the next serialization.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          OptionMaturityId = input.ReadString();
          break;
        }
        // Tag 18 is field 2 with length-delimited wire type, the packed form; accepting both 18
        // and 16 lets packed and unpacked encodings of the list parse the same way.
        case 18:
        case 16: {
          strikeContractIds_.AddEntriesFrom(ref input, _repeated_strikeContractIds_codec);
          break;
        }
        case 26: {
          ContributorId = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
