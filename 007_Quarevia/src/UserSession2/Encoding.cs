/*
 * Holds one encoding entry: an optional type string, an optional unsigned priority rank and a
 * repeated list of EncodingParameter messages, read from and written to the protobuf binary
 * format. The string signals presence by being non-null and the rank by bit 1 of _hasBits0. The
 * list has no presence flag and is simply empty when absent. Each EncodingParameter is read and
 * written through the shared _repeated_encodingParameters_codec, which relies on
 * EncodingParameter.Parser and that type's own serialization. Unknown fields are kept in
 * _unknownFields and re-emitted after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Encoding : pb::IMessage<Encoding>, pb::IBufferMessage {
  private static readonly pb::MessageParser<Encoding> _parser = new pb::MessageParser<Encoding>(() => new Encoding());
  private pb::UnknownFieldSet _unknownFields;
  private int _hasBits0;
  public static pb::MessageParser<Encoding> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[10]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public Encoding() {
    OnConstruction();
  }

  partial void OnConstruction();

  public Encoding(Encoding other) : this() {
    _hasBits0 = other._hasBits0;
    encodingType_ = other.encodingType_;
    priorityRank_ = other.priorityRank_;
    // The list is cloned so the copy and the source do not share one RepeatedField; the string can
    // be shared because strings are immutable.
    encodingParameters_ = other.encodingParameters_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public Encoding Clone() {
    return new Encoding(this);
  }

  /// <summary>Field number for the "encoding_type" field.</summary>
  public const int EncodingTypeFieldNumber = 1;
  private readonly static string EncodingTypeDefaultValue = "";

  private string encodingType_;
  public string EncodingType {
    get { return encodingType_ ?? EncodingTypeDefaultValue; }
    set {
      // CheckNotNull throws on null, so the only way to make the field absent again is
      // ClearEncodingType.
      encodingType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "encoding_type" field is set</summary>
  public bool HasEncodingType {
    get { return encodingType_ != null; }
  }
  /// <summary>Clears the value of the "encoding_type" field</summary>
  public void ClearEncodingType() {
    encodingType_ = null;
  }

  /// <summary>Field number for the "priority_rank" field.</summary>
  public const int PriorityRankFieldNumber = 2;
  private readonly static uint PriorityRankDefaultValue = 0;

  private uint priorityRank_;
  public uint PriorityRank {
    // An unset rank reads as 0 even if priorityRank_ still holds an older value, because
    // ClearPriorityRank only resets bit 1.
    get { if ((_hasBits0 & 1) != 0) { return priorityRank_; } else { return PriorityRankDefaultValue; } }
    set {
      _hasBits0 |= 1;
      priorityRank_ = value;
    }
  }
  /// <summary>Gets whether the "priority_rank" field is set</summary>
  public bool HasPriorityRank {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "priority_rank" field</summary>
  public void ClearPriorityRank() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "encoding_parameters" field.</summary>
  public const int EncodingParametersFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with wire type 2 (length-delimited): (3 &lt;&lt; 3) | 2 = 26. Each element
  /// is written with its own tag and length prefix.
  /// </summary>
  private static readonly pb::FieldCodec<global::UserSession2.EncodingParameter> _repeated_encodingParameters_codec
      = pb::FieldCodec.ForMessage(26, global::UserSession2.EncodingParameter.Parser);
  private readonly pbc::RepeatedField<global::UserSession2.EncodingParameter> encodingParameters_ = new pbc::RepeatedField<global::UserSession2.EncodingParameter>();
  public pbc::RepeatedField<global::UserSession2.EncodingParameter> EncodingParameters {
    get { return encodingParameters_; }
  }

  public override bool Equals(object other) {
    return Equals(other as Encoding);
  }

  public bool Equals(Encoding other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparison goes through the getters, so an absent type string and one set to the empty
    // string compare equal, as do an absent rank and a rank of 0.
    if (EncodingType != other.EncodingType) return false;
    if (PriorityRank != other.PriorityRank) return false;
    // RepeatedField equality compares element by element in order, so the same parameters in a
    // different order make two messages unequal.
    if(!encodingParameters_.Equals(other.encodingParameters_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasEncodingType) hash ^= EncodingType.GetHashCode();
    if (HasPriorityRank) hash ^= PriorityRank.GetHashCode();
    hash ^= encodingParameters_.GetHashCode();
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
    if (HasEncodingType) {
      output.WriteRawTag(10);
      output.WriteString(EncodingType);
    }
    if (HasPriorityRank) {
      output.WriteRawTag(16);
      output.WriteUInt32(PriorityRank);
    }
    // Written after fields 1 and 2 to keep field-number order; an empty list writes nothing.
    encodingParameters_.WriteTo(ref output, _repeated_encodingParameters_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasEncodingType) {
      // Example: an EncodingType of "abcd" costs 1 tag byte, 1 length byte and 4 UTF-8 bytes, 6 in
      // all.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(EncodingType);
    }
    if (HasPriorityRank) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PriorityRank);
    }
    size += encodingParameters_.CalculateSize(_repeated_encodingParameters_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(Encoding other) {
    if (other == null) {
      return;
    }
    if (other.HasEncodingType) {
      EncodingType = other.EncodingType;
    }
    if (other.HasPriorityRank) {
      PriorityRank = other.PriorityRank;
    }
    // The scalar fields above overwrite only when other has them, but parameters are appended
    // after the existing ones, so merging the same source twice lists its parameters twice.
    encodingParameters_.Add(other.encodingParameters_);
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
          EncodingType = input.ReadString();
          break;
        }
        case 16: {
          PriorityRank = input.ReadUInt32();
          break;
        }
        case 26: {
          // Each tag 26 carries one length-delimited EncodingParameter, which is parsed and
          // appended, so repeated occurrences keep growing the list.
          encodingParameters_.AddEntriesFrom(ref input, _repeated_encodingParameters_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
