/*
 * Holds one optional boolean, is_same_app_type, as a protobuf message and converts it to and from
 * the binary wire format. Presence is tracked by bit 1 of _hasBits0 rather than by the value, so
 * an explicitly stored false is distinct from an absent field: it is written to the wire and
 * reported by HasIsSameAppType. Parsing through Parser or MergeFrom(CodedInputStream) ends up in
 * InternalMergeFrom, and writing through WriteTo ends up in InternalWriteTo. CalculateSize must
 * agree byte for byte with what InternalWriteTo emits. Fields the reader does not recognize are
 * kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ConcurrentConnectionJoin : pb::IMessage<ConcurrentConnectionJoin>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ConcurrentConnectionJoin> _parser = new pb::MessageParser<ConcurrentConnectionJoin>(() => new ConcurrentConnectionJoin());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 is the presence flag for is_same_app_type; the setter sets it, ClearIsSameAppType resets
  /// it, and the copy constructor carries it over together with the value.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ConcurrentConnectionJoin> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 14 selects this type from the message list of the reflection descriptor, so it has to
    // stay in step with that descriptor's order.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[14]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ConcurrentConnectionJoin() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ConcurrentConnectionJoin(ConcurrentConnectionJoin other) : this() {
    _hasBits0 = other._hasBits0;
    isSameAppType_ = other.isSameAppType_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ConcurrentConnectionJoin Clone() {
    return new ConcurrentConnectionJoin(this);
  }

  /// <summary>Field number for the "is_same_app_type" field.</summary>
  public const int IsSameAppTypeFieldNumber = 1;
  private readonly static bool IsSameAppTypeDefaultValue = false;

  private bool isSameAppType_;
  public bool IsSameAppType {
    // Clearing only drops the bit, so a stale true left in isSameAppType_ stays hidden and the
    // getter returns the default false.
    get { if ((_hasBits0 & 1) != 0) { return isSameAppType_; } else { return IsSameAppTypeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      isSameAppType_ = value;
    }
  }
  /// <summary>Gets whether the "is_same_app_type" field is set</summary>
  public bool HasIsSameAppType {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "is_same_app_type" field</summary>
  public void ClearIsSameAppType() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as ConcurrentConnectionJoin);
  }

  public bool Equals(ConcurrentConnectionJoin other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (IsSameAppType != other.IsSameAppType) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasIsSameAppType) hash ^= IsSameAppType.GetHashCode();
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
    if (HasIsSameAppType) {
      // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0 = 8.
      output.WriteRawTag(8);
      output.WriteBool(IsSameAppType);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasIsSameAppType) {
      // The tag takes 1 byte and the bool takes 1 byte, so a present field always costs exactly 2
      // bytes.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ConcurrentConnectionJoin other) {
    if (other == null) {
      return;
    }
    if (other.HasIsSameAppType) {
      IsSameAppType = other.IsSameAppType;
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
          // Any tag other than 8, including field 1 sent with another wire type such as tag 10, is
          // stored as an unknown field instead of being rejected.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          IsSameAppType = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
