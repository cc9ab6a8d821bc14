/*
 * Holds one update request as a protobuf message: an optional instance id and two lists of
 * configuration messages, with anything unrecognized kept in an unknown-field set. Writing runs
 * WriteTo or CalculateSize through the buffer interface and emits fields in number order. Parsing
 * runs MergeFrom(CodedInputStream) into InternalMergeFrom, which dispatches on each wire tag. One
 * presence bit in _hasBits0 is read by the id's getter, setter, Has and Clear members and by
 * copying, hashing and writing, so all of them agree on whether the id counts as set.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class UpdateTailManagementConfiguration : pb::IMessage<UpdateTailManagementConfiguration>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds a fresh instance for each parse through the parameterless
  /// constructor, so OnConstruction also runs for parsed messages.
  /// </summary>
  private static readonly pb::MessageParser<UpdateTailManagementConfiguration> _parser = new pb::MessageParser<UpdateTailManagementConfiguration>(() => new UpdateTailManagementConfiguration());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 records whether OtcInstanceId was set; it is the only presence bit this message uses.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<UpdateTailManagementConfiguration> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Picks this type's descriptor by its position, 27, in the reflection descriptor's message
    // list, so the result depends on the message order there.
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[27]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public UpdateTailManagementConfiguration() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copying _hasBits0 along with the raw value keeps a cleared id cleared in the copy. The lists
  /// go through Clone, so the two messages do not share list instances.
  /// </summary>
  public UpdateTailManagementConfiguration(UpdateTailManagementConfiguration other) : this() {
    _hasBits0 = other._hasBits0;
    otcInstanceId_ = other.otcInstanceId_;
    tailManagementConfigurations_ = other.tailManagementConfigurations_.Clone();
    groupTailManagementConfigurations_ = other.groupTailManagementConfigurations_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public UpdateTailManagementConfiguration Clone() {
    return new UpdateTailManagementConfiguration(this);
  }

  /// <summary>Field number for the "otc_instance_id" field.</summary>
  public const int OtcInstanceIdFieldNumber = 1;
  private readonly static uint OtcInstanceIdDefaultValue = 0;

  private uint otcInstanceId_;
  public uint OtcInstanceId {
    // When bit 1 is clear this returns the default 0, even if otcInstanceId_ still holds an older
    // value, because clearing touches only the bit.
    get { if ((_hasBits0 & 1) != 0) { return otcInstanceId_; } else { return OtcInstanceIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      otcInstanceId_ = value;
    }
  }
  /// <summary>Gets whether the "otc_instance_id" field is set</summary>
  public bool HasOtcInstanceId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "otc_instance_id" field</summary>
  public void ClearOtcInstanceId() {
    // Leaves otcInstanceId_ as it was; every reader goes through bit 1, so the stale value stays
    // hidden.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "tail_management_configurations" field.</summary>
  public const int TailManagementConfigurationsFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2 with wire type 2 (length-delimited): (2 &lt;&lt; 3) | 2 = 18. Each element
  /// is written as its own tagged entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::Otc1.TailManagementConfiguration> _repeated_tailManagementConfigurations_codec
      = pb::FieldCodec.ForMessage(18, global::Otc1.TailManagementConfiguration.Parser);
  /// <summary>
  /// Readonly and never null: callers edit this list in place, and merging appends to it rather
  /// than replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::Otc1.TailManagementConfiguration> tailManagementConfigurations_ = new pbc::RepeatedField<global::Otc1.TailManagementConfiguration>();
  public pbc::RepeatedField<global::Otc1.TailManagementConfiguration> TailManagementConfigurations {
    get { return tailManagementConfigurations_; }
  }

  /// <summary>Field number for the "group_tail_management_configurations" field.</summary>
  public const int GroupTailManagementConfigurationsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is (3 &lt;&lt; 3) | 2, field 3 carried as length-delimited messages.
  /// </summary>
  private static readonly pb::FieldCodec<global::Otc1.GroupTailManagementConfiguration> _repeated_groupTailManagementConfigurations_codec
      = pb::FieldCodec.ForMessage(26, global::Otc1.GroupTailManagementConfiguration.Parser);
  private readonly pbc::RepeatedField<global::Otc1.GroupTailManagementConfiguration> groupTailManagementConfigurations_ = new pbc::RepeatedField<global::Otc1.GroupTailManagementConfiguration>();
  public pbc::RepeatedField<global::Otc1.GroupTailManagementConfiguration> GroupTailManagementConfigurations {
    get { return groupTailManagementConfigurations_; }
  }

  public override bool Equals(object other) {
    return Equals(other as UpdateTailManagementConfiguration);
  }

  public bool Equals(UpdateTailManagementConfiguration other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getter, so an unset id and one explicitly set to 0 count as equal, even
    // though only the latter is written to the wire.
    if (OtcInstanceId != other.OtcInstanceId) return false;
    if(!tailManagementConfigurations_.Equals(other.tailManagementConfigurations_)) return false;
    if(!groupTailManagementConfigurations_.Equals(other.groupTailManagementConfigurations_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Adding the hash only when set still matches Equals: an explicit 0 contributes
    // 0.GetHashCode(), which is 0, the same as skipping it.
    if (HasOtcInstanceId) hash ^= OtcInstanceId.GetHashCode();
    hash ^= tailManagementConfigurations_.GetHashCode();
    hash ^= groupTailManagementConfigurations_.GetHashCode();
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
    if (HasOtcInstanceId) {
      // Tag 8 is field 1 as a varint: (1 << 3) | 0. A set id of 0 is still written, taking two
      // bytes.
      output.WriteRawTag(8);
      output.WriteUInt32(OtcInstanceId);
    }
    tailManagementConfigurations_.WriteTo(ref output, _repeated_tailManagementConfigurations_codec);
    groupTailManagementConfigurations_.WriteTo(ref output, _repeated_groupTailManagementConfigurations_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasOtcInstanceId) {
      // One byte for tag 8 plus the varint length of the value. For example, 300 needs 2 varint
      // bytes, giving 3 in total.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OtcInstanceId);
    }
    size += tailManagementConfigurations_.CalculateSize(_repeated_tailManagementConfigurations_codec);
    size += groupTailManagementConfigurations_.CalculateSize(_repeated_groupTailManagementConfigurations_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(UpdateTailManagementConfiguration other) {
    if (other == null) {
      return;
    }
    // Scalars are overwritten only when the source has them set, so an unset source id leaves this
    // one untouched.
    if (other.HasOtcInstanceId) {
      OtcInstanceId = other.OtcInstanceId;
    }
    // Appends rather than replaces: merging a source with 2 entries into a target with 1 leaves 3.
    tailManagementConfigurations_.Add(other.tailManagementConfigurations_);
    groupTailManagementConfigurations_.Add(other.groupTailManagementConfigurations_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag yields 0 at the end of the input or the current length limit, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognized tags are stored in _unknownFields and written back after the known
          // fields. This includes a known field number arriving with a different wire type, since
          // its tag then matches no case.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // A repeated tag 8 overwrites the earlier value, so the last one read wins, and the
          // setter also marks it present.
          OtcInstanceId = input.ReadUInt32();
          break;
        }
        case 18: {
          // Each occurrence of tag 18 parses one element and appends it to the list.
          tailManagementConfigurations_.AddEntriesFrom(ref input, _repeated_tailManagementConfigurations_codec);
          break;
        }
        case 26: {
          groupTailManagementConfigurations_.AddEntriesFrom(ref input, _repeated_groupTailManagementConfigurations_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
