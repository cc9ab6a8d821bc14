/*
 * Holds a message of up to three parts (a Metadata2.ContractMetadata message, a Shared1.Text
 * message and an operator id string) and converts it to and from protobuf wire format. All three
 * fields use a null reference for absence, so this class keeps no presence bit mask. Writing flows
 * from WriteTo to InternalWriteTo, and parsing flows from MergeFrom(CodedInputStream) to
 * InternalMergeFrom. CalculateSize has to match what the writer emits. Unrecognised tags are kept
 * and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class StrategyDefinitionReport : pb::IMessage<StrategyDefinitionReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<StrategyDefinitionReport> _parser = new pb::MessageParser<StrategyDefinitionReport>(() => new StrategyDefinitionReport());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<StrategyDefinitionReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 3 in Strategy2Reflection's message types supplies the descriptor used by reflection
    // and by the JSON diagnostic text of ToString.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[3]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public StrategyDefinitionReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public StrategyDefinitionReport(StrategyDefinitionReport other) : this() {
    // Both nested messages are cloned so the copy owns its own objects; the string reference is
    // shared, since strings cannot change.
    contractMetadata_ = other.contractMetadata_ != null ? other.contractMetadata_.Clone() : null;
    reasonForNonTradability_ = other.reasonForNonTradability_ != null ? other.reasonForNonTradability_.Clone() : null;
    operatorId_ = other.operatorId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public StrategyDefinitionReport Clone() {
    return new StrategyDefinitionReport(this);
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

  /// <summary>Field number for the "reason_for_non_tradability" field.</summary>
  public const int ReasonForNonTradabilityFieldNumber = 2;
  private global::Shared1.Text reasonForNonTradability_;
  public global::Shared1.Text ReasonForNonTradability {
    get { return reasonForNonTradability_; }
    set {
      reasonForNonTradability_ = value;
    }
  }

  /// <summary>Field number for the "operator_id" field.</summary>
  public const int OperatorIdFieldNumber = 3;
  private readonly static string OperatorIdDefaultValue = "";

  private string operatorId_;
  public string OperatorId {
    // An unset id reads as an empty string; HasOperatorId distinguishes that from an id set to
    // empty.
    get { return operatorId_ ?? OperatorIdDefaultValue; }
    set {
      // Null is refused with an ArgumentNullException; ClearOperatorId is the way to unset the
      // field.
      operatorId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "operator_id" field is set</summary>
  public bool HasOperatorId {
    get { return operatorId_ != null; }
  }
  /// <summary>Clears the value of the "operator_id" field</summary>
  public void ClearOperatorId() {
    operatorId_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as StrategyDefinitionReport);
  }

  public bool Equals(StrategyDefinitionReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Nested messages are compared by value through their own Equals, and object.Equals treats two
    // nulls as equal.
    if (!object.Equals(ContractMetadata, other.ContractMetadata)) return false;
    if (!object.Equals(ReasonForNonTradability, other.ReasonForNonTradability)) return false;
    if (OperatorId != other.OperatorId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (contractMetadata_ != null) hash ^= ContractMetadata.GetHashCode();
    if (reasonForNonTradability_ != null) hash ^= ReasonForNonTradability.GetHashCode();
    if (HasOperatorId) hash ^= OperatorId.GetHashCode();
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
      // 10 = (1 << 3) | 2 marks field 1 as length-delimited; all three tags (10, 18 and 26) use
      // wire type 2.
      output.WriteRawTag(10);
      output.WriteMessage(ContractMetadata);
    }
    if (reasonForNonTradability_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(ReasonForNonTradability);
    }
    if (HasOperatorId) {
      output.WriteRawTag(26);
      output.WriteString(OperatorId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (contractMetadata_ != null) {
      // Counts one tag byte plus the nested message's length prefix and body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContractMetadata);
    }
    if (reasonForNonTradability_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReasonForNonTradability);
    }
    if (HasOperatorId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OperatorId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(StrategyDefinitionReport other) {
    if (other == null) {
      return;
    }
    // Merging into this instance's own ContractMetadata, created empty when absent, keeps other's
    // object unshared and combines nested fields instead of replacing them.
    if (other.contractMetadata_ != null) {
      if (contractMetadata_ == null) {
        ContractMetadata = new global::Metadata2.ContractMetadata();
      }
      ContractMetadata.MergeFrom(other.ContractMetadata);
    }
    if (other.reasonForNonTradability_ != null) {
      if (reasonForNonTradability_ == null) {
        ReasonForNonTradability = new global::Shared1.Text();
      }
      ReasonForNonTradability.MergeFrom(other.ReasonForNonTradability);
    }
    if (other.HasOperatorId) {
      OperatorId = other.OperatorId;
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
          // Unmatched tags are preserved so that InternalWriteTo writes them back.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          if (contractMetadata_ == null) {
            ContractMetadata = new global::Metadata2.ContractMetadata();
          }
          // Repeated field-1 entries merge into the same object rather than replacing it.
          input.ReadMessage(ContractMetadata);
          break;
        }
        case 18: {
          if (reasonForNonTradability_ == null) {
            ReasonForNonTradability = new global::Shared1.Text();
          }
          input.ReadMessage(ReasonForNonTradability);
          break;
        }
        case 26: {
          // A later field-3 entry overwrites an earlier one.
          OperatorId = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
