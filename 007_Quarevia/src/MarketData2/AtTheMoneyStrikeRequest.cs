/*
 * Carries one optional string, option_maturity_id, as a protobuf message, with presence tracked by
 * whether the backing field is null rather than by a bitmask. The setter rejects null, so
 * ClearOptionMaturityId is the only way back to absent. Writing, sizing, merging and hashing
 * include the string only when present; parsing reads tag 10 into it and keeps any other field as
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
public sealed partial class AtTheMoneyStrikeRequest : pb::IMessage<AtTheMoneyStrikeRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AtTheMoneyStrikeRequest> _parser = new pb::MessageParser<AtTheMoneyStrikeRequest>(() => new AtTheMoneyStrikeRequest());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<AtTheMoneyStrikeRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[7]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AtTheMoneyStrikeRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AtTheMoneyStrikeRequest(AtTheMoneyStrikeRequest other) : this() {
    optionMaturityId_ = other.optionMaturityId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AtTheMoneyStrikeRequest Clone() {
    return new AtTheMoneyStrikeRequest(this);
  }

  /// <summary>Field number for the "option_maturity_id" field.</summary>
  public const int OptionMaturityIdFieldNumber = 1;
  private readonly static string OptionMaturityIdDefaultValue = "";

  /// <summary>
  /// Null means absent; any non-null value, including an empty string, counts as set and is written
  /// to the wire.
  /// </summary>
  private string optionMaturityId_;
  public string OptionMaturityId {
    // Absent reads as an empty string, so this getter never returns null.
    get { return optionMaturityId_ ?? OptionMaturityIdDefaultValue; }
    set {
      // A null value throws ArgumentNullException; call ClearOptionMaturityId to unset the field
      // instead.
      optionMaturityId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "option_maturity_id" field is set</summary>
  public bool HasOptionMaturityId {
    get { return optionMaturityId_ != null; }
  }
  /// <summary>Clears the value of the "option_maturity_id" field</summary>
  public void ClearOptionMaturityId() {
    optionMaturityId_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as AtTheMoneyStrikeRequest);
  }

  public bool Equals(AtTheMoneyStrikeRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // String equality through the getter, so an absent id and an explicit empty id compare equal.
    if (OptionMaturityId != other.OptionMaturityId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasOptionMaturityId) hash ^= OptionMaturityId.GetHashCode();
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
    if (HasOptionMaturityId) {
      // Tag 10 is field 1 with length-delimited wire type ((1 << 3) | 2); WriteString emits a
      // length prefix followed by the UTF-8 bytes.
      output.WriteRawTag(10);
      output.WriteString(OptionMaturityId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasOptionMaturityId) {
      // Tag byte plus length prefix plus UTF-8 bytes; for "ABC" that is 1 + 1 + 3 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OptionMaturityId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AtTheMoneyStrikeRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasOptionMaturityId) {
      // Copies only when other has a value; going through the setter marks it present here as
      // well.
      OptionMaturityId = other.OptionMaturityId;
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
        case 10: {
          // A later tag 10 replaces an earlier one, so the last id read is kept.
          OptionMaturityId = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
