/*
 * Represents a reply message with no declared fields: its only state is _unknownFields, which
 * carries whatever fields a peer sent so they can be compared, hashed, cloned and written back
 * unchanged. Parsing sends every tag into that set, and a fresh instance serializes to zero bytes.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OffsetHedgeBalanceResult : pb::IMessage<OffsetHedgeBalanceResult>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OffsetHedgeBalanceResult> _parser = new pb::MessageParser<OffsetHedgeBalanceResult>(() => new OffsetHedgeBalanceResult());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<OffsetHedgeBalanceResult> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 17 in the Otc1Reflection message list; it must match that descriptor's order.
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[17]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OffsetHedgeBalanceResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Only the unknown-field set needs copying, since the message holds nothing else.
  /// </summary>
  public OffsetHedgeBalanceResult(OffsetHedgeBalanceResult other) : this() {
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OffsetHedgeBalanceResult Clone() {
    return new OffsetHedgeBalanceResult(this);
  }

  public override bool Equals(object other) {
    return Equals(other as OffsetHedgeBalanceResult);
  }

  public bool Equals(OffsetHedgeBalanceResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Equal only when the unknown fields match; two fresh instances, both holding null, compare
    // equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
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
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Returns 0 when no unknown fields were read.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(OffsetHedgeBalanceResult other) {
    if (other == null) {
      return;
    }
    // Unknown fields from both sides are combined.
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
          // With no known fields, every tag lands here and is stored.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
      }
    }
  }

}

}

#endregion Designer generated code
