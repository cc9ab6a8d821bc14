/*
 * Holds a five-field protobuf message and converts it to and from the protobuf binary wire format.
 * Presence works two ways: the string counts as set when non-null, and the uint side is tracked by
 * bit 1 of _hasBits0; the three message-typed fields count as present when non-null. Writing goes
 * through WriteTo into InternalWriteTo, and CalculateSize predicts the same byte count. Reading
 * goes through MergeFrom(CodedInputStream) or Parser into InternalMergeFrom. Cloning, equality,
 * hashing and merging walk the fields in field-number order and carry along any unknown fields
 * kept from parsing.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RFQ : pb::IMessage<RFQ>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds an empty RFQ, which parsing then fills in.
  /// </summary>
  private static readonly pb::MessageParser<RFQ> _parser = new pb::MessageParser<RFQ>(() => new RFQ());
  /// <summary>
  /// Holds fields read from the wire whose tags this class does not handle, so they are written
  /// back out, cloned, merged and compared. It stays null until one is met.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for scalar fields that have no null state; only bit 1, for Side, is used here.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RFQ> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Looks the descriptor up by position 12 in the package reflection descriptor's message list,
    // so that index must match this message's place there.
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[12]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RFQ() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Strings are shared because they are immutable, and the uint and presence bits are copied by
  /// value. The three nested messages are cloned so the copy does not share mutable state with the
  /// original.
  /// </summary>
  public RFQ(RFQ other) : this() {
    _hasBits0 = other._hasBits0;
    exchangeRequestId_ = other.exchangeRequestId_;
    utcTimestamp_ = other.utcTimestamp_ != null ? other.utcTimestamp_.Clone() : null;
    side_ = other.side_;
    volume_ = other.volume_ != null ? other.volume_.Clone() : null;
    expirationUtcTimestamp_ = other.expirationUtcTimestamp_ != null ? other.expirationUtcTimestamp_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RFQ Clone() {
    return new RFQ(this);
  }

  /// <summary>Field number for the "exchange_request_id" field.</summary>
  public const int ExchangeRequestIdFieldNumber = 1;
  private readonly static string ExchangeRequestIdDefaultValue = "";

  private string exchangeRequestId_;
  public string ExchangeRequestId {
    // An unset field reads as the empty string, so only HasExchangeRequestId tells unset apart
    // from an explicitly empty value.
    get { return exchangeRequestId_ ?? ExchangeRequestIdDefaultValue; }
    set {
      // Null is rejected here; ClearExchangeRequestId is the way to unset the field.
      exchangeRequestId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "exchange_request_id" field is set</summary>
  public bool HasExchangeRequestId {
    get { return exchangeRequestId_ != null; }
  }
  /// <summary>Clears the value of the "exchange_request_id" field</summary>
  public void ClearExchangeRequestId() {
    exchangeRequestId_ = null;
  }

  /// <summary>Field number for the "utc_timestamp" field.</summary>
  public const int UtcTimestampFieldNumber = 2;
  private global::Google.Protobuf.WellKnownTypes.Timestamp utcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp UtcTimestamp {
    get { return utcTimestamp_; }
    set {
      utcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "side" field.</summary>
  public const int SideFieldNumber = 3;
  private readonly static uint SideDefaultValue = 0;

  private uint side_;
  public uint Side {
    // Returns 0 while bit 1 is clear, even if side_ still holds an earlier value left by
    // ClearSide.
    get { if ((_hasBits0 & 1) != 0) { return side_; } else { return SideDefaultValue; } }
    set {
      _hasBits0 |= 1;
      side_ = value;
    }
  }
  /// <summary>Gets whether the "side" field is set</summary>
  public bool HasSide {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "side" field</summary>
  public void ClearSide() {
    // Only the presence bit is cleared; side_ keeps its old value, but the getter hides it and the
    // writer skips it.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "volume" field.</summary>
  public const int VolumeFieldNumber = 4;
  private global::Quarevia.Decimal volume_;
  /// <summary>
  /// Message field with no Has flag: null means absent, and assigning null unsets it.
  /// </summary>
  public global::Quarevia.Decimal Volume {
    get { return volume_; }
    set {
      volume_ = value;
    }
  }

  /// <summary>Field number for the "expiration_utc_timestamp" field.</summary>
  public const int ExpirationUtcTimestampFieldNumber = 5;
  private global::Google.Protobuf.WellKnownTypes.Timestamp expirationUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp ExpirationUtcTimestamp {
    get { return expirationUtcTimestamp_; }
    set {
      expirationUtcTimestamp_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as RFQ);
  }

  public bool Equals(RFQ other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so each unset field is compared as its default value;
    // object.Equals treats two null nested messages as equal.
    if (ExchangeRequestId != other.ExchangeRequestId) return false;
    if (!object.Equals(UtcTimestamp, other.UtcTimestamp)) return false;
    if (Side != other.Side) return false;
    if (!object.Equals(Volume, other.Volume)) return false;
    if (!object.Equals(ExpirationUtcTimestamp, other.ExpirationUtcTimestamp)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each present field, so an RFQ with nothing set hashes to
    // 1.
    int hash = 1;
    if (HasExchangeRequestId) hash ^= ExchangeRequestId.GetHashCode();
    if (utcTimestamp_ != null) hash ^= UtcTimestamp.GetHashCode();
    if (HasSide) hash ^= Side.GetHashCode();
    if (volume_ != null) hash ^= Volume.GetHashCode();
    if (expirationUtcTimestamp_ != null) hash ^= ExpirationUtcTimestamp.GetHashCode();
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

  /// <summary>
  /// Each present field is written in field-number order after its tag, which is (field number
  /// &lt;&lt; 3) | wire type. For example, 10 is field 1 length-delimited (1&lt;&lt;3|2), 24 is
  /// field 3 varint (3&lt;&lt;3|0), and 42 is field 5 length-delimited (5&lt;&lt;3|2).
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasExchangeRequestId) {
      output.WriteRawTag(10);
      output.WriteString(ExchangeRequestId);
    }
    if (utcTimestamp_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(UtcTimestamp);
    }
    if (HasSide) {
      output.WriteRawTag(24);
      output.WriteUInt32(Side);
    }
    if (volume_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(Volume);
    }
    if (expirationUtcTimestamp_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(ExpirationUtcTimestamp);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Each present field adds one tag byte, because every tag here is below 128 and fits in one
  /// varint byte, plus its encoded value. This must match what InternalWriteTo emits field for
  /// field.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasExchangeRequestId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ExchangeRequestId);
    }
    if (utcTimestamp_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UtcTimestamp);
    }
    if (HasSide) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Side);
    }
    if (volume_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Volume);
    }
    if (expirationUtcTimestamp_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExpirationUtcTimestamp);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Set scalars in other overwrite this instance's values. Nested messages are merged into the
  /// existing ones, which are created first when absent. Fields unset in other leave this instance
  /// unchanged.
  /// </summary>
  public void MergeFrom(RFQ other) {
    if (other == null) {
      return;
    }
    if (other.HasExchangeRequestId) {
      ExchangeRequestId = other.ExchangeRequestId;
    }
    if (other.utcTimestamp_ != null) {
      if (utcTimestamp_ == null) {
        UtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      UtcTimestamp.MergeFrom(other.UtcTimestamp);
    }
    if (other.HasSide) {
      Side = other.Side;
    }
    if (other.volume_ != null) {
      if (volume_ == null) {
        Volume = new global::Quarevia.Decimal();
      }
      Volume.MergeFrom(other.Volume);
    }
    if (other.expirationUtcTimestamp_ != null) {
      if (expirationUtcTimestamp_ == null) {
        ExpirationUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      ExpirationUtcTimestamp.MergeFrom(other.ExpirationUtcTimestamp);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until 0 marks the end of input. A scalar field seen twice keeps its last value,
  /// while a repeated nested message merges into the same instance.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group, so returning here hands control back to the reader that opened the
    // group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not matched exactly goes here, including a known field number with an
          // unexpected wire type such as 8 (field 1 as varint).
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          ExchangeRequestId = input.ReadString();
          break;
        }
        case 18: {
          if (utcTimestamp_ == null) {
            UtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(UtcTimestamp);
          break;
        }
        case 24: {
          Side = input.ReadUInt32();
          break;
        }
        case 34: {
          if (volume_ == null) {
            Volume = new global::Quarevia.Decimal();
          }
          input.ReadMessage(Volume);
          break;
        }
        case 42: {
          if (expirationUtcTimestamp_ == null) {
            ExpirationUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(ExpirationUtcTimestamp);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the RFQ message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Each value keeps its proto name. The Side property stores a plain uint, so any conversion to
    /// or from this enum is left to the caller.
    /// </summary>
    public enum Side {
      [pbr::OriginalName("SIDE_ANY")] Any = 0,
      [pbr::OriginalName("SIDE_BID")] Bid = 1,
      [pbr::OriginalName("SIDE_ASK")] Ask = 2,
      [pbr::OriginalName("SIDE_CROSS")] Cross = 3,
    }

  }
  #endregion

}

}

#endregion Designer generated code
