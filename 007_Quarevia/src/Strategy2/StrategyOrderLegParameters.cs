/*
 * Defines a protobuf message with seven optional fields: two strings at fields 5 and 7, one signed
 * integer at field 2, and four unsigned integers at fields 1, 3, 4 and 6. InternalMergeFrom reads
 * tags and stores values through the property setters, and each setter sets a presence flag.
 * InternalWriteTo and CalculateSize consult those flags so that only present fields are emitted
 * and counted. The two have to agree on every field's encoding. The signed field uses zigzag
 * encoding both when written and when sized, and InternalMergeFrom decodes it with the matching
 * zigzag read.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class StrategyOrderLegParameters : pb::IMessage<StrategyOrderLegParameters>, pb::IBufferMessage {
  /// <summary>
  /// One shared parser: it creates an empty message with the parameterless constructor and then
  /// merges input bytes into it.
  /// </summary>
  private static readonly pb::MessageParser<StrategyOrderLegParameters> _parser = new pb::MessageParser<StrategyOrderLegParameters>(() => new StrategyOrderLegParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 for Reserved1, 2 for AccountId, 4 for OpenCloseInstruction, 8 for
  /// SpeculationType and 16 for ExtendedSide. The two string fields instead use a non-null backing
  /// field as their presence marker.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<StrategyOrderLegParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 8 is this message's position in the schema file's message list. Reflection and JSON
    // formatting depend on it matching.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[8]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public StrategyOrderLegParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  public StrategyOrderLegParameters(StrategyOrderLegParameters other) : this() {
    // Copying the presence bits together with the values keeps Has* results identical in the copy,
    // so it serializes to the same fields.
    _hasBits0 = other._hasBits0;
    nodePath_ = other.nodePath_;
    accountId_ = other.accountId_;
    openCloseInstruction_ = other.openCloseInstruction_;
    speculationType_ = other.speculationType_;
    extendedSide_ = other.extendedSide_;
    locateId_ = other.locateId_;
    reserved1_ = other.reserved1_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public StrategyOrderLegParameters Clone() {
    return new StrategyOrderLegParameters(this);
  }

  /// <summary>Field number for the "node_path" field.</summary>
  public const int NodePathFieldNumber = 5;
  private readonly static string NodePathDefaultValue = "";

  private string nodePath_;
  public string NodePath {
    // Reads as an empty string when unset, but HasNodePath stays false. Only an explicit
    // assignment makes the field present and written.
    get { return nodePath_ ?? NodePathDefaultValue; }
    set {
      // Null is refused with an ArgumentNullException. Use ClearNodePath to make the field absent.
      nodePath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "node_path" field is set</summary>
  public bool HasNodePath {
    get { return nodePath_ != null; }
  }
  /// <summary>Clears the value of the "node_path" field</summary>
  public void ClearNodePath() {
    nodePath_ = null;
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 2;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    // Returns 0 unless bit 2 is set. A stale value kept after ClearAccountId is therefore never
    // visible.
    get { if ((_hasBits0 & 2) != 0) { return accountId_; } else { return AccountIdDefaultValue; } }
    set {
      _hasBits0 |= 2;
      accountId_ = value;
    }
  }
  /// <summary>Gets whether the "account_id" field is set</summary>
  public bool HasAccountId {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "account_id" field</summary>
  public void ClearAccountId() {
    // Only the flag is cleared. The old number stays in accountId_, but the getter hides it and
    // serialization skips it.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "open_close_instruction" field.</summary>
  public const int OpenCloseInstructionFieldNumber = 3;
  private readonly static uint OpenCloseInstructionDefaultValue = 0;

  private uint openCloseInstruction_;
  public uint OpenCloseInstruction {
    // Gated by bit 4, so this reads 0 until something assigns it.
    get { if ((_hasBits0 & 4) != 0) { return openCloseInstruction_; } else { return OpenCloseInstructionDefaultValue; } }
    set {
      _hasBits0 |= 4;
      openCloseInstruction_ = value;
    }
  }
  /// <summary>Gets whether the "open_close_instruction" field is set</summary>
  public bool HasOpenCloseInstruction {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "open_close_instruction" field</summary>
  public void ClearOpenCloseInstruction() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "speculation_type" field.</summary>
  public const int SpeculationTypeFieldNumber = 4;
  private readonly static uint SpeculationTypeDefaultValue = 0;

  private uint speculationType_;
  public uint SpeculationType {
    // Gated by bit 8, with a default of 0 while the flag is clear.
    get { if ((_hasBits0 & 8) != 0) { return speculationType_; } else { return SpeculationTypeDefaultValue; } }
    set {
      _hasBits0 |= 8;
      speculationType_ = value;
    }
  }
  /// <summary>Gets whether the "speculation_type" field is set</summary>
  public bool HasSpeculationType {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "speculation_type" field</summary>
  public void ClearSpeculationType() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "extended_side" field.</summary>
  public const int ExtendedSideFieldNumber = 6;
  private readonly static uint ExtendedSideDefaultValue = 0;

  private uint extendedSide_;
  public uint ExtendedSide {
    // Gated by bit 16, with a default of 0 while the flag is clear.
    get { if ((_hasBits0 & 16) != 0) { return extendedSide_; } else { return ExtendedSideDefaultValue; } }
    set {
      _hasBits0 |= 16;
      extendedSide_ = value;
    }
  }
  /// <summary>Gets whether the "extended_side" field is set</summary>
  public bool HasExtendedSide {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "extended_side" field</summary>
  public void ClearExtendedSide() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "locate_id" field.</summary>
  public const int LocateIdFieldNumber = 7;
  private readonly static string LocateIdDefaultValue = "";

  private string locateId_;
  public string LocateId {
    // Works like NodePath: an empty string when unset, with presence given by locateId_ being
    // non-null.
    get { return locateId_ ?? LocateIdDefaultValue; }
    set {
      locateId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "locate_id" field is set</summary>
  public bool HasLocateId {
    get { return locateId_ != null; }
  }
  /// <summary>Clears the value of the "locate_id" field</summary>
  public void ClearLocateId() {
    // Setting the backing field to null is what makes HasLocateId false. The getter then falls
    // back to the empty default.
    locateId_ = null;
  }

  /// <summary>Field number for the "reserved1" field.</summary>
  public const int Reserved1FieldNumber = 1;
  private readonly static uint Reserved1DefaultValue = 0;

  private uint reserved1_;
  public uint Reserved1 {
    // Bit 1 is this field's flag, so Reserved1 takes the lowest bit even though it is declared
    // last.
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
    return Equals(other as StrategyOrderLegParameters);
  }

  public bool Equals(StrategyOrderLegParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Every comparison goes through the getters, so an unset field matches one explicitly set to
    // its default. For example, an unset AccountId equals an AccountId set to 0.
    if (NodePath != other.NodePath) return false;
    if (AccountId != other.AccountId) return false;
    if (OpenCloseInstruction != other.OpenCloseInstruction) return false;
    if (SpeculationType != other.SpeculationType) return false;
    if (ExtendedSide != other.ExtendedSide) return false;
    if (LocateId != other.LocateId) return false;
    if (Reserved1 != other.Reserved1) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // XOR of the hashes of the present fields, seeded with 1, followed by the hash of the unknown
    // fields.
    if (HasNodePath) hash ^= NodePath.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasOpenCloseInstruction) hash ^= OpenCloseInstruction.GetHashCode();
    if (HasSpeculationType) hash ^= SpeculationType.GetHashCode();
    if (HasExtendedSide) hash ^= ExtendedSide.GetHashCode();
    if (HasLocateId) hash ^= LocateId.GetHashCode();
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

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are emitted in ascending field-number order: tags 8, 16, 24, 32, 42, 48 and 58 stand
    // for fields 1 to 7. That is why NodePath, field 5, falls between SpeculationType and
    // ExtendedSide.
    if (HasReserved1) {
      output.WriteRawTag(8);
      output.WriteUInt32(Reserved1);
    }
    if (HasAccountId) {
      output.WriteRawTag(16);
      // Zigzag encoding maps -1 to 1, 1 to 2 and -2 to 3, so small negative values stay short. The
      // reader must use the matching zigzag read, and CalculateSize must use the zigzag size.
      output.WriteSInt32(AccountId);
    }
    if (HasOpenCloseInstruction) {
      output.WriteRawTag(24);
      output.WriteUInt32(OpenCloseInstruction);
    }
    if (HasSpeculationType) {
      output.WriteRawTag(32);
      output.WriteUInt32(SpeculationType);
    }
    if (HasNodePath) {
      output.WriteRawTag(42);
      output.WriteString(NodePath);
    }
    if (HasExtendedSide) {
      output.WriteRawTag(48);
      output.WriteUInt32(ExtendedSide);
    }
    if (HasLocateId) {
      output.WriteRawTag(58);
      output.WriteString(LocateId);
    }
    // Unknown fields are written after all known ones, so unrecognised input is kept when the
    // message is passed through.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasNodePath) {
      // The tag byte plus the length prefix plus the UTF-8 bytes. For example, NodePath "x" costs
      // 1 + 1 + 1 = 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(NodePath);
    }
    if (HasAccountId) {
      // An AccountId of -1 zigzags to 1 and costs 1 + 1 = 2 bytes. As a plain int32 varint, a
      // negative value would take 10 bytes.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasOpenCloseInstruction) {
      // Unsigned varint size: values 0 to 127 take one byte, so such a value costs 2 bytes
      // including its tag.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OpenCloseInstruction);
    }
    if (HasSpeculationType) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SpeculationType);
    }
    if (HasExtendedSide) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ExtendedSide);
    }
    if (HasLocateId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LocateId);
    }
    // Reserved1 is counted last here but written first by InternalWriteTo. The order of the sum
    // does not matter, only that every written field is counted.
    if (HasReserved1) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Reserved1);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(StrategyOrderLegParameters other) {
    // A null argument leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Each field is copied only if the source has it present. Fields the source lacks keep their
    // current values and flags.
    if (other.HasNodePath) {
      NodePath = other.NodePath;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.HasOpenCloseInstruction) {
      OpenCloseInstruction = other.OpenCloseInstruction;
    }
    if (other.HasSpeculationType) {
      SpeculationType = other.SpeculationType;
    }
    if (other.HasExtendedSide) {
      ExtendedSide = other.ExtendedSide;
    }
    if (other.HasLocateId) {
      LocateId = other.LocateId;
    }
    if (other.HasReserved1) {
      Reserved1 = other.Reserved1;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // The loop ends when ReadTag returns 0, which means the message's bytes are used up.
    while ((tag = input.ReadTag()) != 0) {
    // An end-group tag, wire type 4, closes this message when it is embedded as a group, so
    // parsing stops there.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags are stored instead of dropped. This also catches a known field
          // number that arrives with an unexpected wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Reserved1 = input.ReadUInt32();
          break;
        }
        case 16: {
          // The value is decoded from zigzag form. A plain varint read would yield the encoded
          // number, for example 1 instead of -1.
          AccountId = input.ReadSInt32();
          break;
        }
        case 24: {
          OpenCloseInstruction = input.ReadUInt32();
          break;
        }
        case 32: {
          SpeculationType = input.ReadUInt32();
          break;
        }
        case 42: {
          // The order of the cases is irrelevant; only the exact tag value selects the branch. Tag
          // 42 is field 5 as length-delimited.
          NodePath = input.ReadString();
          break;
        }
        case 48: {
          ExtendedSide = input.ReadUInt32();
          break;
        }
        case 58: {
          // The setter marks LocateId present. A repeated occurrence overwrites the earlier value.
          LocateId = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
