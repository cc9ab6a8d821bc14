/*
 * Protobuf message reporting a status, with an optional unsigned id, an optional unsigned status
 * code, an obsolete optional text message and an optional nested details message of type
 * Shared1.Text. Id and status code record presence in _hasBits0, while the text and the details
 * mark presence with a non-null reference, so the Has checks work differently for the two groups.
 * Writing, sizing and merging all skip absent fields. Parsing merges a repeated details field into
 * one instance rather than replacing it. A nested Types.StatusCode enum lists the named code
 * values.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TradeSubscriptionStatus : pb::IMessage<TradeSubscriptionStatus>, pb::IBufferMessage {
  private static readonly pb::MessageParser<TradeSubscriptionStatus> _parser = new pb::MessageParser<TradeSubscriptionStatus>(() => new TradeSubscriptionStatus());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence mask for the two numeric fields: bit 1 for id and bit 2 for status_code.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<TradeSubscriptionStatus> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[1]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TradeSubscriptionStatus() {
    OnConstruction();
  }

  partial void OnConstruction();

  public TradeSubscriptionStatus(TradeSubscriptionStatus other) : this() {
    _hasBits0 = other._hasBits0;
    id_ = other.id_;
    statusCode_ = other.statusCode_;
    textMessage_ = other.textMessage_;
    // Details is deep-cloned when present, so the copy's details can change without touching the
    // source. The string needs no clone because strings are immutable.
    details_ = other.details_ != null ? other.details_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TradeSubscriptionStatus Clone() {
    return new TradeSubscriptionStatus(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  private readonly static uint IdDefaultValue = 0;

  private uint id_;
  public uint Id {
    get { if ((_hasBits0 & 1) != 0) { return id_; } else { return IdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      id_ = value;
    }
  }
  /// <summary>Gets whether the "id" field is set</summary>
  public bool HasId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "id" field</summary>
  public void ClearId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "status_code" field.</summary>
  public const int StatusCodeFieldNumber = 2;
  private readonly static uint StatusCodeDefaultValue = 0;

  private uint statusCode_;
  /// <summary>
  /// The field is typed uint, so any code value is stored and sent unchanged, and nothing in this
  /// class maps it to the nested enum.
  /// </summary>
  public uint StatusCode {
    get { if ((_hasBits0 & 2) != 0) { return statusCode_; } else { return StatusCodeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      statusCode_ = value;
    }
  }
  /// <summary>Gets whether the "status_code" field is set</summary>
  public bool HasStatusCode {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "status_code" field</summary>
  public void ClearStatusCode() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "text_message" field.</summary>
  public const int TextMessageFieldNumber = 3;
  private readonly static string TextMessageDefaultValue = "";

  /// <summary>
  /// Presence of text_message is the reference itself: null means unset, so no presence bit is
  /// used.
  /// </summary>
  private string textMessage_;
  [global::System.ObsoleteAttribute]
  public string TextMessage {
    get { return textMessage_ ?? TextMessageDefaultValue; }
    set {
      // A null value throws rather than clearing the field, so ClearTextMessage is the way to
      // unset it.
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
  /// Null means the nested message is absent, and assigning null through Details clears it.
  /// </summary>
  private global::Shared1.Text details_;
  public global::Shared1.Text Details {
    get { return details_; }
    set {
      details_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as TradeSubscriptionStatus);
  }

  public bool Equals(TradeSubscriptionStatus other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Id != other.Id) return false;
    if (StatusCode != other.StatusCode) return false;
    // Compares through the getter, so an unset text and an empty string are treated as equal here.
    if (TextMessage != other.TextMessage) return false;
    // object.Equals handles null on either side and otherwise defers to the Text message's own
    // equality.
    if (!object.Equals(Details, other.Details)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasId) hash ^= Id.GetHashCode();
    if (HasStatusCode) hash ^= StatusCode.GetHashCode();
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
    if (HasId) {
      output.WriteRawTag(8);
      output.WriteUInt32(Id);
    }
    if (HasStatusCode) {
      output.WriteRawTag(16);
      output.WriteUInt32(StatusCode);
    }
    if (HasTextMessage) {
      // Tag 26 is field 3 in length-delimited form: a length prefix followed by the UTF-8 bytes.
      output.WriteRawTag(26);
      output.WriteString(TextMessage);
    }
    if (details_ != null) {
      // Tag 34 is field 4 in length-delimited form. WriteMessage writes the nested size first and
      // then its fields.
      output.WriteRawTag(34);
      output.WriteMessage(Details);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
    }
    if (HasStatusCode) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StatusCode);
    }
    if (HasTextMessage) {
      // For "ok" this counts one tag byte, one length byte and two data bytes, 4 in all.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TextMessage);
    }
    if (details_ != null) {
      // ComputeMessageSize includes the nested message's length prefix along with its body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Details);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(TradeSubscriptionStatus other) {
    if (other == null) {
      return;
    }
    if (other.HasId) {
      Id = other.Id;
    }
    if (other.HasStatusCode) {
      StatusCode = other.StatusCode;
    }
    if (other.HasTextMessage) {
      TextMessage = other.TextMessage;
    }
    // Details are merged field by field into the existing instance, which is created first if
    // absent, rather than replaced by other's reference.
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
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Id = input.ReadUInt32();
          break;
        }
        case 16: {
          StatusCode = input.ReadUInt32();
          break;
        }
        case 26: {
          // Reading a string also marks the field present, since it goes through the non-null
          // setter.
          TextMessage = input.ReadString();
          break;
        }
        case 34: {
          // A second details entry in the input merges into the instance already read, matching
          // what MergeFrom does.
          if (details_ == null) {
            Details = new global::Shared1.Text();
          }
          input.ReadMessage(Details);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the TradeSubscriptionStatus message type.</summary>
  public static partial class Types {
    /// <summary>
    /// The named code values are sparse: 0 and 1, then 101 through 104. A uint status code outside
    /// these has no name here.
    /// </summary>
    public enum StatusCode {
      [pbr::OriginalName("STATUS_CODE_SUCCESS")] Success = 0,
      [pbr::OriginalName("STATUS_CODE_DISCONNECTED")] Disconnected = 1,
      [pbr::OriginalName("STATUS_CODE_FAILURE")] Failure = 101,
      [pbr::OriginalName("STATUS_CODE_SUBSCRIPTION_LIMIT_VIOLATION")] SubscriptionLimitViolation = 102,
      [pbr::OriginalName("STATUS_CODE_INVALID_PUBLICATION_ID")] InvalidPublicationId = 103,
      [pbr::OriginalName("STATUS_CODE_SUBSCRIBED_ACCOUNTS_LIMIT_VIOLATION")] SubscribedAccountsLimitViolation = 104,
    }

  }
  #endregion

}

}

#endregion Designer generated code
