/*
 * Carries one exchange record with per-field presence and converts it to and from the protobuf
 * wire format. The record holds an id, a contributor type code, three strings and a deleted flag.
 * The id, the code and the flag track presence through bits 1, 2 and 4 of _hasBits0; the strings
 * track it through null. Accessors, Equals, CalculateSize, InternalWriteTo and both merge paths
 * read presence the same way, so a field is written and counted only while its bit or reference is
 * set. Parsing in InternalMergeFrom goes through the setters, keeps unknown fields for
 * round-tripping, and the nested ContributorType enum names the codes.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ExchangeMetadata : pb::IMessage<ExchangeMetadata>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ExchangeMetadata> _parser = new pb::MessageParser<ExchangeMetadata>(() => new ExchangeMetadata());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 for ExchangeId, 2 for ContributorType, 4 for Deleted; strings need no bit
  /// because null already means unset.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ExchangeMetadata> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position of this message in the Metadata2Reflection descriptor list; it has to match the
    // declared order there.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[23]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ExchangeMetadata() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ExchangeMetadata(ExchangeMetadata other) : this() {
    // The bits are copied along with the backing fields; copying only the values would make every
    // numeric field of the copy read as unset.
    _hasBits0 = other._hasBits0;
    exchangeId_ = other.exchangeId_;
    contributorType_ = other.contributorType_;
    abbreviation_ = other.abbreviation_;
    name_ = other.name_;
    description_ = other.description_;
    deleted_ = other.deleted_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ExchangeMetadata Clone() {
    return new ExchangeMetadata(this);
  }

  /// <summary>Field number for the "exchange_id" field.</summary>
  public const int ExchangeIdFieldNumber = 1;
  private readonly static int ExchangeIdDefaultValue = 0;

  private int exchangeId_;
  public int ExchangeId {
    // While bit 1 is clear the stored value is ignored and 0 is returned, even if a value was
    // assigned before a clear.
    get { if ((_hasBits0 & 1) != 0) { return exchangeId_; } else { return ExchangeIdDefaultValue; } }
    set {
      // Any assignment, including 0, sets the bit, so an explicitly assigned 0 is still written on
      // the wire.
      _hasBits0 |= 1;
      exchangeId_ = value;
    }
  }
  /// <summary>Gets whether the "exchange_id" field is set</summary>
  public bool HasExchangeId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "exchange_id" field</summary>
  public void ClearExchangeId() {
    // Only the bit is cleared; exchangeId_ keeps its old value, hidden until the next assignment.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "contributor_type" field.</summary>
  public const int ContributorTypeFieldNumber = 2;
  private readonly static uint ContributorTypeDefaultValue = 0;

  private uint contributorType_;
  /// <summary>
  /// Holds the raw unsigned code typed as uint, not Types.ContributorType, so values outside the
  /// enum's 0 to 3 pass through unchecked and callers cast to the enum themselves.
  /// </summary>
  public uint ContributorType {
    get { if ((_hasBits0 & 2) != 0) { return contributorType_; } else { return ContributorTypeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      contributorType_ = value;
    }
  }
  /// <summary>Gets whether the "contributor_type" field is set</summary>
  public bool HasContributorType {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "contributor_type" field</summary>
  public void ClearContributorType() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "abbreviation" field.</summary>
  public const int AbbreviationFieldNumber = 3;
  private readonly static string AbbreviationDefaultValue = "";

  private string abbreviation_;
  public string Abbreviation {
    get { return abbreviation_ ?? AbbreviationDefaultValue; }
    set {
      // Null throws here; ClearAbbreviation is the way to unset, and an empty string counts as set
      // and is written.
      abbreviation_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "abbreviation" field is set</summary>
  public bool HasAbbreviation {
    get { return abbreviation_ != null; }
  }
  /// <summary>Clears the value of the "abbreviation" field</summary>
  public void ClearAbbreviation() {
    abbreviation_ = null;
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 4;
  private readonly static string NameDefaultValue = "";

  private string name_;
  public string Name {
    get { return name_ ?? NameDefaultValue; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "name" field is set</summary>
  public bool HasName {
    get { return name_ != null; }
  }
  /// <summary>Clears the value of the "name" field</summary>
  public void ClearName() {
    name_ = null;
  }

  /// <summary>Field number for the "description" field.</summary>
  public const int DescriptionFieldNumber = 5;
  private readonly static string DescriptionDefaultValue = "";

  private string description_;
  public string Description {
    get { return description_ ?? DescriptionDefaultValue; }
    set {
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
  public const int DeletedFieldNumber = 6;
  private readonly static bool DeletedDefaultValue = false;

  private bool deleted_;
  public bool Deleted {
    // Same scheme on bit 4: an explicit false counts as set and is written, while an unset flag
    // reads as false and is skipped.
    get { if ((_hasBits0 & 4) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
    set {
      _hasBits0 |= 4;
      deleted_ = value;
    }
  }
  /// <summary>Gets whether the "deleted" field is set</summary>
  public bool HasDeleted {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "deleted" field</summary>
  public void ClearDeleted() {
    _hasBits0 &= ~4;
  }

  public override bool Equals(object other) {
    return Equals(other as ExchangeMetadata);
  }

  public bool Equals(ExchangeMetadata other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an unset field equals one explicitly set to its default.
    if (ExchangeId != other.ExchangeId) return false;
    if (ContributorType != other.ContributorType) return false;
    if (Abbreviation != other.Abbreviation) return false;
    if (Name != other.Name) return false;
    if (Description != other.Description) return false;
    if (Deleted != other.Deleted) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasExchangeId) hash ^= ExchangeId.GetHashCode();
    if (HasContributorType) hash ^= ContributorType.GetHashCode();
    if (HasAbbreviation) hash ^= Abbreviation.GetHashCode();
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
    if (HasExchangeId) {
      // Tag 8 is field 1 with wire type 0 (varint); WriteSInt32 zigzag-encodes, so -1 becomes 1
      // and takes one byte instead of the ten a plain negative int32 varint needs.
      output.WriteRawTag(8);
      output.WriteSInt32(ExchangeId);
    }
    if (HasContributorType) {
      // Tag 16 is field 2 as a plain unsigned varint.
      output.WriteRawTag(16);
      output.WriteUInt32(ContributorType);
    }
    if (HasAbbreviation) {
      // Tags 26, 34 and 42 are fields 3, 4 and 5 with wire type 2, for example 3 << 3 | 2 = 26.
      output.WriteRawTag(26);
      output.WriteString(Abbreviation);
    }
    if (HasName) {
      output.WriteRawTag(34);
      output.WriteString(Name);
    }
    if (HasDescription) {
      output.WriteRawTag(42);
      output.WriteString(Description);
    }
    if (HasDeleted) {
      // Tag 48 is field 6 as a varint; a bool takes one byte, 0 or 1.
      output.WriteRawTag(48);
      output.WriteBool(Deleted);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasExchangeId) {
      // Each tag is a single byte because every field number here is below 16; an ExchangeId of
      // 300 zigzags to 600, a two-byte varint, so this adds 3.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(ExchangeId);
    }
    if (HasContributorType) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContributorType);
    }
    if (HasAbbreviation) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Abbreviation);
    }
    if (HasName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (HasDescription) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
    }
    if (HasDeleted) {
      // One tag byte plus one varint byte for the bool.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ExchangeMetadata other) {
    if (other == null) {
      return;
    }
    // Going through the setters sets the presence bit too, so merged fields show as present
    // afterwards.
    if (other.HasExchangeId) {
      ExchangeId = other.ExchangeId;
    }
    if (other.HasContributorType) {
      ContributorType = other.ContributorType;
    }
    if (other.HasAbbreviation) {
      Abbreviation = other.Abbreviation;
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
    // Unknown fields of both instances are combined, not replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group; stop and let the enclosing reader continue.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags not handled below are kept so a later write reproduces them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // ReadSInt32 undoes the zigzag encoding; if the tag appears twice, the last value wins.
          ExchangeId = input.ReadSInt32();
          break;
        }
        case 16: {
          ContributorType = input.ReadUInt32();
          break;
        }
        case 26: {
          Abbreviation = input.ReadString();
          break;
        }
        case 34: {
          Name = input.ReadString();
          break;
        }
        case 42: {
          Description = input.ReadString();
          break;
        }
        case 48: {
          Deleted = input.ReadBool();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the ExchangeMetadata message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Named codes for the contributor type; Undefined is 0, the value an unset ContributorType
    /// reads as.
    /// </summary>
    public enum ContributorType {
      [pbr::OriginalName("CONTRIBUTOR_TYPE_UNDEFINED")] Undefined = 0,
      [pbr::OriginalName("CONTRIBUTOR_TYPE_US_EQUITY_STYLE")] UsEquityStyle = 1,
      [pbr::OriginalName("CONTRIBUTOR_TYPE_OTC_STYLE")] OtcStyle = 2,
      [pbr::OriginalName("CONTRIBUTOR_TYPE_CLUSTER_STYLE")] ClusterStyle = 3,
    }

  }
  #endregion

}

}

#endregion Designer generated code
