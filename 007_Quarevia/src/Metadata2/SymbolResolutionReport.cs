/*
 * Holds one protobuf message that pairs an optional ContractMetadata submessage with an optional
 * deleted flag, and implements the library's message contract for it: cloning, equality, hashing,
 * sizing, binary writing and two kinds of merging. A null reference marks the submessage as
 * absent, and bit 1 of _hasBits0 marks whether the flag is set. Writing, sizing and merging check
 * that presence before using a value. WriteTo and MergeFrom(CodedInputStream) hand the work to the
 * library, which calls back into the explicit InternalWriteTo and InternalMergeFrom members.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SymbolResolutionReport : pb::IMessage<SymbolResolutionReport>, pb::IBufferMessage {
  /// <summary>
  /// One shared parser; its factory builds an empty report that parsing then fills.
  /// </summary>
  private static readonly pb::MessageParser<SymbolResolutionReport> _parser = new pb::MessageParser<SymbolResolutionReport>(() => new SymbolResolutionReport());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for scalar fields; only bit 1, for deleted, is used here, since the submessage
  /// shows absence by being null.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<SymbolResolutionReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Returns the message at index 1 of the Metadata2 file descriptor's message list, which
    // reflection and the JSON formatter read.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[1]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SymbolResolutionReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// The submessage is cloned so that the two reports do not share it, while the flag and its
  /// presence bit are copied by value.
  /// </summary>
  public SymbolResolutionReport(SymbolResolutionReport other) : this() {
    _hasBits0 = other._hasBits0;
    contractMetadata_ = other.contractMetadata_ != null ? other.contractMetadata_.Clone() : null;
    deleted_ = other.deleted_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public SymbolResolutionReport Clone() {
    return new SymbolResolutionReport(this);
  }

  /// <summary>Field number for the "contract_metadata" field.</summary>
  public const int ContractMetadataFieldNumber = 1;
  private global::Metadata2.ContractMetadata contractMetadata_;
  public global::Metadata2.ContractMetadata ContractMetadata {
    get { return contractMetadata_; }
    set {
      contractMetadata_ = value;
    }
  }

  /// <summary>Field number for the "deleted" field.</summary>
  public const int DeletedFieldNumber = 2;
  private readonly static bool DeletedDefaultValue = false;

  private bool deleted_;
  public bool Deleted {
    // When bit 1 is clear, the stored value is ignored and false is returned, so clearing never
    // has to reset deleted_.
    get { if ((_hasBits0 & 1) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
    set {
      _hasBits0 |= 1;
      deleted_ = value;
    }
  }
  /// <summary>Gets whether the "deleted" field is set</summary>
  public bool HasDeleted {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "deleted" field</summary>
  public void ClearDeleted() {
    // Drops only the presence bit; the old value stays in deleted_ but can no longer be read.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as SymbolResolutionReport);
  }

  public bool Equals(SymbolResolutionReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The static object.Equals treats two null submessages as equal and otherwise defers to
    // ContractMetadata's own Equals.
    if (!object.Equals(ContractMetadata, other.ContractMetadata)) return false;
    // Compares through the getter, so an unset flag and a flag set to false compare equal.
    if (Deleted != other.Deleted) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (contractMetadata_ != null) hash ^= ContractMetadata.GetHashCode();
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
    if (contractMetadata_ != null) {
      // Tag 10 is (1 << 3) | 2: field 1 with wire type 2, length-delimited, and WriteMessage puts
      // the length prefix before the body.
      output.WriteRawTag(10);
      output.WriteMessage(ContractMetadata);
    }
    if (HasDeleted) {
      // Tag 16 is (2 << 3) | 0: field 2 as a varint, and a bool takes one byte.
      output.WriteRawTag(16);
      output.WriteBool(Deleted);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (contractMetadata_ != null) {
      // One tag byte plus the length prefix and body that ComputeMessageSize reports.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContractMetadata);
    }
    if (HasDeleted) {
      // One tag byte and one value byte, so a report holding only the flag measures 2 bytes.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(SymbolResolutionReport other) {
    if (other == null) {
      return;
    }
    // The other submessage is merged field by field into this one, which is created first if
    // absent, instead of replacing it.
    if (other.contractMetadata_ != null) {
      if (contractMetadata_ == null) {
        ContractMetadata = new global::Metadata2.ContractMetadata();
      }
      ContractMetadata.MergeFrom(other.ContractMetadata);
    }
    // Copied only when set on the other report, so an unset flag there never clears one set here.
    if (other.HasDeleted) {
      Deleted = other.Deleted;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags not listed below go to _unknownFields, and InternalWriteTo writes them back out.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A second field 1 on the wire merges into the same instance rather than replacing it.
          if (contractMetadata_ == null) {
            ContractMetadata = new global::Metadata2.ContractMetadata();
          }
          input.ReadMessage(ContractMetadata);
          break;
        }
        case 16: {
          // A repeated field 2 overwrites, so the last occurrence wins, and the setter marks it
          // present.
          Deleted = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
