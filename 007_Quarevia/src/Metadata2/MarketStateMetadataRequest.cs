/*
 * Protobuf request carrying one optional signed integer, the market state group id, whose presence
 * is tracked by bit 1 of _hasBits0. The id is written with zigzag encoding, so small negative
 * values stay short on the wire. Parsing maps tag 8 to the id and keeps every other tag in
 * _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class MarketStateMetadataRequest : pb::IMessage<MarketStateMetadataRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<MarketStateMetadataRequest> _parser = new pb::MessageParser<MarketStateMetadataRequest>(() => new MarketStateMetadataRequest());
  private pb::UnknownFieldSet _unknownFields;
  private int _hasBits0;
  public static pb::MessageParser<MarketStateMetadataRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 17 in the reflection class's message list.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[17]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public MarketStateMetadataRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public MarketStateMetadataRequest(MarketStateMetadataRequest other) : this() {
    // Copying the presence bits keeps an explicit zero distinct from an unset id in the copy.
    _hasBits0 = other._hasBits0;
    marketStateGroupId_ = other.marketStateGroupId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public MarketStateMetadataRequest Clone() {
    return new MarketStateMetadataRequest(this);
  }

  /// <summary>Field number for the "market_state_group_id" field.</summary>
  public const int MarketStateGroupIdFieldNumber = 1;
  private readonly static int MarketStateGroupIdDefaultValue = 0;

  private int marketStateGroupId_;
  public int MarketStateGroupId {
    // Reads as 0 when unset; HasMarketStateGroupId is the only way to tell that apart from an id
    // explicitly set to 0.
    get { if ((_hasBits0 & 1) != 0) { return marketStateGroupId_; } else { return MarketStateGroupIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      marketStateGroupId_ = value;
    }
  }
  /// <summary>Gets whether the "market_state_group_id" field is set</summary>
  public bool HasMarketStateGroupId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "market_state_group_id" field</summary>
  public void ClearMarketStateGroupId() {
    // Only the presence bit is cleared; the old value stays in the field but is hidden by the
    // getter and skipped when writing.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as MarketStateMetadataRequest);
  }

  public bool Equals(MarketStateMetadataRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compared through the getter, so an unset id and an id set to 0 count as equal.
    if (MarketStateGroupId != other.MarketStateGroupId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasMarketStateGroupId) hash ^= MarketStateGroupId.GetHashCode();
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
    if (HasMarketStateGroupId) {
      // Tag 8 is field 1 as a varint, (1 << 3) | 0; WriteSInt32 zigzag-encodes, so -1 goes out as
      // 1 and 1 goes out as 2.
      output.WriteRawTag(8);
      output.WriteSInt32(MarketStateGroupId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasMarketStateGroupId) {
      // Example: an id of -1 zigzags to 1, a one-byte varint, giving 1 + 1 = 2 bytes; an unset id
      // adds nothing.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(MarketStateGroupId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(MarketStateMetadataRequest other) {
    if (other == null) {
      return;
    }
    // Only an id set in other is copied, so merging from an empty request keeps this one's id.
    if (other.HasMarketStateGroupId) {
      MarketStateGroupId = other.MarketStateGroupId;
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
          // ReadSInt32 undoes the zigzag encoding; a later tag 8 in the same input overwrites an
          // earlier one.
          MarketStateGroupId = input.ReadSInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
