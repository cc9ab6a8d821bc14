/*
 * Holds three optional strings and an optional unsigned id as a protocol buffer message, with
 * symbol fields at numbers 1, 3 and 4 and the id at 2. The strings mark presence by a non-null
 * backing field, and only contract_id uses the bit mask. InternalMergeFrom dispatches on tags 10,
 * 16, 26 and 34. InternalWriteTo writes present fields back in field-number order, and
 * CalculateSize must return exactly that byte count. PointAndFigureBar embeds this message as its
 * field 13.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ContinuationSegment : pb::IMessage<ContinuationSegment>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ContinuationSegment> _parser = new pb::MessageParser<ContinuationSegment>(() => new ContinuationSegment());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit 1 is in use, for contract_id. The three strings need no bit because null already
  /// means absent.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ContinuationSegment> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Entry 6 of the file descriptor's message list, so this index depends on that list's order.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[6]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ContinuationSegment() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ContinuationSegment(ContinuationSegment other) : this() {
    _hasBits0 = other._hasBits0;
    // Strings are immutable, so copying their references gives a clone that cannot be changed
    // through the original.
    shortContractSymbol_ = other.shortContractSymbol_;
    contractId_ = other.contractId_;
    contractSymbol_ = other.contractSymbol_;
    dialectContractSymbol_ = other.dialectContractSymbol_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ContinuationSegment Clone() {
    return new ContinuationSegment(this);
  }

  /// <summary>Field number for the "short_contract_symbol" field.</summary>
  public const int ShortContractSymbolFieldNumber = 1;
  private readonly static string ShortContractSymbolDefaultValue = "";

  private string shortContractSymbol_;
  public string ShortContractSymbol {
    // An unset symbol reads as ShortContractSymbolDefaultValue rather than null.
    // HasShortContractSymbol is the way to tell unset from set.
    get { return shortContractSymbol_ ?? ShortContractSymbolDefaultValue; }
    set {
      // Assigning null throws ArgumentNullException from CheckNotNull. ClearShortContractSymbol is
      // the way to make the field absent.
      shortContractSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "short_contract_symbol" field is set</summary>
  public bool HasShortContractSymbol {
    get { return shortContractSymbol_ != null; }
  }
  /// <summary>Clears the value of the "short_contract_symbol" field</summary>
  public void ClearShortContractSymbol() {
    // A null backing field is what marks the field absent. There is no bit to clear.
    shortContractSymbol_ = null;
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 2;
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  public uint ContractId {
    // Unset reads as 0 through bit 1 of the mask.
    get { if ((_hasBits0 & 1) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      contractId_ = value;
    }
  }
  /// <summary>Gets whether the "contract_id" field is set</summary>
  public bool HasContractId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "contract_id" field</summary>
  public void ClearContractId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "contract_symbol" field.</summary>
  public const int ContractSymbolFieldNumber = 3;
  private readonly static string ContractSymbolDefaultValue = "";

  private string contractSymbol_;
  public string ContractSymbol {
    // Like the other symbols, it never returns null.
    get { return contractSymbol_ ?? ContractSymbolDefaultValue; }
    set {
      contractSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "contract_symbol" field is set</summary>
  public bool HasContractSymbol {
    get { return contractSymbol_ != null; }
  }
  /// <summary>Clears the value of the "contract_symbol" field</summary>
  public void ClearContractSymbol() {
    contractSymbol_ = null;
  }

  /// <summary>Field number for the "dialect_contract_symbol" field.</summary>
  public const int DialectContractSymbolFieldNumber = 4;
  private readonly static string DialectContractSymbolDefaultValue = "";

  private string dialectContractSymbol_;
  public string DialectContractSymbol {
    get { return dialectContractSymbol_ ?? DialectContractSymbolDefaultValue; }
    set {
      // Same rule as the other strings: null is rejected, and clearing is done with
      // ClearDialectContractSymbol.
      dialectContractSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "dialect_contract_symbol" field is set</summary>
  public bool HasDialectContractSymbol {
    get { return dialectContractSymbol_ != null; }
  }
  /// <summary>Clears the value of the "dialect_contract_symbol" field</summary>
  public void ClearDialectContractSymbol() {
    dialectContractSymbol_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as ContinuationSegment);
  }

  public bool Equals(ContinuationSegment other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Strings are compared by ordinal value through the getters, so an unset symbol equals one set
    // to the default value.
    if (ShortContractSymbol != other.ShortContractSymbol) return false;
    if (ContractId != other.ContractId) return false;
    if (ContractSymbol != other.ContractSymbol) return false;
    if (DialectContractSymbol != other.DialectContractSymbol) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields feed the hash, XORed into a start of 1.
    if (HasShortContractSymbol) hash ^= ShortContractSymbol.GetHashCode();
    if (HasContractId) hash ^= ContractId.GetHashCode();
    if (HasContractSymbol) hash ^= ContractSymbol.GetHashCode();
    if (HasDialectContractSymbol) hash ^= DialectContractSymbol.GetHashCode();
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
    if (HasShortContractSymbol) {
      // Tag 10 is field 1 with wire type 2 (1 << 3 | 2). Length-delimited strings carry a byte
      // count before their UTF-8 bytes.
      output.WriteRawTag(10);
      output.WriteString(ShortContractSymbol);
    }
    if (HasContractId) {
      // Tag 16 is field 2 as a plain varint.
      output.WriteRawTag(16);
      output.WriteUInt32(ContractId);
    }
    if (HasContractSymbol) {
      output.WriteRawTag(26);
      output.WriteString(ContractSymbol);
    }
    if (HasDialectContractSymbol) {
      // Tag 34 is field 4, length-delimited (4 << 3 | 2).
      output.WriteRawTag(34);
      output.WriteString(DialectContractSymbol);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasShortContractSymbol) {
      // One tag byte plus ComputeStringSize, which counts the length prefix and the UTF-8 bytes.
      // For example, "abc" gives 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ShortContractSymbol);
    }
    if (HasContractId) {
      // A contract id below 128 takes one varint byte, giving 2 in all.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    if (HasContractSymbol) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ContractSymbol);
    }
    if (HasDialectContractSymbol) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DialectContractSymbol);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ContinuationSegment other) {
    // A null source leaves this message as it was.
    if (other == null) {
      return;
    }
    if (other.HasShortContractSymbol) {
      // Only strings present in other overwrite this one's, so an absent source symbol keeps the
      // current value.
      ShortContractSymbol = other.ShortContractSymbol;
    }
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    if (other.HasContractSymbol) {
      ContractSymbol = other.ContractSymbol;
    }
    if (other.HasDialectContractSymbol) {
      DialectContractSymbol = other.DialectContractSymbol;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group and stops reading this message.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags are kept in _unknownFields and written again after the known fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If a tag repeats, each read overwrites the previous value, so the last one wins.
          ShortContractSymbol = input.ReadString();
          break;
        }
        case 16: {
          ContractId = input.ReadUInt32();
          break;
        }
        case 26: {
          ContractSymbol = input.ReadString();
          break;
        }
        case 34: {
          DialectContractSymbol = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
