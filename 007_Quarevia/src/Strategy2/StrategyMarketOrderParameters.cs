/*
 * Defines a protobuf message with three optional fields: a string at field 5, a bool at field 2
 * and an unsigned integer at field 1. Parsing goes through Parser into InternalMergeFrom, which
 * stores each field through its property setter. Each setter records that the field is present.
 * Writing goes through WriteTo into InternalWriteTo, which emits only the present fields and then
 * any retained unknown fields. CalculateSize has to count exactly the bytes InternalWriteTo
 * writes, because the buffer is sized from it.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class StrategyMarketOrderParameters : pb::IMessage<StrategyMarketOrderParameters>, pb::IBufferMessage {
  /// <summary>
  /// One shared parser for all instances: it builds an empty message through the parameterless
  /// constructor and then fills it by merging input bytes into it.
  /// </summary>
  private static readonly pb::MessageParser<StrategyMarketOrderParameters> _parser = new pb::MessageParser<StrategyMarketOrderParameters>(() => new StrategyMarketOrderParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence flags. Value 1 marks Reserved1 as set and value 2 marks ReplenishOnPrimaryFill as
  /// set. NodePath needs no bit, because its presence is tracked by nodePath_ being non-null.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<StrategyMarketOrderParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 9 selects this message from the schema file's message list, so it must match the
    // message's position there. Otherwise reflection and JSON formatting would describe the wrong
    // fields.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[9]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public StrategyMarketOrderParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  public StrategyMarketOrderParameters(StrategyMarketOrderParameters other) : this() {
    // The presence bits are copied along with the values, so a clone gives the same Has* answers.
    // It therefore writes the same fields as the original.
    _hasBits0 = other._hasBits0;
    nodePath_ = other.nodePath_;
    replenishOnPrimaryFill_ = other.replenishOnPrimaryFill_;
    reserved1_ = other.reserved1_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public StrategyMarketOrderParameters Clone() {
    return new StrategyMarketOrderParameters(this);
  }

  /// <summary>Field number for the "node_path" field.</summary>
  public const int NodePathFieldNumber = 5;
  private readonly static string NodePathDefaultValue = "";

  private string nodePath_;
  public string NodePath {
    // When the field is unset this returns an empty string while HasNodePath stays false.
    // Assigning an empty string explicitly makes the field present, so it is then written to the
    // wire.
    get { return nodePath_ ?? NodePathDefaultValue; }
    set {
      // Null is rejected with an ArgumentNullException. Calling ClearNodePath is the way to make
      // the field absent again.
      nodePath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "node_path" field is set</summary>
  public bool HasNodePath {
    get { return nodePath_ != null; }
  }
  /// <summary>Clears the value of the "node_path" field</summary>
  public void ClearNodePath() {
    nodePath_ = null;
  }

  /// <summary>Field number for the "replenish_on_primary_fill" field.</summary>
  public const int ReplenishOnPrimaryFillFieldNumber = 2;
  private readonly static bool ReplenishOnPrimaryFillDefaultValue = false;

  private bool replenishOnPrimaryFill_;
  public bool ReplenishOnPrimaryFill {
    // Returns false unless bit 2 is set. This hides any value left in the backing field after
    // ClearReplenishOnPrimaryFill.
    get { if ((_hasBits0 & 2) != 0) { return replenishOnPrimaryFill_; } else { return ReplenishOnPrimaryFillDefaultValue; } }
    set {
      _hasBits0 |= 2;
      replenishOnPrimaryFill_ = value;
    }
  }
  /// <summary>Gets whether the "replenish_on_primary_fill" field is set</summary>
  public bool HasReplenishOnPrimaryFill {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "replenish_on_primary_fill" field</summary>
  public void ClearReplenishOnPrimaryFill() {
    // Only the presence bit is dropped. The stale value stays in the backing field, but the getter
    // masks it and InternalWriteTo skips it.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "reserved1" field.</summary>
  public const int Reserved1FieldNumber = 1;
  private readonly static uint Reserved1DefaultValue = 0;

  private uint reserved1_;
  public uint Reserved1 {
    get { if ((_hasBits0 & 1) != 0) { return reserved1_; } else { return Reserved1DefaultValue; } }
    set {
      _hasBits0 |= 1;
      reserved1_ = value;
    }
  }
  /// <summary>Gets whether the "reserved1" field is set</summary>
  public bool HasReserved1 {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "reserved1" field</summary>
  public void ClearReserved1() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as StrategyMarketOrderParameters);
  }

  public bool Equals(StrategyMarketOrderParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared through their getters, so an unset field and one set to its default
    // value compare equal. For example, an unset Reserved1 equals a Reserved1 set to 0.
    if (NodePath != other.NodePath) return false;
    if (ReplenishOnPrimaryFill != other.ReplenishOnPrimaryFill) return false;
    if (Reserved1 != other.Reserved1) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Starts from 1 and XORs in the hash of each present field, then the hash of the unknown
    // fields if there are any.
    if (HasNodePath) hash ^= NodePath.GetHashCode();
    if (HasReplenishOnPrimaryFill) hash ^= ReplenishOnPrimaryFill.GetHashCode();
    if (HasReserved1) hash ^= Reserved1.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage calls back into InternalWriteTo through the IBufferMessage interface.
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each tag is the field number shifted left by three, ORed with the wire type. So 8 is field 1
    // as a varint, 16 is field 2 as a varint, and 42 is field 5 as length-delimited. Present
    // fields are written in ascending field-number order.
    if (HasReserved1) {
      output.WriteRawTag(8);
      output.WriteUInt32(Reserved1);
    }
    if (HasReplenishOnPrimaryFill) {
      output.WriteRawTag(16);
      output.WriteBool(ReplenishOnPrimaryFill);
    }
    if (HasNodePath) {
      output.WriteRawTag(42);
      output.WriteString(NodePath);
    }
    // Unknown fields go last, so data this type could not interpret survives a parse-and-write
    // round trip.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasNodePath) {
      // One tag byte plus the length prefix and the UTF-8 bytes. For example, "ab" costs 1 + 1 + 2
      // = 4 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(NodePath);
    }
    if (HasReplenishOnPrimaryFill) {
      // One tag byte plus one varint byte, which is always enough for a bool.
      size += 1 + 1;
    }
    if (HasReserved1) {
      // A value of 300 needs a two-byte varint, so the field costs 1 + 2 = 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Reserved1);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(StrategyMarketOrderParameters other) {
    if (other == null) {
      return;
    }
    // Only fields present in the other message overwrite this one. Fields it lacks leave the
    // current values and presence bits here untouched.
    if (other.HasNodePath) {
      NodePath = other.NodePath;
    }
    if (other.HasReplenishOnPrimaryFill) {
      ReplenishOnPrimaryFill = other.ReplenishOnPrimaryFill;
    }
    if (other.HasReserved1) {
      Reserved1 = other.Reserved1;
    }
    // Appends the other message's unknown fields to this message's own unknown fields.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the current message's bytes, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 closes a group. When this message is read as a group, that tag marks its end and
    // must not be consumed as a field.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not matched below is kept in _unknownFields. This includes a known field
          // number arriving with a different wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // The setter marks the field present. If the same tag appears again, the later value
          // wins.
          Reserved1 = input.ReadUInt32();
          break;
        }
        case 16: {
          ReplenishOnPrimaryFill = input.ReadBool();
          break;
        }
        case 42: {
          NodePath = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
