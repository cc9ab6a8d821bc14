/*
 * Carries a single optional flag, subscribe, as field 1, and converts it to and from the wire
 * format. Its default is true, so an instance whose flag was never set reads Subscribe as true yet
 * writes nothing, and the receiver sees only the absence of the field. Presence lives in bit 1 of
 * _hasBits0, and the flag reaches the wire only when it is set explicitly.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OtcInstancesSubscription : pb::IMessage<OtcInstancesSubscription>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OtcInstancesSubscription> _parser = new pb::MessageParser<OtcInstancesSubscription>(() => new OtcInstancesSubscription());
  private pb::UnknownFieldSet _unknownFields;
  private int _hasBits0;
  public static pb::MessageParser<OtcInstancesSubscription> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[4]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OtcInstancesSubscription() {
    OnConstruction();
  }

  partial void OnConstruction();

  public OtcInstancesSubscription(OtcInstancesSubscription other) : this() {
    _hasBits0 = other._hasBits0;
    subscribe_ = other.subscribe_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OtcInstancesSubscription Clone() {
    return new OtcInstancesSubscription(this);
  }

  /// <summary>Field number for the "subscribe" field.</summary>
  public const int SubscribeFieldNumber = 1;
  /// <summary>
  /// Non-zero default: an unset flag reads as true, not false.
  /// </summary>
  private readonly static bool SubscribeDefaultValue = true;

  private bool subscribe_;
  public bool Subscribe {
    // With bit 1 clear the getter returns true regardless of subscribe_, so a cleared or fresh
    // instance reads true.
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
    // Dropping the bit brings Subscribe back to its true default and removes the field from
    // output.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as OtcInstancesSubscription);
  }

  public bool Equals(OtcInstancesSubscription other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Uses the getter, so an unset flag and one set to true compare equal here.
    if (Subscribe != other.Subscribe) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasSubscribe) hash ^= Subscribe.GetHashCode();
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
    // Written only when set, as tag 8 (field 1, varint) followed by one byte, 0 or 1; an explicit
    // false is therefore sent, while an unset flag is not.
    if (HasSubscribe) {
      output.WriteRawTag(8);
      output.WriteBool(Subscribe);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasSubscribe) {
      // One tag byte plus one value byte.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(OtcInstancesSubscription other) {
    if (other == null) {
      return;
    }
    // Only an explicitly set flag in other overwrites this one.
    if (other.HasSubscribe) {
      Subscribe = other.Subscribe;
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
        case 8: {
          // Any nonzero varint reads as true and marks the flag present.
          Subscribe = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
