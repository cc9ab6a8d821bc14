/*
 * Holds one hedge balance record as a protocol buffer message and converts it to and from the
 * binary wire format. Setters record presence: a bit in _hasBits0 for the bool and enum fields,
 * and a non-null reference for the string and nested message fields. CalculateSize,
 * InternalWriteTo, GetHashCode and MergeFrom each read that presence to decide which fields take
 * part. Parsing goes through Parser or MergeFrom(CodedInputStream) into InternalMergeFrom, and
 * writing goes through WriteTo into InternalWriteTo. A caller that sizes a buffer with
 * CalculateSize relies on it counting exactly the bytes InternalWriteTo emits, and tags the
 * message does not recognise are kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

  /// <summary>
  /// The <c>HedgeBalanceDetails</c> message contains a hedge balance and the information that the hedge
  /// balance is associated with: hedge balance key, contract symbol, units name, contract group name,
  /// dialect contract symbol, tail management configuration type and source, suspended and suspended
  /// reason.
  /// The <c>Deleted</c> value of <c>true</c> indicates a deleted hedge balance.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
  public sealed class HedgeBalanceDetails : pb::IMessage<HedgeBalanceDetails>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A single parser shared by all callers; its factory gives each parse a fresh empty instance,
    /// so parsed messages never share field state.
    /// </summary>
    private static readonly pb::MessageParser<HedgeBalanceDetails> _parser = new pb::MessageParser<HedgeBalanceDetails>(() => new HedgeBalanceDetails());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; the methods below either check it
    /// for null or pass it to UnknownFieldSet helpers as it stands.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the four fields that have no null state: 1 is Deleted, 2 is
    /// TmConfigurationType, 4 is TmConfigurationSource and 8 is Suspended. For example, setting
    /// Deleted and then TmConfigurationSource leaves the value 5, and ClearDeleted then leaves 4.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<HedgeBalanceDetails> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 is this message's position in the reflection descriptor's message list, so it has
      // to stay in step with the order of messages in the schema or reflection would describe a
      // different type.
      get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The interface member returns the same static descriptor, so code that reaches the message
      // through IMessage sees the same schema as code that uses the class directly.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HedgeBalanceDetails() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HedgeBalanceDetails(HedgeBalanceDetails other) : this() {
      // Copying the bit mask carries over presence for Deleted, the two tail management fields and
      // Suspended, so the Has properties on the copy match the source even when a value equals its
      // default.
      _hasBits0 = other._hasBits0;
      // Nested messages are cloned rather than shared, so changing the copy's key does not change
      // the source; a null stays null and keeps the field absent.
      hedgeBalanceKey_ = other.hedgeBalanceKey_ != null ? other.hedgeBalanceKey_.Clone() : null;
      deleted_ = other.deleted_;
      hedgeBalance_ = other.hedgeBalance_ != null ? other.hedgeBalance_.Clone() : null;
      pendingBalance_ = other.pendingBalance_ != null ? other.pendingBalance_.Clone() : null;
      // Strings are immutable, so copying the reference is enough; a null is kept as null so
      // HasContractSymbol agrees with the source.
      contractSymbol_ = other.contractSymbol_;
      unitsName_ = other.unitsName_ != null ? other.unitsName_.Clone() : null;
      contractGroupName_ = other.contractGroupName_;
      dialectContractSymbol_ = other.dialectContractSymbol_;
      tmConfigurationType_ = other.tmConfigurationType_;
      tmConfigurationSource_ = other.tmConfigurationSource_;
      suspended_ = other.suspended_;
      suspendedReason_ = other.suspendedReason_;
      // Unrecognised fields are cloned too, so serialising the copy reproduces them just as the
      // source would.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HedgeBalanceDetails Clone() {
      // Produces an independent deep copy through the copy constructor, including presence bits
      // and unknown fields.
      return new HedgeBalanceDetails(this);
    }

    /// <summary>Field number for the "HedgeBalanceKey" field.</summary>
    public const int HedgeBalanceKeyFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent; this field has no presence bit, and assigning null through
    /// the setter unsets it, so the field is then not written.
    /// </summary>
    private global::Otc1.HedgeBalanceKey hedgeBalanceKey_;
    /// <summary>
    /// The hedge balance key consists of a company ID and a balance ID.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Otc1.HedgeBalanceKey HedgeBalanceKey {
      get { return hedgeBalanceKey_; }
      set {
        hedgeBalanceKey_ = value;
      }
    }

    /// <summary>Field number for the "Deleted" field.</summary>
    public const int DeletedFieldNumber = 2;
    /// <summary>
    /// Returned whenever bit 1 is clear, so an unset Deleted reads as false just like an explicit
    /// false; only HasDeleted tells the two apart.
    /// </summary>
    private static readonly bool DeletedDefaultValue = false;

    private bool deleted_;
    /// <summary>
    /// The Deleted value of true indicates a deleted hedge balance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Deleted {
      get { if ((_hasBits0 & 1) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
      set {
        // Setting even false marks the field present, so it is then written as tag 16 with the
        // value 0 and counted by CalculateSize.
        _hasBits0 |= 1;
        deleted_ = value;
      }
    }
    /// <summary>Gets whether the "Deleted" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDeleted {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "Deleted" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDeleted() {
      // Only the bit is cleared; deleted_ keeps its old value, but the getter ignores it and
      // serialisation skips the field.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "HedgeBalance" field.</summary>
    public const int HedgeBalanceFieldNumber = 3;
    /// <summary>
    /// The getter returns the stored reference, so it yields null rather than an empty Decimal when
    /// the field is absent, and callers must check for null.
    /// </summary>
    private global::Quarevia.Decimal hedgeBalance_;
    /// <summary>
    /// The current hedge balance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Quarevia.Decimal HedgeBalance {
      get { return hedgeBalance_; }
      set {
        hedgeBalance_ = value;
      }
    }

    /// <summary>Field number for the "PendingBalance" field.</summary>
    public const int PendingBalanceFieldNumber = 4;
    /// <summary>
    /// Null means absent, as for HedgeBalance; no presence bit is kept for it.
    /// </summary>
    private global::Quarevia.Decimal pendingBalance_;
    /// <summary>
    /// Pending hedge orders are recorded as this change in hedge balance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Quarevia.Decimal PendingBalance {
      get { return pendingBalance_; }
      set {
        pendingBalance_ = value;
      }
    }

    /// <summary>Field number for the "ContractSymbol" field.</summary>
    public const int ContractSymbolFieldNumber = 5;
    /// <summary>
    /// Returned by the getter when contractSymbol_ is null, so an unset symbol reads as an empty
    /// string.
    /// </summary>
    private static readonly string ContractSymbolDefaultValue = "";

    private string contractSymbol_;
    /// <summary>
    /// The contract symbol uniquely identifies a contract in the platform's namespace. It is based on the exchange
    /// contract symbol and the contract expiration.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ContractSymbol {
      get { return contractSymbol_ ?? ContractSymbolDefaultValue; }
      set {
        // A null value is rejected with ArgumentNullException; ClearContractSymbol is the way to
        // unset the field. Assigning an empty string marks it present, so it is then written with
        // a zero length.
        contractSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "ContractSymbol" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasContractSymbol {
      // Presence is the reference being non-null, not the text being non-empty.
      get { return contractSymbol_ != null; }
    }
    /// <summary>Clears the value of the "ContractSymbol" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearContractSymbol() {
      contractSymbol_ = null;
    }

    /// <summary>Field number for the "UnitsName" field.</summary>
    public const int UnitsNameFieldNumber = 6;
    /// <summary>
    /// Null means absent; UnitsName is a nested message, merged and parsed into an existing
    /// instance like the other message fields.
    /// </summary>
    private global::Shared1.Text unitsName_;
    /// <summary>
    /// The units name (for example, "odd lots") of the order's representative digits.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Shared1.Text UnitsName {
      get { return unitsName_; }
      set {
        unitsName_ = value;
      }
    }

    /// <summary>Field number for the "ContractGroupName" field.</summary>
    public const int ContractGroupNameFieldNumber = 7;
    private static readonly string ContractGroupNameDefaultValue = "";

    private string contractGroupName_;
    /// <summary>
    /// The contract group name or trading class. For example, for a CME Group Corn futures contract, this would
    /// be "CC", which stands for "CBOT US Corn Futures".
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ContractGroupName {
      get { return contractGroupName_ ?? ContractGroupNameDefaultValue; }
      set {
        // Rejects null in the same way as ContractSymbol; use ClearContractGroupName to unset.
        contractGroupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "ContractGroupName" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasContractGroupName {
      get { return contractGroupName_ != null; }
    }
    /// <summary>Clears the value of the "ContractGroupName" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearContractGroupName() {
      contractGroupName_ = null;
    }

    /// <summary>Field number for the "DialectContractSymbol" field.</summary>
    public const int DialectContractSymbolFieldNumber = 8;
    private static readonly string DialectContractSymbolDefaultValue = "";

    private string dialectContractSymbol_;
    /// <summary>
    /// The dialect contract symbol. This field is populated with similar data as the ContractSymbol field, but
    /// uses the platform dialect (for example, P1, PUP) for the contract symbol.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DialectContractSymbol {
      get { return dialectContractSymbol_ ?? DialectContractSymbolDefaultValue; }
      set {
        // Rejects null; an empty string still counts as set and is serialised.
        dialectContractSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "DialectContractSymbol" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDialectContractSymbol {
      get { return dialectContractSymbol_ != null; }
    }
    /// <summary>Clears the value of the "DialectContractSymbol" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDialectContractSymbol() {
      dialectContractSymbol_ = null;
    }

    /// <summary>Field number for the "TmConfigurationType" field.</summary>
    public const int TmConfigurationTypeFieldNumber = 9;
    /// <summary>
    /// Returned when bit 2 is clear, so an unset type reads as Unspecified.
    /// </summary>
    private static readonly global::Otc1.TailManagementConfigurationType TmConfigurationTypeDefaultValue = global::Otc1.TailManagementConfigurationType.Unspecified;

    private global::Otc1.TailManagementConfigurationType tmConfigurationType_;
    /// <summary>
    /// The tail management configuration type applied to the contract. For more information about tail
    /// management, see the Tail Management guide.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Otc1.TailManagementConfigurationType TmConfigurationType {
      get { if ((_hasBits0 & 2) != 0) { return tmConfigurationType_; } else { return TmConfigurationTypeDefaultValue; } }
      set {
        // Marks bit 2 whatever the value, so even an explicit Unspecified is serialised under tag
        // 72.
        _hasBits0 |= 2;
        tmConfigurationType_ = value;
      }
    }
    /// <summary>Gets whether the "TmConfigurationType" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTmConfigurationType {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "TmConfigurationType" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTmConfigurationType() {
      // Clears only bit 2; the stored enum value is left in place but no longer read.
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "TmConfigurationSource" field.</summary>
    public const int TmConfigurationSourceFieldNumber = 10;
    /// <summary>
    /// Returned when bit 4 is clear.
    /// </summary>
    private static readonly global::Otc1.TailManagementConfigurationSource TmConfigurationSourceDefaultValue = global::Otc1.TailManagementConfigurationSource.Unspecified;

    private global::Otc1.TailManagementConfigurationSource tmConfigurationSource_;
    /// <summary>
    /// The tail management configuration source applied to the contract. For more information about tail
    /// management, see the Tail Management guide.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Otc1.TailManagementConfigurationSource TmConfigurationSource {
      get { if ((_hasBits0 & 4) != 0) { return tmConfigurationSource_; } else { return TmConfigurationSourceDefaultValue; } }
      set {
        // Marks bit 4, so the value is written under tag 80 even when it equals the default.
        _hasBits0 |= 4;
        tmConfigurationSource_ = value;
      }
    }
    /// <summary>Gets whether the "TmConfigurationSource" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTmConfigurationSource {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "TmConfigurationSource" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTmConfigurationSource() {
      // Clears only bit 4; serialisation and the getter then treat the field as absent.
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "Suspended" field.</summary>
    public const int SuspendedFieldNumber = 11;
    private static readonly bool SuspendedDefaultValue = false;

    private bool suspended_;
    /// <summary>
    /// A boolean flag that indicates whether the contract is currently suspended by the LEM operator.
    /// For more information about suspended contracts, see the Suspended Contracts guide.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Suspended {
      // Reads suspended_ only when bit 8 is set; otherwise returns false.
      get { if ((_hasBits0 & 8) != 0) { return suspended_; } else { return SuspendedDefaultValue; } }
      set {
        // Marks bit 8, so an explicit false is written as tag 88 with the value 0.
        _hasBits0 |= 8;
        suspended_ = value;
      }
    }
    /// <summary>Gets whether the "Suspended" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSuspended {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "Suspended" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSuspended() {
      // Clears only bit 8; suspended_ keeps its old value but is ignored from then on.
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "SuspendedReason" field.</summary>
    public const int SuspendedReasonFieldNumber = 12;
    private static readonly string SuspendedReasonDefaultValue = "";

    private string suspendedReason_;
    /// <summary>
    /// A string with the reason why a contract was suspended. For more information about suspended contracts,
    /// see the Suspended Contracts guide.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string SuspendedReason {
      get { return suspendedReason_ ?? SuspendedReasonDefaultValue; }
      set {
        // Rejects null; use ClearSuspendedReason to unset the reason.
        suspendedReason_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "SuspendedReason" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSuspendedReason {
      get { return suspendedReason_ != null; }
    }
    /// <summary>Clears the value of the "SuspendedReason" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSuspendedReason() {
      // Setting the reference to null is what makes HasSuspendedReason false and drops the field
      // from output.
      suspendedReason_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast yields null for any object that is not a HedgeBalanceDetails, and the typed
      // overload returns false for null.
      return Equals(other as HedgeBalanceDetails);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(HedgeBalanceDetails other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // A message always equals itself, so the field comparison is skipped.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals copes with null on either side and otherwise calls the nested message's own
      // Equals, so two absent keys are equal and an absent key never equals a present one.
      if (!object.Equals(HedgeBalanceKey, other.HedgeBalanceKey)) return false;
      // Comparisons use the getters, so a field left unset compares equal to the same field set to
      // its default, for example unset Deleted against Deleted set to false.
      if (Deleted != other.Deleted) return false;
      if (!object.Equals(HedgeBalance, other.HedgeBalance)) return false;
      if (!object.Equals(PendingBalance, other.PendingBalance)) return false;
      // String equality compares by value (ordinal), and an unset symbol reads as an empty string.
      if (ContractSymbol != other.ContractSymbol) return false;
      if (!object.Equals(UnitsName, other.UnitsName)) return false;
      if (ContractGroupName != other.ContractGroupName) return false;
      if (DialectContractSymbol != other.DialectContractSymbol) return false;
      if (TmConfigurationType != other.TmConfigurationType) return false;
      if (TmConfigurationSource != other.TmConfigurationSource) return false;
      if (Suspended != other.Suspended) return false;
      if (SuspendedReason != other.SuspendedReason) return false;
      // Unrecognised fields take part, so two messages that differ only in tags this type does not
      // know are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and folds in each present field with XOR, which gives the same result whatever
      // order the fields are combined in.
      int hash = 1;
      if (hedgeBalanceKey_ != null) hash ^= HedgeBalanceKey.GetHashCode();
      // Only fields that are present contribute, so an unset field adds nothing to the hash.
      if (HasDeleted) hash ^= Deleted.GetHashCode();
      if (hedgeBalance_ != null) hash ^= HedgeBalance.GetHashCode();
      if (pendingBalance_ != null) hash ^= PendingBalance.GetHashCode();
      if (HasContractSymbol) hash ^= ContractSymbol.GetHashCode();
      if (unitsName_ != null) hash ^= UnitsName.GetHashCode();
      if (HasContractGroupName) hash ^= ContractGroupName.GetHashCode();
      if (HasDialectContractSymbol) hash ^= DialectContractSymbol.GetHashCode();
      if (HasTmConfigurationType) hash ^= TmConfigurationType.GetHashCode();
      if (HasTmConfigurationSource) hash ^= TmConfigurationSource.GetHashCode();
      if (HasSuspended) hash ^= Suspended.GetHashCode();
      if (HasSuspendedReason) hash ^= SuspendedReason.GetHashCode();
      // Unknown fields contribute only when some were read or merged in.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces JSON text for diagnostics; the DebuggerDisplay attribute on the class shows this
      // string in the debugger.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo through IBufferMessage, so the field order
      // and tags there decide the bytes written.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order. Each raw tag is the field number shifted left by
      // three with the wire type in the low bits; for example 10 is field 1 with wire type 2, a
      // length-delimited message.
      if (hedgeBalanceKey_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(HedgeBalanceKey);
      }
      if (HasDeleted) {
        // 16 is field 2 with wire type 0, a varint holding 1 or 0.
        output.WriteRawTag(16);
        output.WriteBool(Deleted);
      }
      if (hedgeBalance_ != null) {
        // 26 is field 3 with wire type 2, so the Decimal is written with a length prefix.
        output.WriteRawTag(26);
        output.WriteMessage(HedgeBalance);
      }
      if (pendingBalance_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(PendingBalance);
      }
      if (HasContractSymbol) {
        // 42 is field 5, length-delimited; a present empty string is still written as a tag and a
        // zero length.
        output.WriteRawTag(42);
        output.WriteString(ContractSymbol);
      }
      if (unitsName_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(UnitsName);
      }
      if (HasContractGroupName) {
        output.WriteRawTag(58);
        output.WriteString(ContractGroupName);
      }
      if (HasDialectContractSymbol) {
        output.WriteRawTag(66);
        output.WriteString(DialectContractSymbol);
      }
      if (HasTmConfigurationType) {
        // 72 is field 9 with wire type 0; the enum goes out as its integer value, including values
        // the enum type does not define.
        output.WriteRawTag(72);
        output.WriteEnum((int) TmConfigurationType);
      }
      if (HasTmConfigurationSource) {
        output.WriteRawTag(80);
        output.WriteEnum((int) TmConfigurationSource);
      }
      if (HasSuspended) {
        output.WriteRawTag(88);
        output.WriteBool(Suspended);
      }
      if (HasSuspendedReason) {
        // 98 is field 12, length-delimited.
        output.WriteRawTag(98);
        output.WriteString(SuspendedReason);
      }
      // Unrecognised fields are appended after all known fields, so round-tripping keeps their
      // data though not necessarily their original position.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Mirrors InternalWriteTo field by field; each leading 1 is the tag byte, which is one byte
      // because every field number here is at most 15.
      int size = 0;
      if (hedgeBalanceKey_ != null) {
        // ComputeMessageSize includes the length prefix as well as the nested message's body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HedgeBalanceKey);
      }
      if (HasDeleted) {
        // One tag byte plus one byte for a bool varint, whether it holds true or false.
        size += 1 + 1;
      }
      if (hedgeBalance_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HedgeBalance);
      }
      if (pendingBalance_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PendingBalance);
      }
      if (HasContractSymbol) {
        // ComputeStringSize counts the UTF-8 bytes and their length prefix; for "ES" that is 1 tag
        // byte + 1 length byte + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ContractSymbol);
      }
      if (unitsName_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UnitsName);
      }
      if (HasContractGroupName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ContractGroupName);
      }
      if (HasDialectContractSymbol) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DialectContractSymbol);
      }
      if (HasTmConfigurationType) {
        // An enum takes varint size; a small value such as 3 takes 1 byte, giving 2 with the tag,
        // while a negative value takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TmConfigurationType);
      }
      if (HasTmConfigurationSource) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TmConfigurationSource);
      }
      if (HasSuspended) {
        size += 1 + 1;
      }
      if (HasSuspendedReason) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SuspendedReason);
      }
      if (_unknownFields != null) {
        // Adds the exact size the unknown fields will take when written after the known ones.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(HedgeBalanceDetails other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // A nested message is merged field by field into the existing instance rather than replaced,
      // so fields set only here survive; an empty instance is created first when this side has
      // none.
      if (other.hedgeBalanceKey_ != null) {
        if (hedgeBalanceKey_ == null) {
          HedgeBalanceKey = new global::Otc1.HedgeBalanceKey();
        }
        HedgeBalanceKey.MergeFrom(other.HedgeBalanceKey);
      }
      // A scalar is copied only when the source has it set; an unset field in other never clears
      // or resets a value here.
      if (other.HasDeleted) {
        Deleted = other.Deleted;
      }
      if (other.hedgeBalance_ != null) {
        if (hedgeBalance_ == null) {
          HedgeBalance = new global::Quarevia.Decimal();
        }
        HedgeBalance.MergeFrom(other.HedgeBalance);
      }
      if (other.pendingBalance_ != null) {
        if (pendingBalance_ == null) {
          PendingBalance = new global::Quarevia.Decimal();
        }
        PendingBalance.MergeFrom(other.PendingBalance);
      }
      if (other.HasContractSymbol) {
        // Goes through the setter, so the field becomes present here too.
        ContractSymbol = other.ContractSymbol;
      }
      if (other.unitsName_ != null) {
        if (unitsName_ == null) {
          UnitsName = new global::Shared1.Text();
        }
        UnitsName.MergeFrom(other.UnitsName);
      }
      if (other.HasContractGroupName) {
        ContractGroupName = other.ContractGroupName;
      }
      if (other.HasDialectContractSymbol) {
        DialectContractSymbol = other.DialectContractSymbol;
      }
      if (other.HasTmConfigurationType) {
        // Assigning through the property also sets bit 2, so the copied value keeps its presence.
        TmConfigurationType = other.TmConfigurationType;
      }
      if (other.HasTmConfigurationSource) {
        TmConfigurationSource = other.TmConfigurationSource;
      }
      if (other.HasSuspended) {
        Suspended = other.Suspended;
      }
      if (other.HasSuspendedReason) {
        SuspendedReason = other.SuspendedReason;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom; fields are merged into the current contents,
      // which are not cleared first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group; returning here lets an enclosing group parse resume
      // at that point.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch (tag) {
          default:
            // Any tag not listed, including a known field number that arrives with an unexpected
            // wire type, is stored in _unknownFields so it can be written back later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // When field 1 appears more than once, each occurrence merges into the same key
            // instance instead of replacing it.
            if (hedgeBalanceKey_ == null) {
              HedgeBalanceKey = new global::Otc1.HedgeBalanceKey();
            }
            input.ReadMessage(HedgeBalanceKey);
            break;
          }
          case 16: {
            // The setter sets bit 1, and a repeated occurrence overwrites the earlier value, so
            // the last one wins.
            Deleted = input.ReadBool();
            break;
          }
          case 26: {
            if (hedgeBalance_ == null) {
              HedgeBalance = new global::Quarevia.Decimal();
            }
            input.ReadMessage(HedgeBalance);
            break;
          }
          case 34: {
            if (pendingBalance_ == null) {
              PendingBalance = new global::Quarevia.Decimal();
            }
            input.ReadMessage(PendingBalance);
            break;
          }
          case 42: {
            // The string setter records presence; a repeated occurrence replaces the earlier text.
            ContractSymbol = input.ReadString();
            break;
          }
          case 50: {
            if (unitsName_ == null) {
              UnitsName = new global::Shared1.Text();
            }
            // Creating the instance only when absent means data already present from an earlier
            // merge is kept and combined.
            input.ReadMessage(UnitsName);
            break;
          }
          case 58: {
            ContractGroupName = input.ReadString();
            break;
          }
          case 66: {
            DialectContractSymbol = input.ReadString();
            break;
          }
          case 72: {
            // The cast keeps integer values the enum type does not define, and InternalWriteTo
            // writes them back unchanged.
            TmConfigurationType = (global::Otc1.TailManagementConfigurationType) input.ReadEnum();
            break;
          }
          case 80: {
            TmConfigurationSource = (global::Otc1.TailManagementConfigurationSource) input.ReadEnum();
            break;
          }
          case 88: {
            // Sets bit 8 even when the value read is false.
            Suspended = input.ReadBool();
            break;
          }
          case 98: {
            // The last occurrence of field 12 wins; an empty string read from input still marks
            // the reason as present.
            SuspendedReason = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
