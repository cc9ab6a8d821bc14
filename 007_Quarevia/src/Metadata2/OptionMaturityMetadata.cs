/*
 * Holds the descriptive record of one option maturity and converts it to and from protobuf binary
 * form. It covers text fields such as id, name, description and CFI code, boolean flags, an
 * expiration given both as a zigzag-encoded integer and as a Timestamp message, and listing period
 * settings. String fields track presence by being null, the six scalar fields by bits in
 * _hasBits0, and the Timestamp by a null reference. InternalWriteTo emits fields in ascending
 * field number and CalculateSize must add up to the same bytes. InternalMergeFrom accepts fields
 * in any order: later scalars overwrite earlier ones, later Timestamps merge into the existing
 * one, and unknown tags are kept and written back last.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OptionMaturityMetadata : pb::IMessage<OptionMaturityMetadata>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OptionMaturityMetadata> _parser = new pb::MessageParser<OptionMaturityMetadata>(() => new OptionMaturityMetadata());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 is Reserved1, 2 Deleted, 4 ExpirationDate, 8 InstrumentGroupEmpty, 16
  /// ListingPeriodType and 32 ListingPeriodValue; string and message fields use null instead.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<OptionMaturityMetadata> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[13]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OptionMaturityMetadata() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Strings are immutable and can be shared, but the Timestamp is cloned so changing the copy's
  /// expiration does not change the source.
  /// </summary>
  public OptionMaturityMetadata(OptionMaturityMetadata other) : this() {
    _hasBits0 = other._hasBits0;
    id_ = other.id_;
    name_ = other.name_;
    description_ = other.description_;
    cfiCode_ = other.cfiCode_;
    deleted_ = other.deleted_;
    expirationDate_ = other.expirationDate_;
    expirationUtcTimestamp_ = other.expirationUtcTimestamp_ != null ? other.expirationUtcTimestamp_.Clone() : null;
    maturityMonthYear_ = other.maturityMonthYear_;
    instrumentGroupName_ = other.instrumentGroupName_;
    instrumentGroupEmpty_ = other.instrumentGroupEmpty_;
    listingPeriodType_ = other.listingPeriodType_;
    listingPeriodValue_ = other.listingPeriodValue_;
    reserved1_ = other.reserved1_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OptionMaturityMetadata Clone() {
    return new OptionMaturityMetadata(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  private readonly static string IdDefaultValue = "";

  private string id_;
  public string Id {
    // An unset Id reads as the empty default; HasId is the only way to tell unset from set to
    // empty.
    get { return id_ ?? IdDefaultValue; }
    set {
      // Null is rejected with ArgumentNullException; ClearId is the way to unset the field.
      id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "id" field is set</summary>
  public bool HasId {
    // Presence means the field is non-null, so an Id set to the empty string still counts as set
    // and is written.
    get { return id_ != null; }
  }
  /// <summary>Clears the value of the "id" field</summary>
  public void ClearId() {
    id_ = null;
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 2;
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
  public const int DescriptionFieldNumber = 3;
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

  /// <summary>Field number for the "cfi_code" field.</summary>
  public const int CfiCodeFieldNumber = 4;
  private readonly static string CfiCodeDefaultValue = "";

  private string cfiCode_;
  public string CfiCode {
    get { return cfiCode_ ?? CfiCodeDefaultValue; }
    set {
      cfiCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "cfi_code" field is set</summary>
  public bool HasCfiCode {
    get { return cfiCode_ != null; }
  }
  /// <summary>Clears the value of the "cfi_code" field</summary>
  public void ClearCfiCode() {
    cfiCode_ = null;
  }

  /// <summary>Field number for the "deleted" field.</summary>
  public const int DeletedFieldNumber = 7;
  private readonly static bool DeletedDefaultValue = false;

  private bool deleted_;
  public bool Deleted {
    // Deleted uses bit 2 of _hasBits0, so an explicit false is still reported by HasDeleted and
    // serialized.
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

  /// <summary>Field number for the "expiration_date" field.</summary>
  public const int ExpirationDateFieldNumber = 8;
  private readonly static long ExpirationDateDefaultValue = 0L;

  private long expirationDate_;
  public long ExpirationDate {
    // Serialized with zigzag encoding through the SInt64 calls, so small negative values stay
    // short: -1 goes on the wire as 1, in one byte.
    get { if ((_hasBits0 & 4) != 0) { return expirationDate_; } else { return ExpirationDateDefaultValue; } }
    set {
      _hasBits0 |= 4;
      expirationDate_ = value;
    }
  }
  /// <summary>Gets whether the "expiration_date" field is set</summary>
  public bool HasExpirationDate {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "expiration_date" field</summary>
  public void ClearExpirationDate() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "expiration_utc_timestamp" field.</summary>
  public const int ExpirationUtcTimestampFieldNumber = 20;
  private global::Google.Protobuf.WellKnownTypes.Timestamp expirationUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp ExpirationUtcTimestamp {
    // There is no presence bit here: a null reference means unset, and assigning null clears the
    // field, unlike the string setters, which reject null.
    get { return expirationUtcTimestamp_; }
    set {
      expirationUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "maturity_month_year" field.</summary>
  public const int MaturityMonthYearFieldNumber = 9;
  private readonly static string MaturityMonthYearDefaultValue = "";

  private string maturityMonthYear_;
  public string MaturityMonthYear {
    get { return maturityMonthYear_ ?? MaturityMonthYearDefaultValue; }
    set {
      maturityMonthYear_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "maturity_month_year" field is set</summary>
  public bool HasMaturityMonthYear {
    get { return maturityMonthYear_ != null; }
  }
  /// <summary>Clears the value of the "maturity_month_year" field</summary>
  public void ClearMaturityMonthYear() {
    maturityMonthYear_ = null;
  }

  /// <summary>Field number for the "instrument_group_name" field.</summary>
  public const int InstrumentGroupNameFieldNumber = 10;
  private readonly static string InstrumentGroupNameDefaultValue = "";

  private string instrumentGroupName_;
  public string InstrumentGroupName {
    get { return instrumentGroupName_ ?? InstrumentGroupNameDefaultValue; }
    set {
      instrumentGroupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "instrument_group_name" field is set</summary>
  public bool HasInstrumentGroupName {
    get { return instrumentGroupName_ != null; }
  }
  /// <summary>Clears the value of the "instrument_group_name" field</summary>
  public void ClearInstrumentGroupName() {
    instrumentGroupName_ = null;
  }

  /// <summary>Field number for the "instrument_group_empty" field.</summary>
  public const int InstrumentGroupEmptyFieldNumber = 17;
  private readonly static bool InstrumentGroupEmptyDefaultValue = false;

  private bool instrumentGroupEmpty_;
  public bool InstrumentGroupEmpty {
    // Bit 8 tracks this flag independently of InstrumentGroupName, so either can be set without
    // the other.
    get { if ((_hasBits0 & 8) != 0) { return instrumentGroupEmpty_; } else { return InstrumentGroupEmptyDefaultValue; } }
    set {
      _hasBits0 |= 8;
      instrumentGroupEmpty_ = value;
    }
  }
  /// <summary>Gets whether the "instrument_group_empty" field is set</summary>
  public bool HasInstrumentGroupEmpty {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "instrument_group_empty" field</summary>
  public void ClearInstrumentGroupEmpty() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "listing_period_type" field.</summary>
  public const int ListingPeriodTypeFieldNumber = 18;
  private readonly static uint ListingPeriodTypeDefaultValue = 0;

  private uint listingPeriodType_;
  public uint ListingPeriodType {
    // Held as a plain uint with no range check on assignment or when parsed.
    get { if ((_hasBits0 & 16) != 0) { return listingPeriodType_; } else { return ListingPeriodTypeDefaultValue; } }
    set {
      _hasBits0 |= 16;
      listingPeriodType_ = value;
    }
  }
  /// <summary>Gets whether the "listing_period_type" field is set</summary>
  public bool HasListingPeriodType {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "listing_period_type" field</summary>
  public void ClearListingPeriodType() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "listing_period_value" field.</summary>
  public const int ListingPeriodValueFieldNumber = 19;
  private readonly static uint ListingPeriodValueDefaultValue = 0;

  private uint listingPeriodValue_;
  public uint ListingPeriodValue {
    get { if ((_hasBits0 & 32) != 0) { return listingPeriodValue_; } else { return ListingPeriodValueDefaultValue; } }
    set {
      _hasBits0 |= 32;
      listingPeriodValue_ = value;
    }
  }
  /// <summary>Gets whether the "listing_period_value" field is set</summary>
  public bool HasListingPeriodValue {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "listing_period_value" field</summary>
  public void ClearListingPeriodValue() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "reserved1" field.</summary>
  public const int Reserved1FieldNumber = 5;
  private readonly static bool Reserved1DefaultValue = false;

  private bool reserved1_;
  public bool Reserved1 {
    // Reserved1 takes bit 1 although its field number is 5; the bits do not follow field-number
    // order, and the next unused bit in this class is 64.
    get { if ((_hasBits0 & 1) != 0) { return reserved1_; } else { return Reserved1DefaultValue; } }
    set {
      _hasBits0 |= 1;
      reserved1_ = value;
    }
  }
  /// <summary>Gets whether the "reserved1" field is set</summary>
  public bool HasReserved1 {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "reserved1" field</summary>
  public void ClearReserved1() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as OptionMaturityMetadata);
  }

  public bool Equals(OptionMaturityMetadata other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an unset field equals one set to its default value.
    if (Id != other.Id) return false;
    if (Name != other.Name) return false;
    if (Description != other.Description) return false;
    if (CfiCode != other.CfiCode) return false;
    if (Deleted != other.Deleted) return false;
    if (ExpirationDate != other.ExpirationDate) return false;
    // object.Equals handles either Timestamp being null and otherwise uses the Timestamp's own
    // value equality.
    if (!object.Equals(ExpirationUtcTimestamp, other.ExpirationUtcTimestamp)) return false;
    if (MaturityMonthYear != other.MaturityMonthYear) return false;
    if (InstrumentGroupName != other.InstrumentGroupName) return false;
    if (InstrumentGroupEmpty != other.InstrumentGroupEmpty) return false;
    if (ListingPeriodType != other.ListingPeriodType) return false;
    if (ListingPeriodValue != other.ListingPeriodValue) return false;
    if (Reserved1 != other.Reserved1) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only set fields are mixed in with XOR; the Timestamp is included when its reference is
    // non-null.
    if (HasId) hash ^= Id.GetHashCode();
    if (HasName) hash ^= Name.GetHashCode();
    if (HasDescription) hash ^= Description.GetHashCode();
    if (HasCfiCode) hash ^= CfiCode.GetHashCode();
    if (HasDeleted) hash ^= Deleted.GetHashCode();
    if (HasExpirationDate) hash ^= ExpirationDate.GetHashCode();
    if (expirationUtcTimestamp_ != null) hash ^= ExpirationUtcTimestamp.GetHashCode();
    if (HasMaturityMonthYear) hash ^= MaturityMonthYear.GetHashCode();
    if (HasInstrumentGroupName) hash ^= InstrumentGroupName.GetHashCode();
    if (HasInstrumentGroupEmpty) hash ^= InstrumentGroupEmpty.GetHashCode();
    if (HasListingPeriodType) hash ^= ListingPeriodType.GetHashCode();
    if (HasListingPeriodValue) hash ^= ListingPeriodValue.GetHashCode();
    if (HasReserved1) hash ^= Reserved1.GetHashCode();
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
  /// Writes in field-number order, which puts Reserved1 (5) before Deleted (7) and the Timestamp
  /// (20) last, though the properties are declared in another order.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasId) {
      output.WriteRawTag(10);
      output.WriteString(Id);
    }
    if (HasName) {
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    if (HasDescription) {
      output.WriteRawTag(26);
      output.WriteString(Description);
    }
    if (HasCfiCode) {
      output.WriteRawTag(34);
      output.WriteString(CfiCode);
    }
    if (HasReserved1) {
      // Tag 40 is field 5 with varint wire type: 5 << 3 = 40.
      output.WriteRawTag(40);
      output.WriteBool(Reserved1);
    }
    if (HasDeleted) {
      output.WriteRawTag(56);
      output.WriteBool(Deleted);
    }
    if (HasExpirationDate) {
      output.WriteRawTag(64);
      // Tag 64 is field 8 with varint wire type; the value is zigzag-mapped before varint coding.
      output.WriteSInt64(ExpirationDate);
    }
    // Tag 74 is field 9 shifted by three with wire type 2, so the string is written as a length
    // prefix followed by its UTF-8 bytes.
    if (HasMaturityMonthYear) {
      output.WriteRawTag(74);
      output.WriteString(MaturityMonthYear);
    }
    if (HasInstrumentGroupName) {
      output.WriteRawTag(82);
      output.WriteString(InstrumentGroupName);
    }
    if (HasInstrumentGroupEmpty) {
      // Field 17 with wire type 0 gives 136, which exceeds 127 and so is written as the two varint
      // bytes 136 and 1.
      output.WriteRawTag(136, 1);
      output.WriteBool(InstrumentGroupEmpty);
    }
    if (HasListingPeriodType) {
      output.WriteRawTag(144, 1);
      output.WriteUInt32(ListingPeriodType);
    }
    if (HasListingPeriodValue) {
      output.WriteRawTag(152, 1);
      output.WriteUInt32(ListingPeriodValue);
    }
    if (expirationUtcTimestamp_ != null) {
      // Field 20 with wire type 2 gives 162, written as bytes 162 and 1; WriteMessage then writes
      // the Timestamp's length before its body.
      output.WriteRawTag(162, 1);
      output.WriteMessage(ExpirationUtcTimestamp);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must equal the byte count InternalWriteTo produces; the summing order differs from the write
  /// order, but the total is the same.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
    }
    if (HasName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (HasDescription) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
    }
    if (HasCfiCode) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CfiCode);
    }
    if (HasDeleted) {
      // One tag byte plus one byte for the bool.
      size += 1 + 1;
    }
    if (HasExpirationDate) {
      // ComputeSInt64Size measures the zigzag form; for example, -64 maps to 127, which fits in
      // one byte, giving 2.
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ExpirationDate);
    }
    if (expirationUtcTimestamp_ != null) {
      // Two tag bytes for field 20, plus the Timestamp's length prefix and body.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ExpirationUtcTimestamp);
    }
    if (HasMaturityMonthYear) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(MaturityMonthYear);
    }
    if (HasInstrumentGroupName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(InstrumentGroupName);
    }
    if (HasInstrumentGroupEmpty) {
      // Two tag bytes for field 17, plus one bool byte.
      size += 2 + 1;
    }
    if (HasListingPeriodType) {
      // Fields 18 and 19 also need two-byte tags; for example, ListingPeriodType 3 adds 2 + 1 = 3
      // bytes.
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ListingPeriodType);
    }
    if (HasListingPeriodValue) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ListingPeriodValue);
    }
    if (HasReserved1) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies only the fields set in other; fields unset there leave this message's values unchanged.
  /// </summary>
  public void MergeFrom(OptionMaturityMetadata other) {
    if (other == null) {
      return;
    }
    if (other.HasId) {
      Id = other.Id;
    }
    if (other.HasName) {
      Name = other.Name;
    }
    if (other.HasDescription) {
      Description = other.Description;
    }
    if (other.HasCfiCode) {
      CfiCode = other.CfiCode;
    }
    if (other.HasDeleted) {
      Deleted = other.Deleted;
    }
    if (other.HasExpirationDate) {
      ExpirationDate = other.ExpirationDate;
    }
    // The Timestamp is merged field by field into any existing one rather than replaced; it is
    // created empty first when absent.
    if (other.expirationUtcTimestamp_ != null) {
      if (expirationUtcTimestamp_ == null) {
        ExpirationUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      ExpirationUtcTimestamp.MergeFrom(other.ExpirationUtcTimestamp);
    }
    if (other.HasMaturityMonthYear) {
      MaturityMonthYear = other.MaturityMonthYear;
    }
    if (other.HasInstrumentGroupName) {
      InstrumentGroupName = other.InstrumentGroupName;
    }
    if (other.HasInstrumentGroupEmpty) {
      InstrumentGroupEmpty = other.InstrumentGroupEmpty;
    }
    if (other.HasListingPeriodType) {
      ListingPeriodType = other.ListingPeriodType;
    }
    if (other.HasListingPeriodValue) {
      ListingPeriodValue = other.ListingPeriodValue;
    }
    if (other.HasReserved1) {
      Reserved1 = other.Reserved1;
    }
    // Unknown fields from other are added to this message's set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // A tag with wire type 4 ends a group; returning here leaves it for the enclosing parser.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognized tags, and known field numbers sent with unexpected wire types, go to
          // _unknownFields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          Id = input.ReadString();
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
        case 34: {
          CfiCode = input.ReadString();
          break;
        }
        case 40: {
          Reserved1 = input.ReadBool();
          break;
        }
        case 56: {
          Deleted = input.ReadBool();
          break;
        }
        case 64: {
          // Reads the zigzag varint written by WriteSInt64 and maps it back to a signed value.
          ExpirationDate = input.ReadSInt64();
          break;
        }
        case 74: {
          MaturityMonthYear = input.ReadString();
          break;
        }
        case 82: {
          InstrumentGroupName = input.ReadString();
          break;
        }
        // ReadTag returns the decoded tag, so the two bytes written as 136 and 1 arrive here as
        // 136.
        case 136: {
          InstrumentGroupEmpty = input.ReadBool();
          break;
        }
        case 144: {
          ListingPeriodType = input.ReadUInt32();
          break;
        }
        case 152: {
          ListingPeriodValue = input.ReadUInt32();
          break;
        }
        case 162: {
          // When field 20 appears more than once in the input, each occurrence merges into the
          // Timestamp already read instead of replacing it.
          if (expirationUtcTimestamp_ == null) {
            ExpirationUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(ExpirationUtcTimestamp);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
