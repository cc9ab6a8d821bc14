/*
 * Defines a protobuf message with no declared fields, so its entire content is whatever
 * _unknownFields holds. Parsing sends every tag into that set, and InternalWriteTo and
 * CalculateSize emit only those bytes. Equals and GetHashCode depend on that set alone, so two
 * instances that hold no unknown fields are equal and both hash to 1.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SecondaryOrdersMarket : pb::IMessage<SecondaryOrdersMarket>, pb::IBufferMessage {
  /// <summary>
  /// A single shared parser whose factory creates an empty instance for ReadRawMessage to fill.
  /// </summary>
  private static readonly pb::MessageParser<SecondaryOrdersMarket> _parser = new pb::MessageParser<SecondaryOrdersMarket>(() => new SecondaryOrdersMarket());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<SecondaryOrdersMarket> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[19]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SecondaryOrdersMarket() {
    OnConstruction();
  }

  partial void OnConstruction();

  public SecondaryOrdersMarket(SecondaryOrdersMarket other) : this() {
    // Cloning the unknown field set keeps the copy independent of the source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public SecondaryOrdersMarket Clone() {
    return new SecondaryOrdersMarket(this);
  }

  public override bool Equals(object other) {
    return Equals(other as SecondaryOrdersMarket);
  }

  public bool Equals(SecondaryOrdersMarket other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // With no declared fields, equality rests only on the unknown fields, and object.Equals treats
    // two null sets as equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    // An instance with no unknown fields hashes to 1.
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (_unknownFields != null) {
      // When no unknown fields were read or merged, nothing is written, which matches the size of
      // 0 that CalculateSize reports.
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(SecondaryOrdersMarket other) {
    if (other == null) {
      return;
    }
    // Merging can only combine the two unknown field sets.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 is an end-group marker, so parsing returns to the enclosing reader.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Every tag ends up here, because the switch has no other case.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
      }
    }
  }

}

}

#endregion Designer generated code
