/*
 * Carries one optional signed 32-bit strike as a protobuf message, with presence tracked in the
 * _hasBits0 bitmask. The Strike setter, HasStrike and ClearStrike all work on bit 1 of that mask.
 * Serialization, size, merge and hashing include strike only when that bit is set, and parsing
 * reads tag 8 through the setter, which marks it present, while any other field is kept as
 * unknown.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AtTheMoneyStrikeReport : pb::IMessage<AtTheMoneyStrikeReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AtTheMoneyStrikeReport> _parser = new pb::MessageParser<AtTheMoneyStrikeReport>(() => new AtTheMoneyStrikeReport());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 records whether strike has been set; it is the only presence bit this message uses.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<AtTheMoneyStrikeReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[8]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AtTheMoneyStrikeReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AtTheMoneyStrikeReport(AtTheMoneyStrikeReport other) : this() {
    _hasBits0 = other._hasBits0;
    strike_ = other.strike_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AtTheMoneyStrikeReport Clone() {
    return new AtTheMoneyStrikeReport(this);
  }

  /// <summary>Field number for the "strike" field.</summary>
  public const int StrikeFieldNumber = 1;
  private readonly static int StrikeDefaultValue = 0;

  private int strike_;
  public int Strike {
    // When bit 1 is clear the stored value is ignored and 0 is returned, so a cleared strike reads
    // as 0 even if strike_ still holds an old number.
    get { if ((_hasBits0 & 1) != 0) { return strike_; } else { return StrikeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      strike_ = value;
    }
  }
  /// <summary>Gets whether the "strike" field is set</summary>
  public bool HasStrike {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "strike" field</summary>
  public void ClearStrike() {
    // Only the presence bit is cleared; strike_ keeps its value but is hidden by the getter and
    // skipped by WriteTo and CalculateSize.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as AtTheMoneyStrikeReport);
  }

  public bool Equals(AtTheMoneyStrikeReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getter, so an unset strike and one explicitly set to 0 are equal.
    if (Strike != other.Strike) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasStrike) hash ^= Strike.GetHashCode();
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
    if (HasStrike) {
      // Tag 8 is field 1 with varint wire type ((1 << 3) | 0); the value is zigzag encoded, so -1
      // is written as 1 and 1 as 2, keeping small negative strikes short.
      output.WriteRawTag(8);
      output.WriteSInt32(Strike);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasStrike) {
      // One tag byte plus the zigzag varint length; for Strike = -3 the zigzag value is 5, one
      // byte, so the field costs 1 + 1 = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(Strike);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AtTheMoneyStrikeReport other) {
    if (other == null) {
      return;
    }
    if (other.HasStrike) {
      // Only a present strike in other overwrites this one; an absent one leaves this value and
      // its presence bit untouched.
      Strike = other.Strike;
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
          // A repeated tag 8 overwrites the earlier value, so the last strike on the wire wins.
          Strike = input.ReadSInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
