/*
 * Protobuf request message carrying a repeated list of strings as field 1. Reading fills the list
 * through InternalMergeFrom and writing emits it through InternalWriteTo, while CalculateSize
 * reports the same byte count. Unrecognised fields are kept in _unknownFields and written after
 * the list, so they survive a round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class InstrumentGroupBySecuritiesRequest : pb::IMessage<InstrumentGroupBySecuritiesRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<InstrumentGroupBySecuritiesRequest> _parser = new pb::MessageParser<InstrumentGroupBySecuritiesRequest>(() => new InstrumentGroupBySecuritiesRequest());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<InstrumentGroupBySecuritiesRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 24 into the reflection class's message list. It has to line up with this message's
    // position in the schema.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[24]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public InstrumentGroupBySecuritiesRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// The string list is cloned into a new RepeatedField, so adding to or removing from the copy
  /// does not affect the source.
  /// </summary>
  public InstrumentGroupBySecuritiesRequest(InstrumentGroupBySecuritiesRequest other) : this() {
    securityIds_ = other.securityIds_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public InstrumentGroupBySecuritiesRequest Clone() {
    return new InstrumentGroupBySecuritiesRequest(this);
  }

  /// <summary>Field number for the "security_ids" field.</summary>
  public const int SecurityIdsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1, length-delimited. Each string is written as its own tag, length prefix and
  /// UTF-8 bytes, so three ids produce three tagged entries.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_securityIds_codec
      = pb::FieldCodec.ForString(10);
  /// <summary>
  /// Never null and has no setter. Callers fill it with Add or clear it in place.
  /// </summary>
  private readonly pbc::RepeatedField<string> securityIds_ = new pbc::RepeatedField<string>();
  public pbc::RepeatedField<string> SecurityIds {
    get { return securityIds_; }
  }

  public override bool Equals(object other) {
    return Equals(other as InstrumentGroupBySecuritiesRequest);
  }

  public bool Equals(InstrumentGroupBySecuritiesRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!securityIds_.Equals(other.securityIds_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= securityIds_.GetHashCode();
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
    securityIds_.WriteTo(ref output, _repeated_securityIds_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += securityIds_.CalculateSize(_repeated_securityIds_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(InstrumentGroupBySecuritiesRequest other) {
    if (other == null) {
      return;
    }
    // Strings from other are appended after the existing ones, so duplicates are kept and the
    // order is preserved.
    securityIds_.Add(other.securityIds_);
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
          // Tags other than 10 are kept as unknown fields instead of being discarded.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each occurrence of tag 10 adds one string, so repeated tags build up the list in the
          // order read.
          securityIds_.AddEntriesFrom(ref input, _repeated_securityIds_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
