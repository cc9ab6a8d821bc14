/*
 * Holds a rejection carrying an optional request id, an optional reject code, an obsolete optional
 * text message and an optional Text details message, and converts it to and from the protobuf
 * binary format. The two numeric fields record presence in bits of _hasBits0. The string and the
 * nested message count as present when their references are non-null. Writing, size calculation,
 * hashing and merging all apply the same presence tests, so an unset field is neither emitted nor
 * compared by hash. Parsing dispatches on raw tag values and keeps any unrecognized field so it
 * survives a round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OrderRequestReject : pb::IMessage<OrderRequestReject>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OrderRequestReject> _parser = new pb::MessageParser<OrderRequestReject>(() => new OrderRequestReject());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 tracks request_id and bit 2 tracks reject_code; other fields do not use this mask.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<OrderRequestReject> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 0 selects this message's entry in the descriptor list that Order2Reflection builds for
    // the file.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OrderRequestReject() {
    OnConstruction();
  }

  partial void OnConstruction();

  public OrderRequestReject(OrderRequestReject other) : this() {
    _hasBits0 = other._hasBits0;
    requestId_ = other.requestId_;
    rejectCode_ = other.rejectCode_;
    // Strings are immutable, so sharing the reference is enough; Details is a mutable message and
    // is cloned instead.
    textMessage_ = other.textMessage_;
    details_ = other.details_ != null ? other.details_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OrderRequestReject Clone() {
    return new OrderRequestReject(this);
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 1;
  private readonly static uint RequestIdDefaultValue = 0;

  private uint requestId_;
  public uint RequestId {
    // If bit 1 is clear this returns 0 whatever requestId_ holds, so ClearRequestId can leave the
    // old value in place.
    get { if ((_hasBits0 & 1) != 0) { return requestId_; } else { return RequestIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      requestId_ = value;
    }
  }
  /// <summary>Gets whether the "request_id" field is set</summary>
  public bool HasRequestId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "request_id" field</summary>
  public void ClearRequestId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "reject_code" field.</summary>
  public const int RejectCodeFieldNumber = 2;
  private readonly static uint RejectCodeDefaultValue = 0;

  private uint rejectCode_;
  public uint RejectCode {
    // Same scheme as RequestId, but using bit 2 (value 2) of _hasBits0.
    get { if ((_hasBits0 & 2) != 0) { return rejectCode_; } else { return RejectCodeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      rejectCode_ = value;
    }
  }
  /// <summary>Gets whether the "reject_code" field is set</summary>
  public bool HasRejectCode {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "reject_code" field</summary>
  public void ClearRejectCode() {
    // Clears only bit 2; rejectCode_ keeps its old value, and the getter hides it.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "text_message" field.</summary>
  public const int TextMessageFieldNumber = 3;
  private readonly static string TextMessageDefaultValue = "";

  private string textMessage_;
  [global::System.ObsoleteAttribute]
  public string TextMessage {
    // A null backing field means unset, and reading it then yields the default instead of null.
    get { return textMessage_ ?? TextMessageDefaultValue; }
    set {
      // Assigning null throws ArgumentNullException, so unsetting the text goes through
      // ClearTextMessage, which is the only path that stores null.
      textMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "text_message" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasTextMessage {
    get { return textMessage_ != null; }
  }
  /// <summary>Clears the value of the "text_message" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearTextMessage() {
    textMessage_ = null;
  }

  /// <summary>Field number for the "details" field.</summary>
  public const int DetailsFieldNumber = 4;
  /// <summary>
  /// Details has no presence bit; a null reference means absent, and it is written, hashed and
  /// merged only when non-null.
  /// </summary>
  private global::Shared1.Text details_;
  public global::Shared1.Text Details {
    get { return details_; }
    set {
      details_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as OrderRequestReject);
  }

  public bool Equals(OrderRequestReject other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RequestId != other.RequestId) return false;
    if (RejectCode != other.RejectCode) return false;
    // The getters are compared, so an unset text equals an explicitly set default, just as unset
    // numeric fields equal 0.
    if (TextMessage != other.TextMessage) return false;
    if (!object.Equals(Details, other.Details)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    if (HasRejectCode) hash ^= RejectCode.GetHashCode();
    // Only set fields feed the XOR. An empty text set explicitly still XORs in its string hash,
    // while an unset text adds nothing.
    if (HasTextMessage) hash ^= TextMessage.GetHashCode();
    if (details_ != null) hash ^= Details.GetHashCode();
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
    if (HasRequestId) {
      output.WriteRawTag(8);
      output.WriteUInt32(RequestId);
    }
    if (HasRejectCode) {
      // Tag 16 is field 2 as a varint, (2 << 3) | 0; tags 26 and 34 below are fields 3 and 4 as
      // length-delimited, (n << 3) | 2.
      output.WriteRawTag(16);
      output.WriteUInt32(RejectCode);
    }
    if (HasTextMessage) {
      output.WriteRawTag(26);
      output.WriteString(TextMessage);
    }
    if (details_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(Details);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasRequestId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestId);
    }
    if (HasRejectCode) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RejectCode);
    }
    if (HasTextMessage) {
      // The leading 1 is the one-byte tag; ComputeStringSize counts the UTF-8 bytes plus their
      // length prefix. For example, a 5-byte text adds 1 + 1 + 5 = 7.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TextMessage);
    }
    if (details_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Details);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(OrderRequestReject other) {
    if (other == null) {
      return;
    }
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    if (other.HasRejectCode) {
      RejectCode = other.RejectCode;
    }
    // Scalar and string fields set on the other message overwrite this one's; unset ones leave the
    // current values alone.
    if (other.HasTextMessage) {
      TextMessage = other.TextMessage;
    }
    // Details is merged into the existing Text, or into a new one, so fields set only on this side
    // are kept.
    if (other.details_ != null) {
      if (details_ == null) {
        Details = new global::Shared1.Text();
      }
      Details.MergeFrom(other.Details);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 is an end-group marker, and reading stops at it so the enclosing reader can
    // continue.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognized tags, including known field numbers arriving with an unexpected wire
          // type, are kept in _unknownFields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          RequestId = input.ReadUInt32();
          break;
        }
        case 16: {
          RejectCode = input.ReadUInt32();
          break;
        }
        case 26: {
          // If field 3 appears more than once, the last value read wins.
          TextMessage = input.ReadString();
          break;
        }
        case 34: {
          // A repeated field 4 merges into the Text already parsed rather than replacing it.
          if (details_ == null) {
            Details = new global::Shared1.Text();
          }
          input.ReadMessage(Details);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
