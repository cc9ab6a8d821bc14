/*
 * Carries one instance's id, name and a numeric state code as three optional fields and converts
 * them to and from the protocol buffer wire format. Id and state each own a bit in _hasBits0 (1
 * and 2), while the name counts as present when name_ is non-null. Write, size, hash and merge all
 * test presence this way, so unset fields never reach the wire. OtcInstancesReport holds a list of
 * these and parses them through this type's Parser.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OtcInstanceState : pb::IMessage<OtcInstanceState>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OtcInstanceState> _parser = new pb::MessageParser<OtcInstanceState>(() => new OtcInstanceState());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 means instance_id is set and bit 2 means state is set; the copy constructor copies the
  /// bits together with the raw values.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<OtcInstanceState> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 6 in the Otc1Reflection message list.
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[6]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OtcInstanceState() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// name_ is shared rather than copied because strings are immutable; unknown fields get their own
  /// copy.
  /// </summary>
  public OtcInstanceState(OtcInstanceState other) : this() {
    _hasBits0 = other._hasBits0;
    instanceId_ = other.instanceId_;
    name_ = other.name_;
    state_ = other.state_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OtcInstanceState Clone() {
    return new OtcInstanceState(this);
  }

  /// <summary>Field number for the "instance_id" field.</summary>
  public const int InstanceIdFieldNumber = 1;
  private readonly static uint InstanceIdDefaultValue = 0;

  private uint instanceId_;
  public uint InstanceId {
    // With bit 1 clear the getter yields 0, so a 0 read here may mean unset; HasInstanceId tells
    // the two apart.
    get { if ((_hasBits0 & 1) != 0) { return instanceId_; } else { return InstanceIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      instanceId_ = value;
    }
  }
  /// <summary>Gets whether the "instance_id" field is set</summary>
  public bool HasInstanceId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "instance_id" field</summary>
  public void ClearInstanceId() {
    // Only the bit is dropped; instanceId_ keeps its old value, but the getter no longer returns
    // it.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 2;
  private readonly static string NameDefaultValue = "";

  private string name_;
  public string Name {
    // Unset reads as an empty string; the setter rejects null, so ClearName is the only way back
    // to unset.
    get { return name_ ?? NameDefaultValue; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "name" field is set</summary>
  public bool HasName {
    get { return name_ != null; }
  }
  /// <summary>Clears the value of the "name" field</summary>
  public void ClearName() {
    name_ = null;
  }

  /// <summary>Field number for the "state" field.</summary>
  public const int StateFieldNumber = 3;
  private readonly static uint StateDefaultValue = 0;

  private uint state_;
  public uint State {
    // Same pattern as the id but with bit 2; any uint is stored, with no check against a set of
    // allowed values.
    get { if ((_hasBits0 & 2) != 0) { return state_; } else { return StateDefaultValue; } }
    set {
      _hasBits0 |= 2;
      state_ = value;
    }
  }
  /// <summary>Gets whether the "state" field is set</summary>
  public bool HasState {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "state" field</summary>
  public void ClearState() {
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as OtcInstanceState);
  }

  public bool Equals(OtcInstanceState other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares getter values, so defaults are applied before comparing.
    if (InstanceId != other.InstanceId) return false;
    if (Name != other.Name) return false;
    if (State != other.State) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasInstanceId) hash ^= InstanceId.GetHashCode();
    if (HasName) hash ^= Name.GetHashCode();
    if (HasState) hash ^= State.GetHashCode();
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

  /// <summary>
  /// Tags are (field number &lt;&lt; 3) | wire type: 8 is field 1 varint, 18 is field 2
  /// length-delimited, 24 is field 3 varint.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasInstanceId) {
      output.WriteRawTag(8);
      output.WriteUInt32(InstanceId);
    }
    if (HasName) {
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    if (HasState) {
      output.WriteRawTag(24);
      output.WriteUInt32(State);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Mirrors InternalWriteTo term for term; each tag takes one byte, and ComputeUInt32Size gives 1
  /// to 5 bytes depending on the value, for example 2 bytes for 300.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasInstanceId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(InstanceId);
    }
    if (HasName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (HasState) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(State);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies only fields set in other, so merging in a message that holds just a name leaves this id
  /// and state as they were.
  /// </summary>
  public void MergeFrom(OtcInstanceState other) {
    if (other == null) {
      return;
    }
    if (other.HasInstanceId) {
      InstanceId = other.InstanceId;
    }
    if (other.HasName) {
      Name = other.Name;
    }
    if (other.HasState) {
      State = other.State;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Loops until ReadTag returns 0; when a field number repeats, the last value read wins.
  /// </summary>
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
          InstanceId = input.ReadUInt32();
          break;
        }
        case 18: {
          Name = input.ReadString();
          break;
        }
        case 24: {
          State = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
