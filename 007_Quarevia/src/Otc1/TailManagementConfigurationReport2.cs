/*
 * Holds a protobuf message with six fields: the is_snapshot and is_last_part flags, a list of
 * TailManagementConfiguration entries, an optional default TailManagementConfiguration, a list of
 * GroupTailManagementConfiguration entries and an optional default
 * GroupTailManagementConfiguration. It converts the message to and from the protobuf binary
 * format. The two flags record presence in _hasBits0, while each default entry counts as present
 * whenever its reference is non-null. Copying, comparing, hashing, sizing, writing and both merges
 * each handle the six fields one by one, so a new field has to be added to every one of them.
 * WriteTo and MergeFrom(CodedInputStream) go through the library, which calls InternalWriteTo and
 * InternalMergeFrom.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TailManagementConfigurationReport2 : pb::IMessage<TailManagementConfigurationReport2>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser; its factory creates a fresh empty instance for each parse, and
  /// InternalMergeFrom fills that instance.
  /// </summary>
  private static readonly pb::MessageParser<TailManagementConfigurationReport2> _parser = new pb::MessageParser<TailManagementConfigurationReport2>(() => new TailManagementConfigurationReport2());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the two flags only: value 1 is is_snapshot and value 2 is is_last_part. The
  /// message fields use null instead.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<TailManagementConfigurationReport2> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Found by position in the descriptor's message list, so the index must match this message's
    // place in that list.
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[32]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TailManagementConfigurationReport2() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Flag values and presence bits are copied as they are. Each default entry is cloned only when
  /// present, so a null default stays null in the copy. Both lists are cloned, so later edits to
  /// either instance stay separate.
  /// </summary>
  public TailManagementConfigurationReport2(TailManagementConfigurationReport2 other) : this() {
    _hasBits0 = other._hasBits0;
    isSnapshot_ = other.isSnapshot_;
    isLastPart_ = other.isLastPart_;
    tailManagementConfigurations_ = other.tailManagementConfigurations_.Clone();
    defaultTailManagementConfiguration_ = other.defaultTailManagementConfiguration_ != null ? other.defaultTailManagementConfiguration_.Clone() : null;
    groupTailManagementConfigurations_ = other.groupTailManagementConfigurations_.Clone();
    defaultGroupTailManagementConfiguration_ = other.defaultGroupTailManagementConfiguration_ != null ? other.defaultGroupTailManagementConfiguration_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TailManagementConfigurationReport2 Clone() {
    return new TailManagementConfigurationReport2(this);
  }

  /// <summary>Field number for the "is_snapshot" field.</summary>
  public const int IsSnapshotFieldNumber = 1;
  private readonly static bool IsSnapshotDefaultValue = false;

  private bool isSnapshot_;
  public bool IsSnapshot {
    // When bit 1 is clear the getter returns the default of false, whatever isSnapshot_ still
    // holds.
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
    // Only the bit is cleared, which is enough because the getter ignores isSnapshot_ once the bit
    // is gone.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "is_last_part" field.</summary>
  public const int IsLastPartFieldNumber = 2;
  private readonly static bool IsLastPartDefaultValue = false;

  private bool isLastPart_;
  public bool IsLastPart {
    // Reads false until the setter has run, because bit 2 starts clear.
    get { if ((_hasBits0 & 2) != 0) { return isLastPart_; } else { return IsLastPartDefaultValue; } }
    set {
      _hasBits0 |= 2;
      isLastPart_ = value;
    }
  }
  /// <summary>Gets whether the "is_last_part" field is set</summary>
  public bool HasIsLastPart {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "is_last_part" field</summary>
  public void ClearIsLastPart() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "tail_management_configurations" field.</summary>
  public const int TailManagementConfigurationsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2), so each element is written as a
  /// separate length-delimited record.
  /// </summary>
  private static readonly pb::FieldCodec<global::Otc1.TailManagementConfiguration> _repeated_tailManagementConfigurations_codec
      = pb::FieldCodec.ForMessage(26, global::Otc1.TailManagementConfiguration.Parser);
  private readonly pbc::RepeatedField<global::Otc1.TailManagementConfiguration> tailManagementConfigurations_ = new pbc::RepeatedField<global::Otc1.TailManagementConfiguration>();
  public pbc::RepeatedField<global::Otc1.TailManagementConfiguration> TailManagementConfigurations {
    get { return tailManagementConfigurations_; }
  }

  /// <summary>Field number for the "default_tail_management_configuration" field.</summary>
  public const int DefaultTailManagementConfigurationFieldNumber = 4;
  /// <summary>
  /// Has no presence bit: null means unset. The setter accepts null, which clears the field.
  /// </summary>
  private global::Otc1.TailManagementConfiguration defaultTailManagementConfiguration_;
  public global::Otc1.TailManagementConfiguration DefaultTailManagementConfiguration {
    get { return defaultTailManagementConfiguration_; }
    set {
      defaultTailManagementConfiguration_ = value;
    }
  }

  /// <summary>Field number for the "group_tail_management_configurations" field.</summary>
  public const int GroupTailManagementConfigurationsFieldNumber = 5;
  /// <summary>
  /// Tag 42 is field 5 with wire type 2 (5 &lt;&lt; 3 | 2).
  /// </summary>
  private static readonly pb::FieldCodec<global::Otc1.GroupTailManagementConfiguration> _repeated_groupTailManagementConfigurations_codec
      = pb::FieldCodec.ForMessage(42, global::Otc1.GroupTailManagementConfiguration.Parser);
  private readonly pbc::RepeatedField<global::Otc1.GroupTailManagementConfiguration> groupTailManagementConfigurations_ = new pbc::RepeatedField<global::Otc1.GroupTailManagementConfiguration>();
  public pbc::RepeatedField<global::Otc1.GroupTailManagementConfiguration> GroupTailManagementConfigurations {
    get { return groupTailManagementConfigurations_; }
  }

  /// <summary>Field number for the "default_group_tail_management_configuration" field.</summary>
  public const int DefaultGroupTailManagementConfigurationFieldNumber = 6;
  /// <summary>
  /// Null means unset here too, and every member that reads this field checks for null before using
  /// it.
  /// </summary>
  private global::Otc1.GroupTailManagementConfiguration defaultGroupTailManagementConfiguration_;
  public global::Otc1.GroupTailManagementConfiguration DefaultGroupTailManagementConfiguration {
    get { return defaultGroupTailManagementConfiguration_; }
    set {
      defaultGroupTailManagementConfiguration_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as TailManagementConfigurationReport2);
  }

  public bool Equals(TailManagementConfigurationReport2 other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an unset flag equals a flag set to false.
    if (IsSnapshot != other.IsSnapshot) return false;
    if (IsLastPart != other.IsLastPart) return false;
    if(!tailManagementConfigurations_.Equals(other.tailManagementConfigurations_)) return false;
    // object.Equals treats two nulls as equal and a null against a non-null as different;
    // otherwise it calls the nested message's own Equals.
    if (!object.Equals(DefaultTailManagementConfiguration, other.DefaultTailManagementConfiguration)) return false;
    if(!groupTailManagementConfigurations_.Equals(other.groupTailManagementConfigurations_)) return false;
    if (!object.Equals(DefaultGroupTailManagementConfiguration, other.DefaultGroupTailManagementConfiguration)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
    if (HasIsLastPart) hash ^= IsLastPart.GetHashCode();
    hash ^= tailManagementConfigurations_.GetHashCode();
    // A null default entry adds nothing to the hash, so an absent entry and an empty list leave
    // the value unchanged apart from the list hashes.
    if (defaultTailManagementConfiguration_ != null) hash ^= DefaultTailManagementConfiguration.GetHashCode();
    hash ^= groupTailManagementConfigurations_.GetHashCode();
    if (defaultGroupTailManagementConfiguration_ != null) hash ^= DefaultGroupTailManagementConfiguration.GetHashCode();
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
  /// Writes in field-number order. Tags 8 and 16 are the varint flags, and tags 34 and 50 are
  /// fields 4 and 6 as length-delimited messages.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasIsSnapshot) {
      output.WriteRawTag(8);
      output.WriteBool(IsSnapshot);
    }
    if (HasIsLastPart) {
      output.WriteRawTag(16);
      output.WriteBool(IsLastPart);
    }
    tailManagementConfigurations_.WriteTo(ref output, _repeated_tailManagementConfigurations_codec);
    if (defaultTailManagementConfiguration_ != null) {
      output.WriteRawTag(34);
      // WriteMessage writes the nested message's length before its bytes, so a reader can skip it
      // without knowing its type.
      output.WriteMessage(DefaultTailManagementConfiguration);
    }
    groupTailManagementConfigurations_.WriteTo(ref output, _repeated_groupTailManagementConfigurations_codec);
    if (defaultGroupTailManagementConfiguration_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(DefaultGroupTailManagementConfiguration);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasIsSnapshot) {
      size += 1 + 1;
    }
    if (HasIsLastPart) {
      size += 1 + 1;
    }
    size += tailManagementConfigurations_.CalculateSize(_repeated_tailManagementConfigurations_codec);
    if (defaultTailManagementConfiguration_ != null) {
      // One byte for tag 34, plus ComputeMessageSize, which counts the nested bytes and their
      // length prefix. For example, a 10-byte nested message adds 1 + 1 + 10 = 12.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DefaultTailManagementConfiguration);
    }
    // The group list is sized through its codec, which adds one tag byte and a length prefix per
    // element.
    size += groupTailManagementConfigurations_.CalculateSize(_repeated_groupTailManagementConfigurations_codec);
    if (defaultGroupTailManagementConfiguration_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DefaultGroupTailManagementConfiguration);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(TailManagementConfigurationReport2 other) {
    if (other == null) {
      return;
    }
    if (other.HasIsSnapshot) {
      IsSnapshot = other.IsSnapshot;
    }
    if (other.HasIsLastPart) {
      IsLastPart = other.IsLastPart;
    }
    // The list is appended, not replaced, so repeated merges accumulate entries.
    tailManagementConfigurations_.Add(other.tailManagementConfigurations_);
    // A present default entry is merged field by field into the existing one. An empty instance is
    // created first when none exists, so fields set only on this side survive.
    if (other.defaultTailManagementConfiguration_ != null) {
      if (defaultTailManagementConfiguration_ == null) {
        DefaultTailManagementConfiguration = new global::Otc1.TailManagementConfiguration();
      }
      DefaultTailManagementConfiguration.MergeFrom(other.DefaultTailManagementConfiguration);
    }
    // Appends the other message's group entries after the ones already here.
    groupTailManagementConfigurations_.Add(other.groupTailManagementConfigurations_);
    if (other.defaultGroupTailManagementConfiguration_ != null) {
      if (defaultGroupTailManagementConfiguration_ == null) {
        DefaultGroupTailManagementConfiguration = new global::Otc1.GroupTailManagementConfiguration();
      }
      // The nested merge follows the rules of GroupTailManagementConfiguration.MergeFrom.
      DefaultGroupTailManagementConfiguration.MergeFrom(other.DefaultGroupTailManagementConfiguration);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag gives 0 once the input or current limit is exhausted, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // An end-group tag (wire type 4) stops parsing of this message and leaves the caller to deal
    // with it.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognized tags are kept in _unknownFields, so a parse followed by a write carries
          // them along.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          IsSnapshot = input.ReadBool();
          break;
        }
        case 16: {
          IsLastPart = input.ReadBool();
          break;
        }
        case 26: {
          tailManagementConfigurations_.AddEntriesFrom(ref input, _repeated_tailManagementConfigurations_codec);
          break;
        }
        case 34: {
          // Later occurrences of tag 34 merge into the same instance instead of replacing it,
          // which matches MergeFrom(other).
          if (defaultTailManagementConfiguration_ == null) {
            DefaultTailManagementConfiguration = new global::Otc1.TailManagementConfiguration();
          }
          input.ReadMessage(DefaultTailManagementConfiguration);
          break;
        }
        case 42: {
          // Each tag 42 record adds to the group list in the order read.
          groupTailManagementConfigurations_.AddEntriesFrom(ref input, _repeated_groupTailManagementConfigurations_codec);
          break;
        }
        case 50: {
          // Tag 50 is handled like tag 34: the instance is created on first sight and merged into
          // afterwards.
          if (defaultGroupTailManagementConfiguration_ == null) {
            DefaultGroupTailManagementConfiguration = new global::Otc1.GroupTailManagementConfiguration();
          }
          input.ReadMessage(DefaultGroupTailManagementConfiguration);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
