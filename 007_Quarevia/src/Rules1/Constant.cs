/*
 * Carries an optional double and an optional string and converts them to and from the protocol
 * buffer wire format. Presence of the double lives in bit 0 of _hasBits0, while the string counts
 * as present whenever its backing field is non-null. The Has and Clear members, hashing, sizing
 * and writing all read presence that same way. Parsing goes through InternalMergeFrom one tag at a
 * time, and fields it does not recognise are kept in _unknownFields so that InternalWriteTo emits
 * them again.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Constant : pb::IMessage<Constant>, pb::IBufferMessage {
  private static readonly pb::MessageParser<Constant> _parser = new pb::MessageParser<Constant>(() => new Constant());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 0 records whether DoubleValue was assigned: a double has no null to mark absence, so
  /// assigning 0 still makes the field present.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<Constant> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is looked up by position in the Rules1Reflection message list, so this index
    // depends on that list's order.
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[11]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public Constant() {
    OnConstruction();
  }

  partial void OnConstruction();

  public Constant(Constant other) : this() {
    // Copying _hasBits0 carries presence over, so a clone of a message whose DoubleValue was set
    // to 0 still reports HasDoubleValue.
    _hasBits0 = other._hasBits0;
    doubleValue_ = other.doubleValue_;
    stringValue_ = other.stringValue_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public Constant Clone() {
    return new Constant(this);
  }

  /// <summary>Field number for the "double_value" field.</summary>
  public const int DoubleValueFieldNumber = 1;
  private readonly static double DoubleValueDefaultValue = 0D;

  private double doubleValue_;
  public double DoubleValue {
    get { if ((_hasBits0 & 1) != 0) { return doubleValue_; } else { return DoubleValueDefaultValue; } }
    set {
      _hasBits0 |= 1;
      doubleValue_ = value;
    }
  }
  /// <summary>Gets whether the "double_value" field is set</summary>
  public bool HasDoubleValue {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "double_value" field</summary>
  public void ClearDoubleValue() {
    // Only the presence bit is cleared; doubleValue_ keeps its old number, but the getter returns
    // 0 once the bit test fails.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "string_value" field.</summary>
  public const int StringValueFieldNumber = 2;
  private readonly static string StringValueDefaultValue = "";

  private string stringValue_;
  public string StringValue {
    get { return stringValue_ ?? StringValueDefaultValue; }
    set {
      // CheckNotNull throws on null, so ClearStringValue is the way to make this field absent.
      stringValue_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "string_value" field is set</summary>
  public bool HasStringValue {
    get { return stringValue_ != null; }
  }
  /// <summary>Clears the value of the "string_value" field</summary>
  public void ClearStringValue() {
    stringValue_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as Constant);
  }

  public bool Equals(Constant other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // A bitwise comparison treats a NaN as equal to a NaN with the same bits, and 0.0 as different
    // from -0.0, unlike the == operator.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(DoubleValue, other.DoubleValue)) return false;
    if (StringValue != other.StringValue) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields feed the hash, and each is XORed onto the seed 1.
    if (HasDoubleValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(DoubleValue);
    if (HasStringValue) hash ^= StringValue.GetHashCode();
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
    if (HasDoubleValue) {
      // Tag 9 is field 1 shifted left three bits with wire type 1, the fixed 64-bit kind, so
      // exactly eight value bytes follow.
      output.WriteRawTag(9);
      output.WriteDouble(DoubleValue);
    }
    if (HasStringValue) {
      output.WriteRawTag(18);
      output.WriteString(StringValue);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasDoubleValue) {
      // One tag byte plus eight fixed bytes: a present double always costs 9 bytes, whatever its
      // value.
      size += 1 + 8;
    }
    if (HasStringValue) {
      // For "abc", ComputeStringSize gives 1 length byte plus 3 UTF-8 bytes, so with the tag the
      // field adds 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(StringValue);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(Constant other) {
    if (other == null) {
      return;
    }
    if (other.HasDoubleValue) {
      DoubleValue = other.DoubleValue;
    }
    if (other.HasStringValue) {
      StringValue = other.StringValue;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // ReadTag returning 0 ends the loop at the end of input. An end-group marker is checked before
    // the switch so it never reaches _unknownFields.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not matched below is stored whole in _unknownFields, including a known field
          // number that arrives with another wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 9: {
          DoubleValue = input.ReadDouble();
          break;
        }
        case 18: {
          StringValue = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
