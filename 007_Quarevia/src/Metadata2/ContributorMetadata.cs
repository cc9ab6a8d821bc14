/*
 * Describes one contributor as a protobuf message with a signed id, a name, a description and a
 * deleted flag, all optional. The id and the flag record presence in bits 1 and 2 of _hasBits0.
 * The two strings count as present whenever their backing field is non-null. Only present fields
 * are hashed, merged and written, and InternalMergeFrom maps each wire tag to a setter while
 * keeping unrecognized tags in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ContributorMetadata : pb::IMessage<ContributorMetadata>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ContributorMetadata> _parser = new pb::MessageParser<ContributorMetadata>(() => new ContributorMetadata());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks contributor_id and bit 2 marks deleted; the strings need no bits because null
  /// stands for unset.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ContributorMetadata> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Schema lookup by position in the Metadata2 reflection descriptor's message list; the index
    // has to match this message's place there.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[10]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ContributorMetadata() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ContributorMetadata(ContributorMetadata other) : this() {
    // Strings are immutable, so sharing the references is enough. Null references stay null, which
    // keeps the strings' presence the same on the copy.
    _hasBits0 = other._hasBits0;
    contributorId_ = other.contributorId_;
    name_ = other.name_;
    description_ = other.description_;
    deleted_ = other.deleted_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ContributorMetadata Clone() {
    return new ContributorMetadata(this);
  }

  /// <summary>Field number for the "contributor_id" field.</summary>
  public const int ContributorIdFieldNumber = 1;
  private readonly static int ContributorIdDefaultValue = 0;

  private int contributorId_;
  public int ContributorId {
    // Returns the id only while bit 1 is set, otherwise 0.
    get { if ((_hasBits0 & 1) != 0) { return contributorId_; } else { return ContributorIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      contributorId_ = value;
    }
  }
  /// <summary>Gets whether the "contributor_id" field is set</summary>
  public bool HasContributorId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "contributor_id" field</summary>
  public void ClearContributorId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 2;
  private readonly static string NameDefaultValue = "";

  private string name_;
  public string Name {
    // An unset name reads as an empty string, so only HasName tells it apart from a name set to
    // "".
    get { return name_ ?? NameDefaultValue; }
    set {
      // Null throws here, and ClearName is the way to unset the field. Assigning "" makes the
      // field present, so it is written.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "name" field is set</summary>
  public bool HasName {
    get { return name_ != null; }
  }
  /// <summary>Clears the value of the "name" field</summary>
  public void ClearName() {
    // Setting the backing field to null is what makes HasName false.
    name_ = null;
  }

  /// <summary>Field number for the "description" field.</summary>
  public const int DescriptionFieldNumber = 3;
  private readonly static string DescriptionDefaultValue = "";

  private string description_;
  public string Description {
    // Same null-means-unset rule as Name: an unset description reads as "".
    get { return description_ ?? DescriptionDefaultValue; }
    set {
      // Null is rejected with an exception; use ClearDescription to unset instead.
      description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "description" field is set</summary>
  public bool HasDescription {
    get { return description_ != null; }
  }
  /// <summary>Clears the value of the "description" field</summary>
  public void ClearDescription() {
    description_ = null;
  }

  /// <summary>Field number for the "deleted" field.</summary>
  public const int DeletedFieldNumber = 4;
  private readonly static bool DeletedDefaultValue = false;

  private bool deleted_;
  public bool Deleted {
    // Bit 2 guards this flag; an unset flag reads as false.
    get { if ((_hasBits0 & 2) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
    set {
      _hasBits0 |= 2;
      deleted_ = value;
    }
  }
  /// <summary>Gets whether the "deleted" field is set</summary>
  public bool HasDeleted {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "deleted" field</summary>
  public void ClearDeleted() {
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as ContributorMetadata);
  }

  public bool Equals(ContributorMetadata other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ContributorId != other.ContributorId) return false;
    // Compares the getter values, so an unset name equals a name set to "", and an unset id equals
    // 0.
    if (Name != other.Name) return false;
    if (Description != other.Description) return false;
    if (Deleted != other.Deleted) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasContributorId) hash ^= ContributorId.GetHashCode();
    if (HasName) hash ^= Name.GetHashCode();
    if (HasDescription) hash ^= Description.GetHashCode();
    if (HasDeleted) hash ^= Deleted.GetHashCode();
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
    if (HasContributorId) {
      // Written as sint32 with zigzag encoding: -1 becomes 1 and 1 becomes 2, so small negative
      // ids take one byte instead of the ten a plain int32 varint would use.
      output.WriteRawTag(8);
      output.WriteSInt32(ContributorId);
    }
    if (HasName) {
      // Tags 18 and 26 are fields 2 and 3 with wire type 2, encoded as a varint byte length
      // followed by the UTF-8 bytes.
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    if (HasDescription) {
      output.WriteRawTag(26);
      output.WriteString(Description);
    }
    if (HasDeleted) {
      output.WriteRawTag(32);
      output.WriteBool(Deleted);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasContributorId) {
      // The size is taken from the zigzag form, so an id of -64 still fits in one value byte,
      // giving 2 bytes with the tag.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(ContributorId);
    }
    if (HasName) {
      // Counts a tag byte, a length prefix and the UTF-8 bytes, so Name "abc" costs 1 + 1 + 3 = 5
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (HasDescription) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
    }
    if (HasDeleted) {
      // A present deleted flag always costs one tag byte plus one value byte.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ContributorMetadata other) {
    if (other == null) {
      return;
    }
    // Only fields present in other are copied, through the setters, so they become present here
    // too. A null other is a no-op.
    if (other.HasContributorId) {
      ContributorId = other.ContributorId;
    }
    if (other.HasName) {
      Name = other.Name;
    }
    if (other.HasDescription) {
      Description = other.Description;
    }
    if (other.HasDeleted) {
      Deleted = other.Deleted;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Reads tags until ReadTag returns 0 at the end of the input. A repeated field overwrites its
    // earlier value.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognized tags are kept in _unknownFields so they are written back after the known
          // fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Has to be read as sint32 to undo the zigzag encoding used on write, since reading it
          // as int32 would turn -1 into 1.
          ContributorId = input.ReadSInt32();
          break;
        }
        case 18: {
          Name = input.ReadString();
          break;
        }
        case 26: {
          Description = input.ReadString();
          break;
        }
        case 32: {
          Deleted = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
