/*
 * Carries a tail-management setting as a protobuf message: a list of group keys, a removed flag
 * and a list of configuration entries, plus unknown fields. The two lists are readonly
 * RepeatedField instances that are never null and are filled in place. Each list is paired with a
 * static codec that knows its tag and how to parse its elements. Merging appends list contents and
 * overwrites the flag only when the source set it. Parsing appends one element for each occurrence
 * of a list tag.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class GroupTailManagementConfiguration : pb::IMessage<GroupTailManagementConfiguration>, pb::IBufferMessage {
  private static readonly pb::MessageParser<GroupTailManagementConfiguration> _parser = new pb::MessageParser<GroupTailManagementConfiguration>(() => new GroupTailManagementConfiguration());
  private pb::UnknownFieldSet _unknownFields;
  private int _hasBits0;
  public static pb::MessageParser<GroupTailManagementConfiguration> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[34]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public GroupTailManagementConfiguration() {
    OnConstruction();
  }

  partial void OnConstruction();

  public GroupTailManagementConfiguration(GroupTailManagementConfiguration other) : this() {
    _hasBits0 = other._hasBits0;
    // Cloning the lists gives the copy its own RepeatedField instances, so adding to one list
    // leaves the other unchanged.
    groupKeys_ = other.groupKeys_.Clone();
    removed_ = other.removed_;
    configurationEntries_ = other.configurationEntries_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public GroupTailManagementConfiguration Clone() {
    return new GroupTailManagementConfiguration(this);
  }

  /// <summary>Field number for the "group_keys" field.</summary>
  public const int GroupKeysFieldNumber = 1;
  /// <summary>
  /// Codec for field 1 with tag 10. Each element is written with that tag and a length-prefixed
  /// body, and parsed with GroupKey.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Otc1.GroupKey> _repeated_groupKeys_codec
      = pb::FieldCodec.ForMessage(10, global::Otc1.GroupKey.Parser);
  /// <summary>
  /// Exposed only through a getter, so callers edit the list instead of replacing it. It starts
  /// empty.
  /// </summary>
  private readonly pbc::RepeatedField<global::Otc1.GroupKey> groupKeys_ = new pbc::RepeatedField<global::Otc1.GroupKey>();
  public pbc::RepeatedField<global::Otc1.GroupKey> GroupKeys {
    get { return groupKeys_; }
  }

  /// <summary>Field number for the "removed" field.</summary>
  public const int RemovedFieldNumber = 2;
  private readonly static bool RemovedDefaultValue = false;

  private bool removed_;
  public bool Removed {
    // Unset reads as false, and bit 1 of _hasBits0 is the presence flag.
    get { if ((_hasBits0 & 1) != 0) { return removed_; } else { return RemovedDefaultValue; } }
    set {
      _hasBits0 |= 1;
      removed_ = value;
    }
  }
  /// <summary>Gets whether the "removed" field is set</summary>
  public bool HasRemoved {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "removed" field</summary>
  public void ClearRemoved() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "configuration_entries" field.</summary>
  public const int ConfigurationEntriesFieldNumber = 3;
  private static readonly pb::FieldCodec<global::Otc1.ConfigurationEntry> _repeated_configurationEntries_codec
      = pb::FieldCodec.ForMessage(26, global::Otc1.ConfigurationEntry.Parser);
  private readonly pbc::RepeatedField<global::Otc1.ConfigurationEntry> configurationEntries_ = new pbc::RepeatedField<global::Otc1.ConfigurationEntry>();
  public pbc::RepeatedField<global::Otc1.ConfigurationEntry> ConfigurationEntries {
    get { return configurationEntries_; }
  }

  public override bool Equals(object other) {
    return Equals(other as GroupTailManagementConfiguration);
  }

  public bool Equals(GroupTailManagementConfiguration other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares elements one by one in order, so the same keys in a
    // different order are unequal.
    if(!groupKeys_.Equals(other.groupKeys_)) return false;
    if (Removed != other.Removed) return false;
    if(!configurationEntries_.Equals(other.configurationEntries_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Both lists are always hashed, empty or not, since they can never be null.
    hash ^= groupKeys_.GetHashCode();
    if (HasRemoved) hash ^= Removed.GetHashCode();
    hash ^= configurationEntries_.GetHashCode();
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
    // Writes one tag-plus-body record per key, and an empty list writes nothing.
    groupKeys_.WriteTo(ref output, _repeated_groupKeys_codec);
    if (HasRemoved) {
      output.WriteRawTag(16);
      output.WriteBool(Removed);
    }
    configurationEntries_.WriteTo(ref output, _repeated_configurationEntries_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Sums the tag byte, length prefix and body for each element. For example, two keys of 4
    // encoded bytes each give 2 × (1 + 1 + 4) = 12.
    size += groupKeys_.CalculateSize(_repeated_groupKeys_codec);
    if (HasRemoved) {
      size += 1 + 1;
    }
    size += configurationEntries_.CalculateSize(_repeated_configurationEntries_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(GroupTailManagementConfiguration other) {
    if (other == null) {
      return;
    }
    // Appends instead of replacing. For example, three keys here plus two from other leaves five,
    // duplicates included.
    groupKeys_.Add(other.groupKeys_);
    if (other.HasRemoved) {
      Removed = other.Removed;
    }
    configurationEntries_.Add(other.configurationEntries_);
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
          // Each tag-10 record holds one GroupKey, so the list grows by one for each occurrence in
          // the input.
          groupKeys_.AddEntriesFrom(ref input, _repeated_groupKeys_codec);
          break;
        }
        case 16: {
          // Tag 16 sets the flag and its presence bit, and a repeated occurrence overwrites it.
          Removed = input.ReadBool();
          break;
        }
        case 26: {
          // Tag 26 is field 3, and entries are appended in input order.
          configurationEntries_.AddEntriesFrom(ref input, _repeated_configurationEntries_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
