/*
 * Describes one country as a protobuf message with six optional fields: a signed id, a name, a
 * description, an abbreviation, a country code and a deleted flag. Presence is tracked in two
 * ways. The integer and bool fields use bits 1 and 2 of _hasBits0, while each string field counts
 * as set when its backing string is non-null. Getters return 0, "" or false for unset fields, and
 * the writer, sizer, merger and hash code skip unset ones. Parsing goes through Parser or
 * MergeFrom(CodedInputStream) into InternalMergeFrom, and writing through WriteTo into
 * InternalWriteTo, with CalculateSize matching its byte count.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class CountryMetadata : pb::IMessage<CountryMetadata>, pb::IBufferMessage {
  private static readonly pb::MessageParser<CountryMetadata> _parser = new pb::MessageParser<CountryMetadata>(() => new CountryMetadata());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks country_id as set and bit 2 marks deleted; the string fields use null instead of a
  /// bit.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<CountryMetadata> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[32]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public CountryMetadata() {
    OnConstruction();
  }

  partial void OnConstruction();

  public CountryMetadata(CountryMetadata other) : this() {
    // Copying the string references is enough because .NET strings are immutable, and null
    // references carry over, keeping unset strings unset.
    _hasBits0 = other._hasBits0;
    countryId_ = other.countryId_;
    name_ = other.name_;
    description_ = other.description_;
    abbreviation_ = other.abbreviation_;
    countryCode_ = other.countryCode_;
    deleted_ = other.deleted_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public CountryMetadata Clone() {
    return new CountryMetadata(this);
  }

  /// <summary>Field number for the "country_id" field.</summary>
  public const int CountryIdFieldNumber = 1;
  private readonly static int CountryIdDefaultValue = 0;

  private int countryId_;
  public int CountryId {
    // Reads 0 while bit 1 is clear.
    get { if ((_hasBits0 & 1) != 0) { return countryId_; } else { return CountryIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      countryId_ = value;
    }
  }
  /// <summary>Gets whether the "country_id" field is set</summary>
  public bool HasCountryId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "country_id" field</summary>
  public void ClearCountryId() {
    // Clears only bit 1, so whether the deleted flag is set is unaffected.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 2;
  private readonly static string NameDefaultValue = "";

  private string name_;
  public string Name {
    // A null backing field means unset, and the getter turns it into "".
    get { return name_ ?? NameDefaultValue; }
    set {
      // Assigning null throws, so unsetting the name has to go through ClearName; assigning ""
      // marks the name as set, and HasName becomes true.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "name" field is set</summary>
  public bool HasName {
    get { return name_ != null; }
  }
  /// <summary>Clears the value of the "name" field</summary>
  public void ClearName() {
    // Setting the backing field to null returns the name to the unset state.
    name_ = null;
  }

  /// <summary>Field number for the "description" field.</summary>
  public const int DescriptionFieldNumber = 3;
  private readonly static string DescriptionDefaultValue = "";

  private string description_;
  public string Description {
    get { return description_ ?? DescriptionDefaultValue; }
    set {
      // Same rule as Name: null is rejected, and "" counts as set.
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

  /// <summary>Field number for the "abbreviation" field.</summary>
  public const int AbbreviationFieldNumber = 4;
  private readonly static string AbbreviationDefaultValue = "";

  private string abbreviation_;
  public string Abbreviation {
    get { return abbreviation_ ?? AbbreviationDefaultValue; }
    set {
      // Same rule as Name: null is rejected, and "" counts as set.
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

  /// <summary>Field number for the "country_code" field.</summary>
  public const int CountryCodeFieldNumber = 6;
  /// <summary>
  /// Country code uses field number 6 while deleted uses 5, so on the wire country code comes after
  /// deleted even though it is declared first here.
  /// </summary>
  private readonly static string CountryCodeDefaultValue = "";

  private string countryCode_;
  public string CountryCode {
    get { return countryCode_ ?? CountryCodeDefaultValue; }
    set {
      // Null is rejected here too; ClearCountryCode is the only way to unset the field.
      countryCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "country_code" field is set</summary>
  public bool HasCountryCode {
    get { return countryCode_ != null; }
  }
  /// <summary>Clears the value of the "country_code" field</summary>
  public void ClearCountryCode() {
    countryCode_ = null;
  }

  /// <summary>Field number for the "deleted" field.</summary>
  public const int DeletedFieldNumber = 5;
  /// <summary>
  /// The deleted flag is field 5 and tracks its presence with bit 2.
  /// </summary>
  private readonly static bool DeletedDefaultValue = false;

  private bool deleted_;
  public bool Deleted {
    // Reads false while bit 2 is clear, so an unset flag and an explicit false look the same
    // through this getter.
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
    // Clears only bit 2, leaving country_id's presence as it was.
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as CountryMetadata);
  }

  public bool Equals(CountryMetadata other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CountryId != other.CountryId) return false;
    // String comparisons go through the getters, so an unset name equals a name set to "".
    if (Name != other.Name) return false;
    if (Description != other.Description) return false;
    if (Abbreviation != other.Abbreviation) return false;
    if (CountryCode != other.CountryCode) return false;
    if (Deleted != other.Deleted) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasCountryId) hash ^= CountryId.GetHashCode();
    // Only set fields are hashed; each string is checked with its Has property first, because the
    // getter would return "" for an unset one.
    if (HasName) hash ^= Name.GetHashCode();
    if (HasDescription) hash ^= Description.GetHashCode();
    if (HasAbbreviation) hash ^= Abbreviation.GetHashCode();
    if (HasCountryCode) hash ^= CountryCode.GetHashCode();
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

  /// <summary>
  /// Fields are written in ascending field-number order, so deleted (5) goes out before country
  /// code (6).
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasCountryId) {
      output.WriteRawTag(8);
      // Zigzag encoding keeps negative ids short: -3 is encoded as 5, in one byte.
      output.WriteSInt32(CountryId);
    }
    if (HasName) {
      // Tag 18 is field 2 with the length-delimited wire type, (2 << 3) | 2; tags 26 and 34 are
      // fields 3 and 4 with the same wire type.
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    if (HasDescription) {
      output.WriteRawTag(26);
      output.WriteString(Description);
    }
    if (HasAbbreviation) {
      output.WriteRawTag(34);
      output.WriteString(Abbreviation);
    }
    if (HasDeleted) {
      // Tag 40 is field 5 with the varint wire type, (5 << 3) | 0.
      output.WriteRawTag(40);
      output.WriteBool(Deleted);
    }
    if (HasCountryCode) {
      // Tag 50 is field 6 with the length-delimited wire type, (6 << 3) | 2.
      output.WriteRawTag(50);
      output.WriteString(CountryCode);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasCountryId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(CountryId);
    }
    if (HasName) {
      // The string size includes its length prefix and UTF-8 bytes, so a six-character ASCII name
      // adds 1 + (1 + 6) = 8 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (HasDescription) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
    }
    if (HasAbbreviation) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Abbreviation);
    }
    if (HasCountryCode) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CountryCode);
    }
    if (HasDeleted) {
      // A bool always takes one tag byte and one value byte.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(CountryMetadata other) {
    if (other == null) {
      return;
    }
    // Each field is copied only when set in the other message, so unset fields there leave this
    // message's values in place.
    if (other.HasCountryId) {
      CountryId = other.CountryId;
    }
    if (other.HasName) {
      // HasName guarantees the other message's name is non-null here, so the setter's null check
      // passes.
      Name = other.Name;
    }
    if (other.HasDescription) {
      Description = other.Description;
    }
    if (other.HasAbbreviation) {
      Abbreviation = other.Abbreviation;
    }
    if (other.HasCountryCode) {
      CountryCode = other.CountryCode;
    }
    if (other.HasDeleted) {
      Deleted = other.Deleted;
    }
    // Unknown fields from both messages are combined.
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
        case 8: {
          // Read with zigzag decoding to match WriteSInt32; the setter marks bit 1.
          CountryId = input.ReadSInt32();
          break;
        }
        case 18: {
          // The parsed string goes through the setter, so even an empty name read from input
          // counts as set.
          Name = input.ReadString();
          break;
        }
        case 26: {
          Description = input.ReadString();
          break;
        }
        case 34: {
          Abbreviation = input.ReadString();
          break;
        }
        case 40: {
          // Parsing false still marks bit 2, so HasDeleted becomes true.
          Deleted = input.ReadBool();
          break;
        }
        case 50: {
          // Cases are independent, so tags may arrive in any order; a repeated tag overwrites the
          // earlier value.
          CountryCode = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
