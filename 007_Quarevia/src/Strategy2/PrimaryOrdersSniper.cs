/*
 * Holds one optional unsigned integer, leg_duration, as a protobuf message, and tracks whether it
 * is set with bit value 1 of _hasBits0, so an unset field can be told apart from one set to 0. A
 * value comes in through the property setter, through MergeFrom from another instance, or through
 * InternalMergeFrom when it reads wire tag 8. InternalWriteTo and CalculateSize both emit the
 * field only when its bit is set. The nested LegDuration enum names the values 1 to 3, but the
 * property is a plain uint, and nothing here converts between the two.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class PrimaryOrdersSniper : pb::IMessage<PrimaryOrdersSniper>, pb::IBufferMessage {
  /// <summary>
  /// One parser is shared by every caller. Its factory builds an empty instance, which
  /// ReadRawMessage then fills through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<PrimaryOrdersSniper> _parser = new pb::MessageParser<PrimaryOrdersSniper>(() => new PrimaryOrdersSniper());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence flags: bit value 1 marks leg_duration as set. ClearLegDuration drops only this bit
  /// and leaves the old number in legDuration_, where it is never read.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<PrimaryOrdersSniper> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Finds this type by its position in the shared reflection descriptor's message list, so the
    // index has to match that list's order.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[17]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public PrimaryOrdersSniper() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits along with the value, so the copy answers HasLegDuration the same
  /// way. The unknown fields are cloned rather than shared.
  /// </summary>
  public PrimaryOrdersSniper(PrimaryOrdersSniper other) : this() {
    _hasBits0 = other._hasBits0;
    legDuration_ = other.legDuration_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public PrimaryOrdersSniper Clone() {
    return new PrimaryOrdersSniper(this);
  }

  /// <summary>Field number for the "leg_duration" field.</summary>
  public const int LegDurationFieldNumber = 1;
  private readonly static uint LegDurationDefaultValue = 0;

  private uint legDuration_;
  public uint LegDuration {
    // When the bit is clear, the getter returns the default 0, even if legDuration_ still holds an
    // earlier value.
    get { if ((_hasBits0 & 1) != 0) { return legDuration_; } else { return LegDurationDefaultValue; } }
    set {
      _hasBits0 |= 1;
      legDuration_ = value;
    }
  }
  /// <summary>Gets whether the "leg_duration" field is set</summary>
  public bool HasLegDuration {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "leg_duration" field</summary>
  public void ClearLegDuration() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as PrimaryOrdersSniper);
  }

  public bool Equals(PrimaryOrdersSniper other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getter, so an unset field and a field set to 0 count as equal.
    if (LegDuration != other.LegDuration) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Hashing only when the field is set still agrees with Equals, because a set 0 would XOR in 0
    // and leave the hash unchanged.
    if (HasLegDuration) hash ^= LegDuration.GetHashCode();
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
    if (HasLegDuration) {
      // Tag 8 is field number 1 shifted left three bits, combined with varint wire type 0.
      output.WriteRawTag(8);
      output.WriteUInt32(LegDuration);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasLegDuration) {
      // Adds one byte for tag 8 plus the varint length. For example, 300 needs two bytes, which
      // gives 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LegDuration);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(PrimaryOrdersSniper other) {
    if (other == null) {
      return;
    }
    if (other.HasLegDuration) {
      // Only a field that is set in other overwrites this one. An unset field leaves this value
      // and its bit unchanged.
      LegDuration = other.LegDuration;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group, so returning here hands control back to whoever is parsing the
    // enclosing group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Every tag except 8 is kept in _unknownFields, so InternalWriteTo writes it back out.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // If tag 8 appears more than once, each read overwrites the previous one, so the last
          // value wins.
          LegDuration = input.ReadUInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the PrimaryOrdersSniper message type.</summary>
  public static partial class Types {
    /// <summary>
    /// The named values start at 1. An unset field reads as 0, which matches none of these members,
    /// and callers must cast the uint property to use the names.
    /// </summary>
    public enum LegDuration {
      [pbr::OriginalName("LEG_DURATION_DAY")] Day = 1,
      [pbr::OriginalName("LEG_DURATION_FAK")] Fak = 2,
      [pbr::OriginalName("LEG_DURATION_FOK")] Fok = 3,
    }

  }
  #endregion

}

}

#endregion Designer generated code
