/*
 * Holds a request carrying one optional unsigned underlying contract id, and converts it to and
 * from the protobuf binary format. Bit 1 of _hasBits0 records whether the id is present. An id set
 * explicitly to 0 is therefore still written and reported by HasUnderlyingContractId, while a
 * cleared id reads as 0 and is left out. Parsing runs through MergeFrom(CodedInputStream) into
 * InternalMergeFrom, and writing runs through WriteTo into InternalWriteTo; CalculateSize must
 * agree byte for byte with what InternalWriteTo emits. Tags not handled here are kept in
 * _unknownFields and written back after the known field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OptionMaturityListRequest : pb::IMessage<OptionMaturityListRequest>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds an empty message for each parse.
  /// </summary>
  private static readonly pb::MessageParser<OptionMaturityListRequest> _parser = new pb::MessageParser<OptionMaturityListRequest>(() => new OptionMaturityListRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 records whether UnderlyingContractId was set; no other bit is used in this class.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<OptionMaturityListRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Resolved by position 11 in the message list of the Metadata2Reflection file descriptor.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[11]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OptionMaturityListRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits together with the value so HasUnderlyingContractId matches the
  /// source, and clones unknown fields so the copy can change independently.
  /// </summary>
  public OptionMaturityListRequest(OptionMaturityListRequest other) : this() {
    _hasBits0 = other._hasBits0;
    underlyingContractId_ = other.underlyingContractId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OptionMaturityListRequest Clone() {
    return new OptionMaturityListRequest(this);
  }

  /// <summary>Field number for the "underlying_contract_id" field.</summary>
  public const int UnderlyingContractIdFieldNumber = 1;
  private readonly static uint UnderlyingContractIdDefaultValue = 0;

  private uint underlyingContractId_;
  public uint UnderlyingContractId {
    // An unset id reads as 0, the same as an id set to 0; only HasUnderlyingContractId tells the
    // two apart.
    get { if ((_hasBits0 & 1) != 0) { return underlyingContractId_; } else { return UnderlyingContractIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      underlyingContractId_ = value;
    }
  }
  /// <summary>Gets whether the "underlying_contract_id" field is set</summary>
  public bool HasUnderlyingContractId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "underlying_contract_id" field</summary>
  public void ClearUnderlyingContractId() {
    // Clearing drops only the presence bit; the old value stays in the field, but the getter no
    // longer returns it and it is not serialized.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as OptionMaturityListRequest);
  }

  public bool Equals(OptionMaturityListRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (UnderlyingContractId != other.UnderlyingContractId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only a set id contributes to the hash, so an empty message with no unknown fields hashes to
    // 1.
    if (HasUnderlyingContractId) hash ^= UnderlyingContractId.GetHashCode();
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
    if (HasUnderlyingContractId) {
      // Tag 8 is field number 1 shifted left by three, with varint wire type 0.
      output.WriteRawTag(8);
      output.WriteUInt32(UnderlyingContractId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasUnderlyingContractId) {
      // One tag byte plus the varint length of the value; for example, 300 needs two varint bytes,
      // giving 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UnderlyingContractId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(OptionMaturityListRequest other) {
    if (other == null) {
      return;
    }
    // Only a set id overwrites this one; an unset id in other leaves the current value alone.
    if (other.HasUnderlyingContractId) {
      UnderlyingContractId = other.UnderlyingContractId;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // A tag whose low three bits are 4 ends a group, so parsing stops there instead of consuming
    // the enclosing data.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag other than 8, including field 1 sent with another wire type, is stored as an
          // unknown field rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          UnderlyingContractId = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
