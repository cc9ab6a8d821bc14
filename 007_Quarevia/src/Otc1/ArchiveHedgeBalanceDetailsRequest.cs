/*
 * Protocol Buffers request message pairing a HedgeBalanceKey sub-message with an unsigned 32-bit
 * instance number. The sub-message counts as present when its reference is non-null, while the
 * integer's presence lives in bit 0 of _hasBits0. Copying deep-clones the key. Merging folds the
 * key in field by field instead of replacing it. The writer and CalculateSize skip absent fields
 * with the same checks in the same order, so the computed length matches the bytes written.
 * Unrecognized fields are kept and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ArchiveHedgeBalanceDetailsRequest : pb::IMessage<ArchiveHedgeBalanceDetailsRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ArchiveHedgeBalanceDetailsRequest> _parser = new pb::MessageParser<ArchiveHedgeBalanceDetailsRequest>(() => new ArchiveHedgeBalanceDetailsRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit 0 is used, for otc_instance_id.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ArchiveHedgeBalanceDetailsRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[22]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ArchiveHedgeBalanceDetailsRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ArchiveHedgeBalanceDetailsRequest(ArchiveHedgeBalanceDetailsRequest other) : this() {
    _hasBits0 = other._hasBits0;
    // The key is deep-cloned, so later edits to the copy's key do not reach the source.
    hedgeBalanceKey_ = other.hedgeBalanceKey_ != null ? other.hedgeBalanceKey_.Clone() : null;
    otcInstanceId_ = other.otcInstanceId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ArchiveHedgeBalanceDetailsRequest Clone() {
    return new ArchiveHedgeBalanceDetailsRequest(this);
  }

  /// <summary>Field number for the "hedge_balance_key" field.</summary>
  public const int HedgeBalanceKeyFieldNumber = 1;
  private global::Otc1.HedgeBalanceKey hedgeBalanceKey_;
  /// <summary>
  /// There is no null check: assigning null simply marks the field absent, and it is then skipped
  /// on write.
  /// </summary>
  public global::Otc1.HedgeBalanceKey HedgeBalanceKey {
    get { return hedgeBalanceKey_; }
    set {
      hedgeBalanceKey_ = value;
    }
  }

  /// <summary>Field number for the "otc_instance_id" field.</summary>
  public const int OtcInstanceIdFieldNumber = 2;
  private readonly static uint OtcInstanceIdDefaultValue = 0;

  private uint otcInstanceId_;
  public uint OtcInstanceId {
    // Unset reads as 0. HasOtcInstanceId tells that apart from an explicit 0.
    get { if ((_hasBits0 & 1) != 0) { return otcInstanceId_; } else { return OtcInstanceIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      otcInstanceId_ = value;
    }
  }
  /// <summary>Gets whether the "otc_instance_id" field is set</summary>
  public bool HasOtcInstanceId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "otc_instance_id" field</summary>
  public void ClearOtcInstanceId() {
    // Only the presence bit is cleared; the getter then hides the stored value.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as ArchiveHedgeBalanceDetailsRequest);
  }

  public bool Equals(ArchiveHedgeBalanceDetailsRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals accepts null on either side, so two absent keys compare equal and an absent
    // key never equals a present one.
    if (!object.Equals(HedgeBalanceKey, other.HedgeBalanceKey)) return false;
    if (OtcInstanceId != other.OtcInstanceId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields enter the XOR, so a fresh request hashes to 1.
    if (hedgeBalanceKey_ != null) hash ^= HedgeBalanceKey.GetHashCode();
    if (HasOtcInstanceId) hash ^= OtcInstanceId.GetHashCode();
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
    if (hedgeBalanceKey_ != null) {
      output.WriteRawTag(10);
      // Tag 10 is field 1 with wire type 2. WriteMessage puts the nested message's length in front
      // of its bytes.
      output.WriteMessage(HedgeBalanceKey);
    }
    if (HasOtcInstanceId) {
      output.WriteRawTag(16);
      // Tag 16 is field 2 with wire type 0, a plain varint, so a value of 300 takes two bytes.
      output.WriteUInt32(OtcInstanceId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (hedgeBalanceKey_ != null) {
      // ComputeMessageSize includes the nested length prefix. A key whose own size is 5 therefore
      // adds 1 + 1 + 5 = 7 bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HedgeBalanceKey);
    }
    if (HasOtcInstanceId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OtcInstanceId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ArchiveHedgeBalanceDetailsRequest other) {
    if (other == null) {
      return;
    }
    if (other.hedgeBalanceKey_ != null) {
      if (hedgeBalanceKey_ == null) {
        // An existing key is merged into, not replaced, so fields set only on our key survive.
        HedgeBalanceKey = new global::Otc1.HedgeBalanceKey();
      }
      HedgeBalanceKey.MergeFrom(other.HedgeBalanceKey);
    }
    if (other.HasOtcInstanceId) {
      OtcInstanceId = other.OtcInstanceId;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    // Parses to the end of the input on top of the current values.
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
        case 10: {
          // If field 1 appears twice on the wire, the second occurrence merges into the first
          // instead of discarding it.
          if (hedgeBalanceKey_ == null) {
            HedgeBalanceKey = new global::Otc1.HedgeBalanceKey();
          }
          input.ReadMessage(HedgeBalanceKey);
          break;
        }
        case 16: {
          // The last occurrence of field 2 on the wire wins.
          OtcInstanceId = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
