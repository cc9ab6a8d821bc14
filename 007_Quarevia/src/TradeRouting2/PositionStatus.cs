/*
 * Defines a protocol buffers message reporting a position's status. It carries subscription ids, a
 * snapshot flag, account and contract ids, a short-position flag marked obsolete, lists of open
 * positions, purchase-and-sales groups and today's fill commissions, plus optional contract
 * metadata. The four scalar fields track presence in one bit mask, so getters fall back to
 * defaults and serialization writes only the scalars that were set. Bytes come in through the
 * static Parser or MergeFrom(CodedInputStream), which lead to InternalMergeFrom. Output goes
 * through WriteTo into InternalWriteTo, and CalculateSize mirrors that writer field by field,
 * while tags that are not recognized are kept and written back out.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

  #region Designer generated code

  /// <summary>
  /// The debugger shows the JSON diagnostic text produced by ToString instead of the type name.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class PositionStatus : pb::IMessage<PositionStatus>, global::System.IEquatable<PositionStatus>, pb::IDeepCloneable<PositionStatus>, pb::IBufferMessage {
    /// <summary>
    /// The parser's factory makes an empty instance that parsing then fills through MergeFrom, so
    /// every parsed message starts from defaults.
    /// </summary>
    private static readonly pb::MessageParser<PositionStatus> _parser = new pb::MessageParser<PositionStatus>(() => new PositionStatus());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in; the writer, sizer and hash all
    /// test for null to mean "no unknown fields".
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask for the scalar fields: bit 1 is IsSnapshot, 2 is AccountId, 4 is ContractId, 8
    /// is IsShortOpenPosition.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PositionStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 picks this type out of the message types of the TradeRouting2 file descriptor,
      // which reflection and JSON formatting use for field metadata.
      get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PositionStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PositionStatus(PositionStatus other) : this() {
      // The mask is copied along with the backing values, so a cleared field stays cleared in the
      // copy even though its stale value is copied too.
      _hasBits0 = other._hasBits0;
      // Cloning gives the copy its own list, so adding to either message's ids leaves the other
      // unchanged.
      subscriptionIds_ = other.subscriptionIds_.Clone();
      isSnapshot_ = other.isSnapshot_;
      accountId_ = other.accountId_;
      contractId_ = other.contractId_;
      isShortOpenPosition_ = other.isShortOpenPosition_;
      openPositions_ = other.openPositions_.Clone();
      purchaseAndSalesGroups_ = other.purchaseAndSalesGroups_.Clone();
      // Metadata is cloned only when present; an absent submessage stays null in the copy.
      contractMetadata_ = other.contractMetadata_ != null ? other.contractMetadata_.Clone() : null;
      todayFillCommissions_ = other.todayFillCommissions_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PositionStatus Clone() {
      return new PositionStatus(this);
    }

    /// <summary>Field number for the "subscription_ids" field.</summary>
    public const int SubscriptionIdsFieldNumber = 1;
    /// <summary>
    /// Tag 8 is field 1 with wire type 0, so the writer emits each id as its own tag and varint
    /// rather than one packed block.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_subscriptionIds_codec
        = pb::FieldCodec.ForUInt32(8);
    /// <summary>
    /// Read-only with no setter: callers change the list in place, and MergeFrom and parsing append
    /// to it.
    /// </summary>
    private readonly pbc::RepeatedField<uint> subscriptionIds_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<uint> SubscriptionIds {
      get { return subscriptionIds_; }
    }

    /// <summary>Field number for the "is_snapshot" field.</summary>
    public const int IsSnapshotFieldNumber = 2;
    private readonly static bool IsSnapshotDefaultValue = false;

    private bool isSnapshot_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool IsSnapshot {
      // When bit 1 is clear the getter returns the default rather than whatever the backing field
      // still holds.
      get { if ((_hasBits0 & 1) != 0) { return isSnapshot_; } else { return IsSnapshotDefaultValue; } }
      set {
        // Any assignment, even of false, marks the field present, so the value is then written
        // explicitly.
        _hasBits0 |= 1;
        isSnapshot_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasIsSnapshot {
      get { return (_hasBits0 & 1) != 0; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearIsSnapshot() {
      // Only the presence bit is cleared; the old value stays in the backing field but is hidden
      // by the getter and skipped by the writer.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "account_id" field.</summary>
    public const int AccountIdFieldNumber = 3;
    private readonly static int AccountIdDefaultValue = 0;

    private int accountId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int AccountId {
      // The getter returns 0 when bit 2 is clear; the value is written as a zigzag sint32, so -1
      // encodes as 1 and fits in one byte.
      get { if ((_hasBits0 & 2) != 0) { return accountId_; } else { return AccountIdDefaultValue; } }
      set {
        _hasBits0 |= 2;
        accountId_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasAccountId {
      get { return (_hasBits0 & 2) != 0; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearAccountId() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "contract_id" field.</summary>
    public const int ContractIdFieldNumber = 4;
    private readonly static uint ContractIdDefaultValue = 0;

    private uint contractId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint ContractId {
      // Written as a plain unsigned varint, so values below 128 take one byte.
      get { if ((_hasBits0 & 4) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
      set {
        _hasBits0 |= 4;
        contractId_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasContractId {
      get { return (_hasBits0 & 4) != 0; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearContractId() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "is_short_open_position" field.</summary>
    public const int IsShortOpenPositionFieldNumber = 5;
    private readonly static bool IsShortOpenPositionDefaultValue = false;

    private bool isShortOpenPosition_;
    /// <summary>
    /// The obsolete mark only brings compiler warnings to callers; the field is still parsed,
    /// written, compared, hashed and merged like the others.
    /// </summary>
    [global::System.ObsoleteAttribute]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool IsShortOpenPosition {
      get { if ((_hasBits0 & 8) != 0) { return isShortOpenPosition_; } else { return IsShortOpenPositionDefaultValue; } }
      set {
        _hasBits0 |= 8;
        isShortOpenPosition_ = value;
      }
    }
    [global::System.ObsoleteAttribute]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasIsShortOpenPosition {
      get { return (_hasBits0 & 8) != 0; }
    }
    [global::System.ObsoleteAttribute]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearIsShortOpenPosition() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "open_positions" field.</summary>
    public const int OpenPositionsFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6 with wire type 2, so each OpenPosition is written as a separate
    /// length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::TradeRouting2.OpenPosition> _repeated_openPositions_codec
        = pb::FieldCodec.ForMessage(50, global::TradeRouting2.OpenPosition.Parser);
    private readonly pbc::RepeatedField<global::TradeRouting2.OpenPosition> openPositions_ = new pbc::RepeatedField<global::TradeRouting2.OpenPosition>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::TradeRouting2.OpenPosition> OpenPositions {
      get { return openPositions_; }
    }

    /// <summary>Field number for the "purchase_and_sales_groups" field.</summary>
    public const int PurchaseAndSalesGroupsFieldNumber = 7;
    /// <summary>
    /// Tag 58 is field 7 with wire type 2, one length-prefixed entry per group.
    /// </summary>
    private static readonly pb::FieldCodec<global::TradeRouting2.PurchaseAndSalesGroup> _repeated_purchaseAndSalesGroups_codec
        = pb::FieldCodec.ForMessage(58, global::TradeRouting2.PurchaseAndSalesGroup.Parser);
    private readonly pbc::RepeatedField<global::TradeRouting2.PurchaseAndSalesGroup> purchaseAndSalesGroups_ = new pbc::RepeatedField<global::TradeRouting2.PurchaseAndSalesGroup>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::TradeRouting2.PurchaseAndSalesGroup> PurchaseAndSalesGroups {
      get { return purchaseAndSalesGroups_; }
    }

    /// <summary>Field number for the "contract_metadata" field.</summary>
    public const int ContractMetadataFieldNumber = 8;
    /// <summary>
    /// The submessage has no presence bit; null itself means the field is absent.
    /// </summary>
    private global::Metadata2.ContractMetadata contractMetadata_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Metadata2.ContractMetadata ContractMetadata {
      get { return contractMetadata_; }
      // Assigning null removes the metadata, so it is then neither written nor hashed.
      set {
        contractMetadata_ = value;
      }
    }

    /// <summary>Field number for the "today_fill_commissions" field.</summary>
    public const int TodayFillCommissionsFieldNumber = 9;
    /// <summary>
    /// Tag 74 is field 9 with wire type 2, one length-prefixed entry per commission.
    /// </summary>
    private static readonly pb::FieldCodec<global::Order2.Commission> _repeated_todayFillCommissions_codec
        = pb::FieldCodec.ForMessage(74, global::Order2.Commission.Parser);
    private readonly pbc::RepeatedField<global::Order2.Commission> todayFillCommissions_ = new pbc::RepeatedField<global::Order2.Commission>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Order2.Commission> TodayFillCommissions {
      get { return todayFillCommissions_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // A non-PositionStatus argument becomes null through the cast, and the typed overload
      // returns false for null.
      return Equals(other as PositionStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PositionStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Repeated fields compare element by element in order, so the same ids in a different order
      // make the messages unequal.
      if(!subscriptionIds_.Equals(other.subscriptionIds_)) return false;
      // Scalars compare through their getters, so an unset field equals one set to its default: a
      // cleared IsSnapshot matches one explicitly set to false.
      if (IsSnapshot != other.IsSnapshot) return false;
      if (AccountId != other.AccountId) return false;
      if (ContractId != other.ContractId) return false;
      if (IsShortOpenPosition != other.IsShortOpenPosition) return false;
      if(!openPositions_.Equals(other.openPositions_)) return false;
      if(!purchaseAndSalesGroups_.Equals(other.purchaseAndSalesGroups_)) return false;
      // The static object.Equals accepts null on either side, so two absent metadata values
      // compare equal.
      if (!object.Equals(ContractMetadata, other.ContractMetadata)) return false;
      if(!todayFillCommissions_.Equals(other.todayFillCommissions_)) return false;
      // Unknown fields count too: two messages that differ only in unrecognized tags are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Parts are combined with XOR, so the result does not depend on the order in which fields
      // are mixed in.
      int hash = 1;
      hash ^= subscriptionIds_.GetHashCode();
      // Only set scalars are mixed in, but false and 0 hash to 0 anyway, so a field set to its
      // default hashes like an unset one, matching Equals.
      if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
      if (HasAccountId) hash ^= AccountId.GetHashCode();
      if (HasContractId) hash ^= ContractId.GetHashCode();
      if (HasIsShortOpenPosition) hash ^= IsShortOpenPosition.GetHashCode();
      hash ^= openPositions_.GetHashCode();
      hash ^= purchaseAndSalesGroups_.GetHashCode();
      if (contractMetadata_ != null) hash ^= ContractMetadata.GetHashCode();
      hash ^= todayFillCommissions_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces JSON text for logs and debugging, not the binary wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below through the IBufferMessage
      // interface.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in ascending field number; an empty repeated field writes nothing.
      subscriptionIds_.WriteTo(ref output, _repeated_subscriptionIds_codec);
      if (HasIsSnapshot) {
        // Tag 16 is field 2 with wire type 0, followed by a one-byte bool.
        output.WriteRawTag(16);
        output.WriteBool(IsSnapshot);
      }
      if (HasAccountId) {
        output.WriteRawTag(24);
        // Zigzag encoding must match ReadSInt32 in the parser, or negative account ids would
        // decode wrongly.
        output.WriteSInt32(AccountId);
      }
      if (HasContractId) {
        output.WriteRawTag(32);
        output.WriteUInt32(ContractId);
      }
      if (HasIsShortOpenPosition) {
        output.WriteRawTag(40);
        output.WriteBool(IsShortOpenPosition);
      }
      openPositions_.WriteTo(ref output, _repeated_openPositions_codec);
      purchaseAndSalesGroups_.WriteTo(ref output, _repeated_purchaseAndSalesGroups_codec);
      if (contractMetadata_ != null) {
        // Tag 66 is field 8 with wire type 2; WriteMessage writes the length prefix and then the
        // body.
        output.WriteRawTag(66);
        output.WriteMessage(ContractMetadata);
      }
      todayFillCommissions_.WriteTo(ref output, _repeated_todayFillCommissions_codec);
      if (_unknownFields != null) {
        // Unrecognized fields read earlier are written back last, so they are not lost by a
        // parse-and-write round trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // This total must equal the bytes InternalWriteTo emits, since an enclosing message uses it
      // as this message's length prefix.
      int size = 0;
      size += subscriptionIds_.CalculateSize(_repeated_subscriptionIds_codec);
      if (HasIsSnapshot) {
        // One tag byte plus one byte for the bool varint.
        size += 1 + 1;
      }
      if (HasAccountId) {
        // Field numbers up to 15 fit in a one-byte tag, hence the constant 1; the zigzag value
        // adds one to five bytes.
        size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
      }
      if (HasContractId) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
      }
      if (HasIsShortOpenPosition) {
        size += 1 + 1;
      }
      size += openPositions_.CalculateSize(_repeated_openPositions_codec);
      size += purchaseAndSalesGroups_.CalculateSize(_repeated_purchaseAndSalesGroups_codec);
      if (contractMetadata_ != null) {
        // ComputeMessageSize includes the length prefix as well as the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContractMetadata);
      }
      size += todayFillCommissions_.CalculateSize(_repeated_todayFillCommissions_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PositionStatus other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Repeated fields are appended, not replaced: ids [1, 2] merged with [2, 3] give [1, 2, 2,
      // 3].
      subscriptionIds_.Add(other.subscriptionIds_);
      // A scalar is copied only when set in the source, so fields unset there keep this message's
      // value.
      if (other.HasIsSnapshot) {
        IsSnapshot = other.IsSnapshot;
      }
      if (other.HasAccountId) {
        AccountId = other.AccountId;
      }
      if (other.HasContractId) {
        ContractId = other.ContractId;
      }
      if (other.HasIsShortOpenPosition) {
        IsShortOpenPosition = other.IsShortOpenPosition;
      }
      openPositions_.Add(other.openPositions_);
      purchaseAndSalesGroups_.Add(other.purchaseAndSalesGroups_);
      if (other.contractMetadata_ != null) {
        // A missing submessage is created first, then merged field by field, keeping any local
        // fields the source does not set.
        if (contractMetadata_ == null) {
          ContractMetadata = new global::Metadata2.ContractMetadata();
        }
        ContractMetadata.MergeFrom(other.ContractMetadata);
      }
      todayFillCommissions_.Add(other.todayFillCommissions_);
      // Unknown fields from both messages are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom, so parsing into a non-empty instance merges as
      // MergeFrom(PositionStatus) does.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // A zero tag means the input or current length limit is exhausted, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag are the wire type, and 4 marks the end of an enclosing group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognized tags are consumed and stored so that writing reproduces them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Tag 10 is field 1 in packed form and 8 is unpacked; AddEntriesFrom reads either, so
          // both encodings parse.
          case 10:
          case 8: {
            subscriptionIds_.AddEntriesFrom(ref input, _repeated_subscriptionIds_codec);
            break;
          }
          case 16: {
            IsSnapshot = input.ReadBool();
            break;
          }
          case 24: {
            // For scalars a later occurrence overwrites an earlier one, so the last value in the
            // stream wins.
            AccountId = input.ReadSInt32();
            break;
          }
          case 32: {
            ContractId = input.ReadUInt32();
            break;
          }
          case 40: {
            IsShortOpenPosition = input.ReadBool();
            break;
          }
          case 50: {
            openPositions_.AddEntriesFrom(ref input, _repeated_openPositions_codec);
            break;
          }
          case 58: {
            purchaseAndSalesGroups_.AddEntriesFrom(ref input, _repeated_purchaseAndSalesGroups_codec);
            break;
          }
          case 66: {
            // A repeated field-8 entry merges into the existing metadata instead of replacing it.
            if (contractMetadata_ == null) {
              ContractMetadata = new global::Metadata2.ContractMetadata();
            }
            input.ReadMessage(ContractMetadata);
            break;
          }
          case 74: {
            todayFillCommissions_.AddEntriesFrom(ref input, _repeated_todayFillCommissions_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}
