/*
 * Holds a single optional flag as a protobuf message: whether flat ticks are used. Presence is
 * tracked by bit 1 of _hasBits0, so an explicitly written false differs on the wire from an absent
 * field, yet both read back as false and compare equal. Parsing runs through InternalMergeFrom and
 * writing through InternalWriteTo, with unknown tags preserved between the two.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TickBarParameters : pb::IMessage<TickBarParameters>, pb::IBufferMessage {
  private static readonly pb::MessageParser<TickBarParameters> _parser = new pb::MessageParser<TickBarParameters>(() => new TickBarParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit 1 is used, marking use_flat_ticks as present.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<TickBarParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[13]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TickBarParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  public TickBarParameters(TickBarParameters other) : this() {
    _hasBits0 = other._hasBits0;
    useFlatTicks_ = other.useFlatTicks_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TickBarParameters Clone() {
    return new TickBarParameters(this);
  }

  /// <summary>Field number for the "use_flat_ticks" field.</summary>
  public const int UseFlatTicksFieldNumber = 1;
  /// <summary>
  /// Returned by the getter whenever the field is unset, including after ClearUseFlatTicks, which
  /// leaves useFlatTicks_ untouched.
  /// </summary>
  private readonly static bool UseFlatTicksDefaultValue = false;

  private bool useFlatTicks_;
  public bool UseFlatTicks {
    get { if ((_hasBits0 & 1) != 0) { return useFlatTicks_; } else { return UseFlatTicksDefaultValue; } }
    set {
      _hasBits0 |= 1;
      useFlatTicks_ = value;
    }
  }
  /// <summary>Gets whether the "use_flat_ticks" field is set</summary>
  public bool HasUseFlatTicks {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "use_flat_ticks" field</summary>
  public void ClearUseFlatTicks() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as TickBarParameters);
  }

  public bool Equals(TickBarParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares getter results, so an unset flag and one explicitly set to false are equal.
    if (UseFlatTicks != other.UseFlatTicks) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // false hashes to 0, so an explicit false leaves the hash at 1, the same as an unset flag,
    // keeping hashing consistent with Equals.
    if (HasUseFlatTicks) hash ^= UseFlatTicks.GetHashCode();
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
    if (HasUseFlatTicks) {
      output.WriteRawTag(8);
      // Tag 8 is field 1 with varint wire type; a bool is encoded as the varint 0 or 1.
      output.WriteBool(UseFlatTicks);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasUseFlatTicks) {
      // A set flag always costs exactly two bytes, one for the tag and one for the value, so no
      // size computation is needed.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(TickBarParameters other) {
    if (other == null) {
      return;
    }
    // Copies the flag only when other has it set, so merging an empty message leaves this one
    // unchanged.
    if (other.HasUseFlatTicks) {
      UseFlatTicks = other.UseFlatTicks;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Stops on an end-group tag (wire type 4) so an enclosing group parser can handle it.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Anything other than tag 8 is kept and written back out by InternalWriteTo.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Setting through the property raises bit 1, so a parsed false is recorded as present.
          UseFlatTicks = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
