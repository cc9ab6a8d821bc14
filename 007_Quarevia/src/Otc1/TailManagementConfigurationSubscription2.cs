/*
 * Holds a protobuf message with an optional subscribe flag and an optional unsigned
 * otc_instance_id, and reads and writes it in the protobuf binary format. Each field has a
 * presence bit in _hasBits0. Unset fields are skipped when writing and read back as their
 * defaults: true for subscribe and 0 for the instance id. The library drives WriteTo and
 * MergeFrom(CodedInputStream) through InternalWriteTo and InternalMergeFrom, and CalculateSize has
 * to agree byte for byte with InternalWriteTo.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TailManagementConfigurationSubscription2 : pb::IMessage<TailManagementConfigurationSubscription2>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory supplies the empty instance that each parse fills.
  /// </summary>
  private static readonly pb::MessageParser<TailManagementConfigurationSubscription2> _parser = new pb::MessageParser<TailManagementConfigurationSubscription2>(() => new TailManagementConfigurationSubscription2());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit value 1 means subscribe has been set and bit value 2 means otc_instance_id has been set.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<TailManagementConfigurationSubscription2> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Indexes the descriptor's message list by position, so the value has to match this message's
    // place in it.
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[31]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TailManagementConfigurationSubscription2() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Presence bits and values are copied together, so a field unset in the source stays unset in
  /// the copy.
  /// </summary>
  public TailManagementConfigurationSubscription2(TailManagementConfigurationSubscription2 other) : this() {
    _hasBits0 = other._hasBits0;
    subscribe_ = other.subscribe_;
    otcInstanceId_ = other.otcInstanceId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TailManagementConfigurationSubscription2 Clone() {
    return new TailManagementConfigurationSubscription2(this);
  }

  /// <summary>Field number for the "subscribe" field.</summary>
  public const int SubscribeFieldNumber = 1;
  /// <summary>
  /// Because this default is true, leaving subscribe unset has the same effect on reads as setting
  /// it to true, though only the set form is encoded.
  /// </summary>
  private readonly static bool SubscribeDefaultValue = true;

  private bool subscribe_;
  public bool Subscribe {
    get { if ((_hasBits0 & 1) != 0) { return subscribe_; } else { return SubscribeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      subscribe_ = value;
    }
  }
  /// <summary>Gets whether the "subscribe" field is set</summary>
  public bool HasSubscribe {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "subscribe" field</summary>
  public void ClearSubscribe() {
    // Clearing drops the presence bit, so the getter returns true again and the field is no longer
    // written.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "otc_instance_id" field.</summary>
  public const int OtcInstanceIdFieldNumber = 2;
  private readonly static uint OtcInstanceIdDefaultValue = 0;

  private uint otcInstanceId_;
  public uint OtcInstanceId {
    // Returns 0 whenever bit 2 is clear, whatever otcInstanceId_ still holds.
    get { if ((_hasBits0 & 2) != 0) { return otcInstanceId_; } else { return OtcInstanceIdDefaultValue; } }
    set {
      _hasBits0 |= 2;
      otcInstanceId_ = value;
    }
  }
  /// <summary>Gets whether the "otc_instance_id" field is set</summary>
  public bool HasOtcInstanceId {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "otc_instance_id" field</summary>
  public void ClearOtcInstanceId() {
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as TailManagementConfigurationSubscription2);
  }

  public bool Equals(TailManagementConfigurationSubscription2 other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an unset field equals one explicitly set to its default.
    if (Subscribe != other.Subscribe) return false;
    if (OtcInstanceId != other.OtcInstanceId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasSubscribe) hash ^= Subscribe.GetHashCode();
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
    if (HasSubscribe) {
      output.WriteRawTag(8);
      output.WriteBool(Subscribe);
    }
    // Tag 16 is field 2 with wire type 0 (2 << 3 | 0), written as a varint.
    if (HasOtcInstanceId) {
      output.WriteRawTag(16);
      output.WriteUInt32(OtcInstanceId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasSubscribe) {
      size += 1 + 1;
    }
    if (HasOtcInstanceId) {
      // One tag byte plus the varint size of the id. For example, 127 needs 1 byte, 128 needs 2,
      // and the largest uint needs 5.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OtcInstanceId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(TailManagementConfigurationSubscription2 other) {
    if (other == null) {
      return;
    }
    // Values are copied only where the other message has them set, and then they overwrite any
    // value here.
    if (other.HasSubscribe) {
      Subscribe = other.Subscribe;
    }
    if (other.HasOtcInstanceId) {
      OtcInstanceId = other.OtcInstanceId;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // A tag of 0 means the input or current limit is used up, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // An end-group tag (wire type 4) ends this message and is left to the caller.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognized tags go into _unknownFields and are written back after the known fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Subscribe = input.ReadBool();
          break;
        }
        case 16: {
          // The value is read as a varint into a uint; if the tag repeats, the last value wins.
          OtcInstanceId = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
