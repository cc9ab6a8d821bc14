/*
 * Protobuf message describing one instrument-group entry, the element type of the report lists. It
 * holds several string fields, two bools, a zigzag-encoded long and a nested ContractMetadata
 * message. String fields use null to mean unset, while the bool and long fields use bits in
 * _hasBits0, and the nested message counts as present when it is non-null. The writer, the size
 * calculation, the hash and the merge all check presence the same way. Fields are written in
 * field-number order, so reserved1 (field 5) lands between cfi_code and contract_metadata, and
 * unrecognised tags are kept and written last.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class InstrumentGroupItem : pb::IMessage<InstrumentGroupItem>, pb::IBufferMessage {
  private static readonly pb::MessageParser<InstrumentGroupItem> _parser = new pb::MessageParser<InstrumentGroupItem>(() => new InstrumentGroupItem());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bits follow field-number order among the bit-tracked fields: reserved1 (5) uses 1, deleted (7)
  /// uses 2 and expiration_date (8) uses 4. The string and message fields do not use these bits.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<InstrumentGroupItem> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[16]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public InstrumentGroupItem() {
    OnConstruction();
  }

  partial void OnConstruction();

  public InstrumentGroupItem(InstrumentGroupItem other) : this() {
    // Copying the bits together with the raw values keeps unset bool and long fields unset in the
    // clone.
    _hasBits0 = other._hasBits0;
    id_ = other.id_;
    name_ = other.name_;
    description_ = other.description_;
    cfiCode_ = other.cfiCode_;
    // The nested message is cloned so the copy owns its own ContractMetadata. The strings are
    // immutable, so sharing their references is enough.
    contractMetadata_ = other.contractMetadata_ != null ? other.contractMetadata_.Clone() : null;
    deleted_ = other.deleted_;
    expirationDate_ = other.expirationDate_;
    maturityMonthYear_ = other.maturityMonthYear_;
    instrumentGroupName_ = other.instrumentGroupName_;
    reserved1_ = other.reserved1_;
    reserved2_ = other.reserved2_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public InstrumentGroupItem Clone() {
    return new InstrumentGroupItem(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  private readonly static string IdDefaultValue = "";

  /// <summary>
  /// Null means unset. The getter then returns the empty default and InternalWriteTo skips the
  /// field.
  /// </summary>
  private string id_;
  public string Id {
    get { return id_ ?? IdDefaultValue; }
    set {
      // CheckNotNull throws on null, so ClearId is the only way to unset this field.
      id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "id" field is set</summary>
  public bool HasId {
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

  /// <summary>Field number for the "contract_metadata" field.</summary>
  public const int ContractMetadataFieldNumber = 6;
  /// <summary>
  /// Unlike the other fields it has no Has or Clear member: it is present when non-null, and
  /// assigning null unsets it.
  /// </summary>
  private global::Metadata2.ContractMetadata contractMetadata_;
  public global::Metadata2.ContractMetadata ContractMetadata {
    get { return contractMetadata_; }
    set {
      // Null is accepted here, unlike the string setters.
      contractMetadata_ = value;
    }
  }

  /// <summary>Field number for the "deleted" field.</summary>
  public const int DeletedFieldNumber = 7;
  private readonly static bool DeletedDefaultValue = false;

  private bool deleted_;
  public bool Deleted {
    // Reads bit 2. While the bit is clear, a stored true is hidden and false is returned.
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
    // Only bit 4 is dropped. expirationDate_ keeps its old value, but the getter no longer returns
    // it.
    _hasBits0 &= ~4;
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

  /// <summary>Field number for the "reserved1" field.</summary>
  public const int Reserved1FieldNumber = 5;
  private readonly static bool Reserved1DefaultValue = false;

  private bool reserved1_;
  public bool Reserved1 {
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

  /// <summary>Field number for the "reserved2" field.</summary>
  public const int Reserved2FieldNumber = 11;
  private readonly static string Reserved2DefaultValue = "";

  private string reserved2_;
  public string Reserved2 {
    get { return reserved2_ ?? Reserved2DefaultValue; }
    set {
      reserved2_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "reserved2" field is set</summary>
  public bool HasReserved2 {
    get { return reserved2_ != null; }
  }
  /// <summary>Clears the value of the "reserved2" field</summary>
  public void ClearReserved2() {
    reserved2_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as InstrumentGroupItem);
  }

  public bool Equals(InstrumentGroupItem other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Strings are compared through the getters, so a cleared string equals one set to the empty
    // string.
    if (Id != other.Id) return false;
    if (Name != other.Name) return false;
    if (Description != other.Description) return false;
    if (CfiCode != other.CfiCode) return false;
    // object.Equals treats two nulls as equal and a null against a non-null as unequal before it
    // calls the message's own Equals.
    if (!object.Equals(ContractMetadata, other.ContractMetadata)) return false;
    if (Deleted != other.Deleted) return false;
    if (ExpirationDate != other.ExpirationDate) return false;
    if (MaturityMonthYear != other.MaturityMonthYear) return false;
    if (InstrumentGroupName != other.InstrumentGroupName) return false;
    if (Reserved1 != other.Reserved1) return false;
    if (Reserved2 != other.Reserved2) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasId) hash ^= Id.GetHashCode();
    if (HasName) hash ^= Name.GetHashCode();
    if (HasDescription) hash ^= Description.GetHashCode();
    if (HasCfiCode) hash ^= CfiCode.GetHashCode();
    // Only present fields feed the hash, each XORed into a value that starts at 1.
    if (contractMetadata_ != null) hash ^= ContractMetadata.GetHashCode();
    if (HasDeleted) hash ^= Deleted.GetHashCode();
    if (HasExpirationDate) hash ^= ExpirationDate.GetHashCode();
    if (HasMaturityMonthYear) hash ^= MaturityMonthYear.GetHashCode();
    if (HasInstrumentGroupName) hash ^= InstrumentGroupName.GetHashCode();
    if (HasReserved1) hash ^= Reserved1.GetHashCode();
    if (HasReserved2) hash ^= Reserved2.GetHashCode();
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
    if (HasId) {
      // Tag 10 is field 1 with wire type 2, so the string goes out as a length prefix followed by
      // its UTF-8 bytes.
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
      // Tag 40 = (5 << 3) | 0 writes reserved1 as a varint here, before contract_metadata, to keep
      // the fields in field-number order.
      output.WriteRawTag(40);
      output.WriteBool(Reserved1);
    }
    if (contractMetadata_ != null) {
      // Tag 50 is field 6, length-delimited. WriteMessage writes the nested message's size and
      // then its bytes.
      output.WriteRawTag(50);
      output.WriteMessage(ContractMetadata);
    }
    if (HasDeleted) {
      output.WriteRawTag(56);
      output.WriteBool(Deleted);
    }
    if (HasExpirationDate) {
      output.WriteRawTag(64);
      // Tag 64 is field 8 as a varint. WriteSInt64 zigzag-encodes the value, so -1 takes one byte
      // instead of the ten that a plain int64 varint needs.
      output.WriteSInt64(ExpirationDate);
    }
    if (HasMaturityMonthYear) {
      output.WriteRawTag(74);
      output.WriteString(MaturityMonthYear);
    }
    if (HasInstrumentGroupName) {
      output.WriteRawTag(82);
      output.WriteString(InstrumentGroupName);
    }
    if (HasReserved2) {
      output.WriteRawTag(90);
      // Tag 90 is field 11, length-delimited.
      output.WriteString(Reserved2);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasId) {
      // Every field number here is at most 15, so each tag fits in one byte, and ComputeStringSize
      // adds the length prefix plus the UTF-8 bytes.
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
    if (contractMetadata_ != null) {
      // ComputeMessageSize includes the nested message's own length prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContractMetadata);
    }
    if (HasDeleted) {
      // A bool is one tag byte plus one value byte.
      size += 1 + 1;
    }
    if (HasExpirationDate) {
      // ExpirationDate = 100 zigzags to 200, which needs two varint bytes, so this adds 3.
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ExpirationDate);
    }
    if (HasMaturityMonthYear) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(MaturityMonthYear);
    }
    if (HasInstrumentGroupName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(InstrumentGroupName);
    }
    if (HasReserved1) {
      size += 1 + 1;
    }
    if (HasReserved2) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Reserved2);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(InstrumentGroupItem other) {
    if (other == null) {
      return;
    }
    // Only fields that are present in other overwrite this message. A set string replaces the
    // current value even when it is empty.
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
    // The nested message is merged field by field rather than replaced. An empty one is created
    // first if this side has none, so other's ContractMetadata object is never shared.
    if (other.contractMetadata_ != null) {
      if (contractMetadata_ == null) {
        ContractMetadata = new global::Metadata2.ContractMetadata();
      }
      ContractMetadata.MergeFrom(other.ContractMetadata);
    }
    if (other.HasDeleted) {
      Deleted = other.Deleted;
    }
    if (other.HasExpirationDate) {
      ExpirationDate = other.ExpirationDate;
    }
    if (other.HasMaturityMonthYear) {
      MaturityMonthYear = other.MaturityMonthYear;
    }
    if (other.HasInstrumentGroupName) {
      InstrumentGroupName = other.InstrumentGroupName;
    }
    if (other.HasReserved1) {
      Reserved1 = other.Reserved1;
    }
    if (other.HasReserved2) {
      Reserved2 = other.Reserved2;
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
          // Unknown tags, including any field number not handled below, are kept rather than
          // dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A later occurrence of the same tag overwrites the value read earlier.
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
        case 50: {
          // Repeated occurrences of field 6 are merged into the same nested message instead of
          // replacing it, matching MergeFrom above.
          if (contractMetadata_ == null) {
            ContractMetadata = new global::Metadata2.ContractMetadata();
          }
          input.ReadMessage(ContractMetadata);
          break;
        }
        case 56: {
          Deleted = input.ReadBool();
          break;
        }
        case 64: {
          // ReadSInt64 undoes the zigzag encoding that WriteSInt64 applies.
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
        case 90: {
          Reserved2 = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
