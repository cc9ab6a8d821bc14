/*
 * Defines a protobuf message with three optional scalar fields: a responsibility flag, a brokerage
 * id and a maximum order quantity. Each field tracks its presence in one bit of _hasBits0, so a
 * field explicitly set to its default differs from an unset one. Setters and the parser set the
 * bit, the Clear methods reset it, and InternalWriteTo and CalculateSize emit a field only while
 * its bit is on. MergeFrom and the copy constructor carry presence over together with the values.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class CareAutoActivationParameters : pb::IMessage<CareAutoActivationParameters>, pb::IBufferMessage {
  private static readonly pb::MessageParser<CareAutoActivationParameters> _parser = new pb::MessageParser<CareAutoActivationParameters>(() => new CareAutoActivationParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 for the flag, 2 for the brokerage id, 4 for the maximum quantity; higher bits
  /// are unused here.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<CareAutoActivationParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[27]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public CareAutoActivationParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  public CareAutoActivationParameters(CareAutoActivationParameters other) : this() {
    // The bits are copied together with the values; without them the copy would report its fields
    // as unset and drop them when written.
    _hasBits0 = other._hasBits0;
    isCurrentUserResponsibleForAutoActivation_ = other.isCurrentUserResponsibleForAutoActivation_;
    brokerageId_ = other.brokerageId_;
    maxOrderQty_ = other.maxOrderQty_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public CareAutoActivationParameters Clone() {
    return new CareAutoActivationParameters(this);
  }

  /// <summary>Field number for the "is_current_user_responsible_for_auto_activation" field.</summary>
  public const int IsCurrentUserResponsibleForAutoActivationFieldNumber = 1;
  /// <summary>
  /// The getter returns this value whenever bit 1 is clear, whatever the backing field holds.
  /// </summary>
  private readonly static bool IsCurrentUserResponsibleForAutoActivationDefaultValue = false;

  private bool isCurrentUserResponsibleForAutoActivation_;
  public bool IsCurrentUserResponsibleForAutoActivation {
    // Clearing only resets the bit, so a stale value can remain in the backing field but is hidden
    // behind the default.
    get { if ((_hasBits0 & 1) != 0) { return isCurrentUserResponsibleForAutoActivation_; } else { return IsCurrentUserResponsibleForAutoActivationDefaultValue; } }
    set {
      _hasBits0 |= 1;
      isCurrentUserResponsibleForAutoActivation_ = value;
    }
  }
  /// <summary>Gets whether the "is_current_user_responsible_for_auto_activation" field is set</summary>
  public bool HasIsCurrentUserResponsibleForAutoActivation {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "is_current_user_responsible_for_auto_activation" field</summary>
  public void ClearIsCurrentUserResponsibleForAutoActivation() {
    // After clearing, the field is skipped by InternalWriteTo and by CalculateSize until it is set
    // again.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "brokerage_id" field.</summary>
  public const int BrokerageIdFieldNumber = 2;
  private readonly static uint BrokerageIdDefaultValue = 0;

  private uint brokerageId_;
  public uint BrokerageId {
    // Reads as 0 when unset, so a caller that needs to tell an unset id from an explicit 0 must
    // check HasBrokerageId.
    get { if ((_hasBits0 & 2) != 0) { return brokerageId_; } else { return BrokerageIdDefaultValue; } }
    set {
      _hasBits0 |= 2;
      brokerageId_ = value;
    }
  }
  /// <summary>Gets whether the "brokerage_id" field is set</summary>
  public bool HasBrokerageId {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "brokerage_id" field</summary>
  public void ClearBrokerageId() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "max_order_qty" field.</summary>
  public const int MaxOrderQtyFieldNumber = 3;
  private readonly static uint MaxOrderQtyDefaultValue = 0;

  private uint maxOrderQty_;
  public uint MaxOrderQty {
    // Same presence rule as above, using bit 4.
    get { if ((_hasBits0 & 4) != 0) { return maxOrderQty_; } else { return MaxOrderQtyDefaultValue; } }
    set {
      _hasBits0 |= 4;
      maxOrderQty_ = value;
    }
  }
  /// <summary>Gets whether the "max_order_qty" field is set</summary>
  public bool HasMaxOrderQty {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "max_order_qty" field</summary>
  public void ClearMaxOrderQty() {
    _hasBits0 &= ~4;
  }

  public override bool Equals(object other) {
    return Equals(other as CareAutoActivationParameters);
  }

  public bool Equals(CareAutoActivationParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparison goes through the getters, so an unset field and one explicitly set to its default
    // compare equal, even though only the second is written out.
    if (IsCurrentUserResponsibleForAutoActivation != other.IsCurrentUserResponsibleForAutoActivation) return false;
    if (BrokerageId != other.BrokerageId) return false;
    if (MaxOrderQty != other.MaxOrderQty) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only set fields feed the hash; because the defaults false and 0 hash to 0, this stays
    // consistent with Equals treating unset and default alike.
    if (HasIsCurrentUserResponsibleForAutoActivation) hash ^= IsCurrentUserResponsibleForAutoActivation.GetHashCode();
    if (HasBrokerageId) hash ^= BrokerageId.GetHashCode();
    if (HasMaxOrderQty) hash ^= MaxOrderQty.GetHashCode();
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
    // Fields are written in field-number order, each only when present; tags 8, 16 and 24 are
    // fields 1, 2 and 3 with varint wire type.
    if (HasIsCurrentUserResponsibleForAutoActivation) {
      output.WriteRawTag(8);
      output.WriteBool(IsCurrentUserResponsibleForAutoActivation);
    }
    if (HasBrokerageId) {
      output.WriteRawTag(16);
      output.WriteUInt32(BrokerageId);
    }
    if (HasMaxOrderQty) {
      output.WriteRawTag(24);
      output.WriteUInt32(MaxOrderQty);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasIsCurrentUserResponsibleForAutoActivation) {
      // One tag byte plus one byte for the bool value.
      size += 1 + 1;
    }
    if (HasBrokerageId) {
      // One tag byte plus the varint length of the value; for example, BrokerageId 300 needs 2
      // varint bytes, giving 3 in total.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BrokerageId);
    }
    if (HasMaxOrderQty) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxOrderQty);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(CareAutoActivationParameters other) {
    if (other == null) {
      return;
    }
    // Only fields present in the other message overwrite this one, so its unset fields never reset
    // values already here.
    if (other.HasIsCurrentUserResponsibleForAutoActivation) {
      IsCurrentUserResponsibleForAutoActivation = other.IsCurrentUserResponsibleForAutoActivation;
    }
    if (other.HasBrokerageId) {
      BrokerageId = other.BrokerageId;
    }
    if (other.HasMaxOrderQty) {
      MaxOrderQty = other.MaxOrderQty;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks an end-group tag; returning here ends this message's fields without
    // reading further.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Going through the setters marks each field as present even when the decoded value
          // equals the default, and a later occurrence of the same tag overwrites the earlier
          // value.
          IsCurrentUserResponsibleForAutoActivation = input.ReadBool();
          break;
        }
        case 16: {
          BrokerageId = input.ReadUInt32();
          break;
        }
        case 24: {
          MaxOrderQty = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
