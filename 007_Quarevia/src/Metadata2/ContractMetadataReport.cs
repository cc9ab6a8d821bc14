/*
 * Wraps one nested ContractMetadata message as field 1 of a protobuf message. Presence is simply
 * whether the reference is non-null, so no presence bits are needed. Copying clones the nested
 * message, and both MergeFrom overloads merge into an existing nested instance instead of
 * replacing it. Unknown fields read from the wire are carried through to the output unchanged.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ContractMetadataReport : pb::IMessage<ContractMetadataReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ContractMetadataReport> _parser = new pb::MessageParser<ContractMetadataReport>(() => new ContractMetadataReport());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<ContractMetadataReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Schema lookup by position in the Metadata2 reflection descriptor's message list; the index
    // has to match this message's place there.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[3]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ContractMetadataReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ContractMetadataReport(ContractMetadataReport other) : this() {
    // Deep-clones the nested message, so later changes to the copy's metadata do not show in the
    // original.
    contractMetadata_ = other.contractMetadata_ != null ? other.contractMetadata_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ContractMetadataReport Clone() {
    return new ContractMetadataReport(this);
  }

  /// <summary>Field number for the "contract_metadata" field.</summary>
  public const int ContractMetadataFieldNumber = 1;
  private global::Metadata2.ContractMetadata contractMetadata_;
  public global::Metadata2.ContractMetadata ContractMetadata {
    // The getter returns null when unset. The setter accepts null, which clears the field since
    // presence is just a non-null reference.
    get { return contractMetadata_; }
    set {
      contractMetadata_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as ContractMetadataReport);
  }

  public bool Equals(ContractMetadataReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals copes with null on either side and otherwise defers to ContractMetadata's own
    // Equals, so two reports that both lack metadata compare equal.
    if (!object.Equals(ContractMetadata, other.ContractMetadata)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (contractMetadata_ != null) hash ^= ContractMetadata.GetHashCode();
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
      // Tag 10 is field 1 with wire type 2 (length-delimited). WriteMessage emits the nested size
      // and then its body.
      output.WriteRawTag(10);
      output.WriteMessage(ContractMetadata);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (contractMetadata_ != null) {
      // One tag byte plus ComputeMessageSize, which counts both the nested length prefix and the
      // body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContractMetadata);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ContractMetadataReport other) {
    if (other == null) {
      return;
    }
    // Creates an empty target when none exists, then merges field by field, so nested values here
    // that other leaves unset survive.
    if (other.contractMetadata_ != null) {
      if (contractMetadata_ == null) {
        ContractMetadata = new global::Metadata2.ContractMetadata();
      }
      ContractMetadata.MergeFrom(other.ContractMetadata);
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
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // If field 1 occurs twice in the stream, the second occurrence merges into the first
        // instead of replacing it.
        case 10: {
          if (contractMetadata_ == null) {
            ContractMetadata = new global::Metadata2.ContractMetadata();
          }
          input.ReadMessage(ContractMetadata);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
