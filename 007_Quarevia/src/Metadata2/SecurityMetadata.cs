#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {
  #region Messages
  /// <summary>
  /// Reference data for one instrument. Presence is tracked per field: strings and sub-messages by
  /// null, numeric and bool fields by bits in _hasBits0. A getter on an unset field returns the
  /// default, so use the Has… members to tell "unset" from "set to the default".
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class SecurityMetadata : pb::IMessage<SecurityMetadata>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser for all parsing. Its factory makes a fresh empty instance each time, so
    /// parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<SecurityMetadata> _parser = new pb::MessageParser<SecurityMetadata>(() => new SecurityMetadata());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits: 1 is TickSize, 2 is TickValue, 4 is PeriodType, 8 is PeriodValue, and 16 is
    /// Deleted. A new bit must not overlap these, or setting one field would mark another as
    /// present.
    /// </summary>
    private int _hasBits0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SecurityMetadata> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 31 is this message's position in the file descriptor's message list. It must stay in
      // step with the generated reflection data.
      get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[31]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SecurityMetadata() {
    }

    /// <summary>
    /// Deep copy. Strings are immutable, so sharing them is enough. The two sub-messages and both
    /// repeated lists are cloned, so changing the copy never reaches the source. The presence bits
    /// come first so the copy keeps the same set or unset state.
    /// </summary>
    public SecurityMetadata(SecurityMetadata other) : this() {
      _hasBits0 = other._hasBits0;
      securityId_ = other.securityId_;
      name_ = other.name_;
      description_ = other.description_;
      cfiCode_ = other.cfiCode_;
      currency_ = other.currency_;
      tickSize_ = other.tickSize_;
      tickValue_ = other.tickValue_;
      periodType_ = other.periodType_;
      periodValue_ = other.periodValue_;
      // A null sub-message means "not present" and stays null, rather than becoming an empty
      // instance.
      contractSizeInUnits_ = other.contractSizeInUnits_ != null ? other.contractSizeInUnits_.Clone() : null;
      contractSizeUnit_ = other.contractSizeUnit_ != null ? other.contractSizeUnit_.Clone() : null;
      contributorParameters_ = other.contributorParameters_.Clone();
      symbolId_ = other.symbolId_;
      sourceInstrumentGroupName_ = other.sourceInstrumentGroupName_;
      processingMetadata_ = other.processingMetadata_.Clone();
      deleted_ = other.deleted_;
      // Unknown fields are carried along, so a round trip keeps data this type does not recognise.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public SecurityMetadata Clone() {
      return new SecurityMetadata(this);
    }

    /// <summary>Field number for the "security_id" field.</summary>
    public const int SecurityIdFieldNumber = 1;
    private static readonly string SecurityIdDefaultValue = "";

    private string securityId_;
    /// <summary>
    /// Security ID. (Mandatory) (Maximum size up to 128 chars in UTF-8.)
    /// </summary>
    public string SecurityId {
      // Unset reads as "". Call HasSecurityId to tell an absent value from an explicit empty
      // string.
      get { return securityId_ ?? SecurityIdDefaultValue; }
      set {
        // Null is rejected with an exception. Use ClearSecurityId to unset the field.
        securityId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "security_id" field is set</summary>
    public bool HasSecurityId {
      get { return securityId_ != null; }
    }
    /// <summary>Clears the value of the "security_id" field</summary>
    public void ClearSecurityId() {
      securityId_ = null;
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 14;
    private static readonly string NameDefaultValue = "";

    private string name_;
    /// <summary>
    /// Name (Short Name) of the Security
    /// </summary>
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
    public const int DescriptionFieldNumber = 15;
    private static readonly string DescriptionDefaultValue = "";

    private string description_;
    /// <summary>
    /// Description (Long Name) of the Security
    /// </summary>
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
    public const int CfiCodeFieldNumber = 2;
    private static readonly string CfiCodeDefaultValue = "";

    private string cfiCode_;
    /// <summary>
    /// Classification of Financial Instruments ISO 10962
    /// </summary>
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

    /// <summary>Field number for the "currency" field.</summary>
    public const int CurrencyFieldNumber = 3;
    private static readonly string CurrencyDefaultValue = "";

    private string currency_;
    [global::System.ObsoleteAttribute]
    public string Currency {
      get { return currency_ ?? CurrencyDefaultValue; }
      set {
        currency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "currency" field is set</summary>
    [global::System.ObsoleteAttribute]
    public bool HasCurrency {
      get { return currency_ != null; }
    }
    /// <summary>Clears the value of the "currency" field</summary>
    [global::System.ObsoleteAttribute]
    public void ClearCurrency() {
      currency_ = null;
    }

    /// <summary>Field number for the "tick_size" field.</summary>
    public const int TickSizeFieldNumber = 4;
    private static readonly double TickSizeDefaultValue = 0D;

    private double tickSize_;
    [global::System.ObsoleteAttribute]
    public double TickSize {
      // Reads return 0 unless bit 1 is set, even if tickSize_ still holds an older value left
      // after ClearTickSize.
      get { if ((_hasBits0 & 1) != 0) { return tickSize_; } else { return TickSizeDefaultValue; } }
      set {
        _hasBits0 |= 1;
        tickSize_ = value;
      }
    }
    /// <summary>Gets whether the "tick_size" field is set</summary>
    [global::System.ObsoleteAttribute]
    public bool HasTickSize {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "tick_size" field</summary>
    [global::System.ObsoleteAttribute]
    public void ClearTickSize() {
      // Only the presence bit is cleared. The stored double stays, but it is hidden by the getter
      // and skipped on write.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "tick_value" field.</summary>
    public const int TickValueFieldNumber = 5;
    private static readonly double TickValueDefaultValue = 0D;

    private double tickValue_;
    [global::System.ObsoleteAttribute]
    public double TickValue {
      get { if ((_hasBits0 & 2) != 0) { return tickValue_; } else { return TickValueDefaultValue; } }
      set {
        _hasBits0 |= 2;
        tickValue_ = value;
      }
    }
    /// <summary>Gets whether the "tick_value" field is set</summary>
    [global::System.ObsoleteAttribute]
    public bool HasTickValue {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "tick_value" field</summary>
    [global::System.ObsoleteAttribute]
    public void ClearTickValue() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "period_type" field.</summary>
    public const int PeriodTypeFieldNumber = 6;
    private static readonly uint PeriodTypeDefaultValue = 0;

    private uint periodType_;
    /// <summary>
    /// DEPRECATED: Specify option value instead. The type of the period this instrument represents (monthly, daily, weekly, clip, etc.) If
    /// specified as clip (0 or 4), the instrument may be an option - if so ProductReference must point to another instrument
    /// that contains the option chain under the root period.
    /// </summary>
    [global::System.ObsoleteAttribute]
    public uint PeriodType {
      get { if ((_hasBits0 & 4) != 0) { return periodType_; } else { return PeriodTypeDefaultValue; } }
      set {
        _hasBits0 |= 4;
        periodType_ = value;
      }
    }
    /// <summary>Gets whether the "period_type" field is set</summary>
    [global::System.ObsoleteAttribute]
    public bool HasPeriodType {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "period_type" field</summary>
    [global::System.ObsoleteAttribute]
    public void ClearPeriodType() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "period_value" field.</summary>
    public const int PeriodValueFieldNumber = 7;
    private static readonly uint PeriodValueDefaultValue = 0;

    private uint periodValue_;
    /// <summary>
    /// DEPRECATED: Specify option value instead. The period value of the instrument. Having value of more than one is rarely used but
    /// could be the case where two day contract is listed.
    /// </summary>
    [global::System.ObsoleteAttribute]
    public uint PeriodValue {
      get { if ((_hasBits0 & 8) != 0) { return periodValue_; } else { return PeriodValueDefaultValue; } }
      set {
        _hasBits0 |= 8;
        periodValue_ = value;
      }
    }
    /// <summary>Gets whether the "period_value" field is set</summary>
    [global::System.ObsoleteAttribute]
    public bool HasPeriodValue {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "period_value" field</summary>
    [global::System.ObsoleteAttribute]
    public void ClearPeriodValue() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "contract_size_in_units" field.</summary>
    public const int ContractSizeInUnitsFieldNumber = 8;
    /// <summary>
    /// No presence bit here: null means absent. The setter accepts null, which clears the field.
    /// </summary>
    private global::Quarevia.Decimal contractSizeInUnits_;
    [global::System.ObsoleteAttribute]
    public global::Quarevia.Decimal ContractSizeInUnits {
      get { return contractSizeInUnits_; }
      set {
        contractSizeInUnits_ = value;
      }
    }

    /// <summary>Field number for the "contract_size_unit" field.</summary>
    public const int ContractSizeUnitFieldNumber = 9;
    private global::Shared1.Text contractSizeUnit_;
    [global::System.ObsoleteAttribute]
    public global::Shared1.Text ContractSizeUnit {
      get { return contractSizeUnit_; }
      set {
        contractSizeUnit_ = value;
      }
    }

    /// <summary>Field number for the "contributor_parameters" field.</summary>
    public const int ContributorParametersFieldNumber = 10;
    /// <summary>
    /// Tag 82 is field 10 with wire type 2 (10 &lt;&lt; 3 | 2), the length-delimited form each list
    /// element is written with.
    /// </summary>
    private static readonly pb::FieldCodec<global::MetadataAdmin2.ContributorParameters> _repeated_contributorParameters_codec
        = pb::FieldCodec.ForMessage(82, global::MetadataAdmin2.ContributorParameters.Parser);
    /// <summary>
    /// Read-only list reference. Callers change its contents in place, and an empty list writes
    /// nothing.
    /// </summary>
    private readonly pbc::RepeatedField<global::MetadataAdmin2.ContributorParameters> contributorParameters_ = new pbc::RepeatedField<global::MetadataAdmin2.ContributorParameters>();
    public pbc::RepeatedField<global::MetadataAdmin2.ContributorParameters> ContributorParameters {
      get { return contributorParameters_; }
    }

    /// <summary>Field number for the "symbol_id" field.</summary>
    public const int SymbolIdFieldNumber = 11;
    private static readonly string SymbolIdDefaultValue = "";

    private string symbolId_;
    /// <summary>
    /// Symbol ID. The preferred symbol id for that instrument. This is normally the symbol id found on the front month instrument. (Maximum size
    /// up to 128 chars in UTF-8.)
    /// </summary>
    public string SymbolId {
      get { return symbolId_ ?? SymbolIdDefaultValue; }
      set {
        symbolId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "symbol_id" field is set</summary>
    public bool HasSymbolId {
      get { return symbolId_ != null; }
    }
    /// <summary>Clears the value of the "symbol_id" field</summary>
    public void ClearSymbolId() {
      symbolId_ = null;
    }

    /// <summary>Field number for the "source_instrument_group_name" field.</summary>
    public const int SourceInstrumentGroupNameFieldNumber = 12;
    private static readonly string SourceInstrumentGroupNameDefaultValue = "";

    private string sourceInstrumentGroupName_;
    /// <summary>
    /// Exchange assigned group Name that given instrument belongs to (such as equity complex (NQ, ES, RTY, ND, MD, SD, AE1, NY) or BRN_SPR, sector
    /// (D, E, A, U, V), etc.).
    /// </summary>
    public string SourceInstrumentGroupName {
      get { return sourceInstrumentGroupName_ ?? SourceInstrumentGroupNameDefaultValue; }
      set {
        sourceInstrumentGroupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "source_instrument_group_name" field is set</summary>
    public bool HasSourceInstrumentGroupName {
      get { return sourceInstrumentGroupName_ != null; }
    }
    /// <summary>Clears the value of the "source_instrument_group_name" field</summary>
    public void ClearSourceInstrumentGroupName() {
      sourceInstrumentGroupName_ = null;
    }

    /// <summary>Field number for the "processing_metadata" field.</summary>
    public const int ProcessingMetadataFieldNumber = 13;
    /// <summary>
    /// Tag 106 is field 13 with wire type 2 (13 &lt;&lt; 3 | 2).
    /// </summary>
    private static readonly pb::FieldCodec<global::Metadata2.ProcessingMetadata> _repeated_processingMetadata_codec
        = pb::FieldCodec.ForMessage(106, global::Metadata2.ProcessingMetadata.Parser);
    private readonly pbc::RepeatedField<global::Metadata2.ProcessingMetadata> processingMetadata_ = new pbc::RepeatedField<global::Metadata2.ProcessingMetadata>();
    /// <summary>
    /// Additional data that are associated with the symbol. For example some expansion fields such as "identical ID" that defines which securities
    /// are identical
    /// </summary>
    public pbc::RepeatedField<global::Metadata2.ProcessingMetadata> ProcessingMetadata {
      get { return processingMetadata_; }
    }

    /// <summary>Field number for the "deleted" field.</summary>
    public const int DeletedFieldNumber = 16;
    private static readonly bool DeletedDefaultValue = false;

    private bool deleted_;
    /// <summary>
    /// Whether this instrument is deleted. If deleted is set to be true, other fields are ignored. Deleted security has changes to be undeleted.
    /// </summary>
    public bool Deleted {
      // The mask is the field number 16, which is also the bit value 16. It does not overlap bits
      // 1, 2, 4 or 8.
      get { if ((_hasBits0 & DeletedFieldNumber) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
      set {
        _hasBits0 |= DeletedFieldNumber;
        deleted_ = value;
      }
    }
    /// <summary>Gets whether the "deleted" field is set</summary>
    public bool HasDeleted {
      get { return (_hasBits0 & DeletedFieldNumber) != 0; }
    }
    /// <summary>Clears the value of the "deleted" field</summary>
    public void ClearDeleted() {
      _hasBits0 &= ~DeletedFieldNumber;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SecurityMetadata);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SecurityMetadata other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparisons go through the getters, so an unset field compares equal to one set to its
      // default, for example an unset SecurityId and "".
      if (SecurityId != other.SecurityId) return false;
      if (Name != other.Name) return false;
      if (Description != other.Description) return false;
      if (CfiCode != other.CfiCode) return false;
      if (Currency != other.Currency) return false;
      // Doubles are compared bit for bit. So NaN equals the same NaN, while 0.0 and -0.0 differ,
      // unlike ==.
      if(!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TickSize, other.TickSize)) return false;
      if(!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TickValue, other.TickValue)) return false;
      if (PeriodType != other.PeriodType) return false;
      if (PeriodValue != other.PeriodValue) return false;
      // A null sub-message equals only another null. An empty instance is not equal to null.
      if (!object.Equals(ContractSizeInUnits, other.ContractSizeInUnits)) return false;
      if (!object.Equals(ContractSizeUnit, other.ContractSizeUnit)) return false;
      // List equality checks element by element, in order.
      if(!contributorParameters_.Equals(other.contributorParameters_)) return false;
      if (SymbolId != other.SymbolId) return false;
      if (SourceInstrumentGroupName != other.SourceInstrumentGroupName) return false;
      if(!processingMetadata_.Equals(other.processingMetadata_)) return false;
      if (Deleted != other.Deleted) return false;
      // Unknown fields take part, so two messages that differ only in unrecognised data are not
      // equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Fields are folded in with XOR only when present, starting from 1. Any change here must
      // keep equal messages hashing the same.
      int hash = 1;
      if (HasSecurityId) hash ^= SecurityId.GetHashCode();
      if (HasName) hash ^= Name.GetHashCode();
      if (HasDescription) hash ^= Description.GetHashCode();
      if (HasCfiCode) hash ^= CfiCode.GetHashCode();
      if (HasCurrency) hash ^= Currency.GetHashCode();
      if (HasTickSize) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TickSize);
      if (HasTickValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TickValue);
      if (HasPeriodType) hash ^= PeriodType.GetHashCode();
      if (HasPeriodValue) hash ^= PeriodValue.GetHashCode();
      if (contractSizeInUnits_ != null) hash ^= ContractSizeInUnits.GetHashCode();
      if (contractSizeUnit_ != null) hash ^= ContractSizeUnit.GetHashCode();
      hash ^= contributorParameters_.GetHashCode();
      if (HasSymbolId) hash ^= SymbolId.GetHashCode();
      if (HasSourceInstrumentGroupName) hash ^= SourceInstrumentGroupName.GetHashCode();
      hash ^= processingMetadata_.GetHashCode();
      if (HasDeleted) hash ^= Deleted.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Diagnostic JSON text for debugging, not meant for data exchange.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Goes through the buffer path and ends up in InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasSecurityId) {
        // 10 is field 1 with wire type 2 (1 << 3 | 2). The other one-byte tags follow the same
        // rule: 18 is field 2, 26 is field 3, 90 is field 11, 98 is field 12, 114 is field 14 and
        // 122 is field 15.
        output.WriteRawTag(10);
        output.WriteString(SecurityId);
      }
      if (HasCfiCode) {
        output.WriteRawTag(18);
        output.WriteString(CfiCode);
      }
      if (HasCurrency) {
        output.WriteRawTag(26);
        output.WriteString(Currency);
      }
      if (HasTickSize) {
        // 33 is field 4 with wire type 1, a fixed 64-bit value (4 << 3 | 1). It always takes 8
        // payload bytes.
        output.WriteRawTag(33);
        output.WriteDouble(TickSize);
      }
      if (HasTickValue) {
        output.WriteRawTag(41);
        output.WriteDouble(TickValue);
      }
      if (HasPeriodType) {
        // 48 is field 6 with wire type 0, a varint (6 << 3 | 0). Field 7 uses 56 in the same way.
        output.WriteRawTag(48);
        output.WriteUInt32(PeriodType);
      }
      if (HasPeriodValue) {
        output.WriteRawTag(56);
        output.WriteUInt32(PeriodValue);
      }
      if (contractSizeInUnits_ != null) {
        // 66 is field 8 and 74 is field 9, both length-delimited. The nested message writes its
        // own length first.
        output.WriteRawTag(66);
        output.WriteMessage(ContractSizeInUnits);
      }
      if (contractSizeUnit_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(ContractSizeUnit);
      }
      contributorParameters_.WriteTo(ref output, _repeated_contributorParameters_codec);
      if (HasSymbolId) {
        output.WriteRawTag(90);
        output.WriteString(SymbolId);
      }
      if (HasSourceInstrumentGroupName) {
        output.WriteRawTag(98);
        output.WriteString(SourceInstrumentGroupName);
      }
      processingMetadata_.WriteTo(ref output, _repeated_processingMetadata_codec);
      if (HasName) {
        output.WriteRawTag(114);
        output.WriteString(Name);
      }
      if (HasDescription) {
        output.WriteRawTag(122);
        output.WriteString(Description);
      }
      if (HasDeleted) {
        // Field 16 gives tag 128 (16 << 3 | 0). As a varint that is the two bytes 128 and 1,
        // because a one-byte tag only reaches field 15.
        output.WriteRawTag(128, 1);
        output.WriteBool(Deleted);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The total must match exactly what InternalWriteTo emits, because the length prefixes of
      // enclosing messages depend on it. The order of the sums does not matter.
      int size = 0;
      if (HasSecurityId) {
        // One byte is the tag. ComputeStringSize adds the length varint and the UTF-8 byte count,
        // so "ABC" adds 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SecurityId);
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
      if (HasCurrency) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Currency);
      }
      if (HasTickSize) {
        // One tag byte plus a fixed 8 bytes, whatever the value.
        size += 1 + 8;
      }
      if (HasTickValue) {
        size += 1 + 8;
      }
      if (HasPeriodType) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PeriodType);
      }
      if (HasPeriodValue) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PeriodValue);
      }
      if (contractSizeInUnits_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContractSizeInUnits);
      }
      if (contractSizeUnit_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContractSizeUnit);
      }
      size += contributorParameters_.CalculateSize(_repeated_contributorParameters_codec);
      if (HasSymbolId) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SymbolId);
      }
      if (HasSourceInstrumentGroupName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SourceInstrumentGroupName);
      }
      size += processingMetadata_.CalculateSize(_repeated_processingMetadata_codec);
      if (HasDeleted) {
        // Two tag bytes (128, 1) plus one byte for the bool.
        size += 2 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Scalars and strings set in other overwrite this one. Sub-messages merge field by field.
    /// Repeated lists are appended to, not replaced. Unset fields in other leave this one
    /// unchanged, and a null other does nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SecurityMetadata other) {
      if (other == null) {
        return;
      }
      if (other.HasSecurityId) {
        SecurityId = other.SecurityId;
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
      if (other.HasCurrency) {
        Currency = other.Currency;
      }
      if (other.HasTickSize) {
        TickSize = other.TickSize;
      }
      if (other.HasTickValue) {
        TickValue = other.TickValue;
      }
      if (other.HasPeriodType) {
        PeriodType = other.PeriodType;
      }
      if (other.HasPeriodValue) {
        PeriodValue = other.PeriodValue;
      }
      if (other.contractSizeInUnits_ != null) {
        // A local instance is made first, so merging into an absent sub-message never writes into
        // other's instance.
        if (contractSizeInUnits_ == null) {
          ContractSizeInUnits = new global::Quarevia.Decimal();
        }
        ContractSizeInUnits.MergeFrom(other.ContractSizeInUnits);
      }
      if (other.contractSizeUnit_ != null) {
        if (contractSizeUnit_ == null) {
          ContractSizeUnit = new global::Shared1.Text();
        }
        ContractSizeUnit.MergeFrom(other.ContractSizeUnit);
      }
      // Entries are added after the existing ones. Merging the same source twice doubles the list.
      contributorParameters_.Add(other.contributorParameters_);
      if (other.HasSymbolId) {
        SymbolId = other.SymbolId;
      }
      if (other.HasSourceInstrumentGroupName) {
        SourceInstrumentGroupName = other.SourceInstrumentGroupName;
      }
      processingMetadata_.Add(other.processingMetadata_);
      if (other.HasDeleted) {
        Deleted = other.Deleted;
      }
      // Unknown fields from both sides are kept.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    /// <summary>
    /// Reads tags until the end of input (tag 0). For a scalar field repeated on the wire, the last
    /// value wins. Sub-messages merge across repeats, and repeated fields accumulate.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 is an end-group marker. Stopping here hands control back to an enclosing group
      // reader.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags are kept as unknown fields rather than dropped, so they are
            // written out again unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            SecurityId = input.ReadString();
            break;
          }
          case 18: {
            CfiCode = input.ReadString();
            break;
          }
          case 26: {
            Currency = input.ReadString();
            break;
          }
          case 33: {
            TickSize = input.ReadDouble();
            break;
          }
          case 41: {
            TickValue = input.ReadDouble();
            break;
          }
          case 48: {
            PeriodType = input.ReadUInt32();
            break;
          }
          case 56: {
            PeriodValue = input.ReadUInt32();
            break;
          }
          case 66: {
            // A second occurrence of field 8 merges into the existing instance instead of
            // replacing it.
            if (contractSizeInUnits_ == null) {
              ContractSizeInUnits = new global::Quarevia.Decimal();
            }
            input.ReadMessage(ContractSizeInUnits);
            break;
          }
          case 74: {
            if (contractSizeUnit_ == null) {
              ContractSizeUnit = new global::Shared1.Text();
            }
            input.ReadMessage(ContractSizeUnit);
            break;
          }
          case 82: {
            // The codec reads each length-delimited element and appends it.
            contributorParameters_.AddEntriesFrom(ref input, _repeated_contributorParameters_codec);
            break;
          }
          case 90: {
            SymbolId = input.ReadString();
            break;
          }
          case 98: {
            SourceInstrumentGroupName = input.ReadString();
            break;
          }
          case 106: {
            processingMetadata_.AddEntriesFrom(ref input, _repeated_processingMetadata_codec);
            break;
          }
          case 114: {
            Name = input.ReadString();
            break;
          }
          case 122: {
            Description = input.ReadString();
            break;
          }
          // ReadTag returns the decoded value 128 for field 16, not the raw bytes 128 and 1.
          case 128: {
            Deleted = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
