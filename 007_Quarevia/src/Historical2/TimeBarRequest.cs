/*
 * Holds a protocol buffers message with a uint request id, an optional nested TimeBarParameters
 * message and a uint request type, and implements its binary encoding, parsing, merging, deep
 * cloning and value equality through Google.Protobuf. The two scalars record presence in
 * _hasBits0, and the nested message uses null for absence. Writing, sizing, hashing and merging
 * all check that presence, so absent fields cost no bytes. Parsing enters through Parser or
 * MergeFrom(CodedInputStream) and lands in InternalMergeFrom; unrecognised tags are kept in
 * _unknownFields and written out after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TimeBarRequest : pb::IMessage<TimeBarRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<TimeBarRequest> _parser = new pb::MessageParser<TimeBarRequest>(() => new TimeBarRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence flags: bit value 1 marks request_id and 2 marks request_type. Assigning any value,
  /// including 0, sets the bit. Clearing drops only the bit and leaves the old number in the
  /// backing field, where the getters hide it.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<TimeBarRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 5 is this message's position in the Historical2Reflection descriptor, so it has to
    // match the message order there.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[5]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TimeBarRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Scalars and presence bits are copied as plain values, while the nested parameters and unknown
  /// fields are cloned, so the copy gets its own instances.
  /// </summary>
  public TimeBarRequest(TimeBarRequest other) : this() {
    _hasBits0 = other._hasBits0;
    requestId_ = other.requestId_;
    timeBarParameters_ = other.timeBarParameters_ != null ? other.timeBarParameters_.Clone() : null;
    requestType_ = other.requestType_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TimeBarRequest Clone() {
    return new TimeBarRequest(this);
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 1;
  private readonly static uint RequestIdDefaultValue = 0;

  private uint requestId_;
  public uint RequestId {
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

  /// <summary>Field number for the "time_bar_parameters" field.</summary>
  public const int TimeBarParametersFieldNumber = 2;
  private global::Historical2.TimeBarParameters timeBarParameters_;
  public global::Historical2.TimeBarParameters TimeBarParameters {
    get { return timeBarParameters_; }
    set {
      // Assigning null makes the field absent, so writing, sizing and hashing skip it.
      timeBarParameters_ = value;
    }
  }

  /// <summary>Field number for the "request_type" field.</summary>
  public const int RequestTypeFieldNumber = 3;
  private readonly static uint RequestTypeDefaultValue = 0;

  private uint requestType_;
  public uint RequestType {
    get { if ((_hasBits0 & 2) != 0) { return requestType_; } else { return RequestTypeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      requestType_ = value;
    }
  }
  /// <summary>Gets whether the "request_type" field is set</summary>
  public bool HasRequestType {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "request_type" field</summary>
  public void ClearRequestType() {
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as TimeBarRequest);
  }

  public bool Equals(TimeBarRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparison goes through the getters, so an unset field equals one explicitly set to 0. They
    // still serialise differently, because the set one adds two bytes.
    if (RequestId != other.RequestId) return false;
    if (!object.Equals(TimeBarParameters, other.TimeBarParameters)) return false;
    if (RequestType != other.RequestType) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in each present field; for example, RequestId 5 alone gives 1 ^ 5 = 4. An
  /// id explicitly set to 0 XORs in 0, which keeps the hash consistent with Equals.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    if (timeBarParameters_ != null) hash ^= TimeBarParameters.GetHashCode();
    if (HasRequestType) hash ^= RequestType.GetHashCode();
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
      // Tag 8 is field 1 shifted left three bits with wire type 0 (varint); 18 below is field 2
      // with wire type 2 (length-delimited), and 24 is field 3 with wire type 0.
      output.WriteRawTag(8);
      output.WriteUInt32(RequestId);
    }
    if (timeBarParameters_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(TimeBarParameters);
    }
    if (HasRequestType) {
      output.WriteRawTag(24);
      output.WriteUInt32(RequestType);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasRequestId) {
      // One tag byte, since field numbers under 16 fit in one, plus the varint length; RequestId
      // 300 needs two varint bytes, for 3 in total. This must stay in step with InternalWriteTo.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestId);
    }
    if (timeBarParameters_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TimeBarParameters);
    }
    if (HasRequestType) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestType);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Present scalars in other overwrite ours. A present nested message is merged into ours, after
  /// creating an empty one if we have none, rather than replacing it. Unknown fields from both
  /// sides are combined, and a null other changes nothing.
  /// </summary>
  public void MergeFrom(TimeBarRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    if (other.timeBarParameters_ != null) {
      if (timeBarParameters_ == null) {
        TimeBarParameters = new global::Historical2.TimeBarParameters();
      }
      TimeBarParameters.MergeFrom(other.TimeBarParameters);
    }
    if (other.HasRequestType) {
      RequestType = other.RequestType;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group; returning here hands control back to the caller.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Covers unrecognised field numbers and also known numbers arriving with another wire
          // type; both are kept for re-serialisation rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          RequestId = input.ReadUInt32();
          break;
        }
        case 18: {
          // A second occurrence of field 2 in the input merges into the instance built by the
          // first instead of replacing it.
          if (timeBarParameters_ == null) {
            TimeBarParameters = new global::Historical2.TimeBarParameters();
          }
          input.ReadMessage(TimeBarParameters);
          break;
        }
        case 24: {
          RequestType = input.ReadUInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the TimeBarRequest message type.</summary>
  public static partial class Types {
    /// <summary>
    /// The RequestType property is a plain uint, so nothing in this class converts it to or from
    /// these members; a value outside 1 to 3 still parses and round-trips.
    /// </summary>
    public enum RequestType {
      [pbr::OriginalName("REQUEST_TYPE_GET")] Get = 1,
      [pbr::OriginalName("REQUEST_TYPE_SUBSCRIBE")] Subscribe = 2,
      [pbr::OriginalName("REQUEST_TYPE_DROP")] Drop = 3,
    }

  }
  #endregion

}

}

#endregion Designer generated code
