/*
 * Carries one report of time bars as a protobuf message, with conversion to and from the protobuf
 * wire format. Optional scalars record presence in _hasBits0, the obsolete text_message through a
 * non-null string, and details through a non-null Shared1.Text reference. time_bars is a repeated
 * list of TimeBar messages. InternalWriteTo and CalculateSize must agree field by field,
 * InternalMergeFrom parses tags into the fields, and MergeFrom(TimeBarReport) and the copy
 * constructor combine or duplicate reports.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TimeBarReport : pb::IMessage<TimeBarReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<TimeBarReport> _parser = new pb::MessageParser<TimeBarReport>(() => new TimeBarReport());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bits: request_id 1, status_code 2, up_to_utc_time 4, is_report_complete 8, truncated 16,
  /// reached_start_of_data 32. text_message and details track presence by null instead of a bit.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<TimeBarReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 8 must match this message's position in the file descriptor's message list.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[8]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TimeBarReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies presence bits and backing values, clones the TimeBar list and the unknown fields, and
  /// clones details when present, so the two reports do not share those lists or the nested
  /// message.
  /// </summary>
  public TimeBarReport(TimeBarReport other) : this() {
    _hasBits0 = other._hasBits0;
    requestId_ = other.requestId_;
    statusCode_ = other.statusCode_;
    timeBars_ = other.timeBars_.Clone();
    upToUtcTime_ = other.upToUtcTime_;
    isReportComplete_ = other.isReportComplete_;
    textMessage_ = other.textMessage_;
    truncated_ = other.truncated_;
    details_ = other.details_ != null ? other.details_.Clone() : null;
    reachedStartOfData_ = other.reachedStartOfData_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TimeBarReport Clone() {
    return new TimeBarReport(this);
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

  /// <summary>Field number for the "status_code" field.</summary>
  public const int StatusCodeFieldNumber = 2;
  private readonly static uint StatusCodeDefaultValue = 0;

  private uint statusCode_;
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

  /// <summary>Field number for the "time_bars" field.</summary>
  public const int TimeBarsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with the length-delimited wire type (3*8+2). Each TimeBar is written with
  /// its own tag and length and is read back with TimeBar.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Historical2.TimeBar> _repeated_timeBars_codec
      = pb::FieldCodec.ForMessage(26, global::Historical2.TimeBar.Parser);
  /// <summary>
  /// Readonly and never null; an empty list writes nothing.
  /// </summary>
  private readonly pbc::RepeatedField<global::Historical2.TimeBar> timeBars_ = new pbc::RepeatedField<global::Historical2.TimeBar>();
  public pbc::RepeatedField<global::Historical2.TimeBar> TimeBars {
    get { return timeBars_; }
  }

  /// <summary>Field number for the "up_to_utc_time" field.</summary>
  public const int UpToUtcTimeFieldNumber = 4;
  private readonly static long UpToUtcTimeDefaultValue = 0L;

  private long upToUtcTime_;
  public long UpToUtcTime {
    get { if ((_hasBits0 & 4) != 0) { return upToUtcTime_; } else { return UpToUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      upToUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "up_to_utc_time" field is set</summary>
  public bool HasUpToUtcTime {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "up_to_utc_time" field</summary>
  public void ClearUpToUtcTime() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "is_report_complete" field.</summary>
  public const int IsReportCompleteFieldNumber = 5;
  /// <summary>
  /// The default is true, so an absent is_report_complete reads as true. Only HasIsReportComplete
  /// tells an absent flag from one explicitly set to true.
  /// </summary>
  private readonly static bool IsReportCompleteDefaultValue = true;

  private bool isReportComplete_;
  public bool IsReportComplete {
    get { if ((_hasBits0 & 8) != 0) { return isReportComplete_; } else { return IsReportCompleteDefaultValue; } }
    set {
      _hasBits0 |= 8;
      isReportComplete_ = value;
    }
  }
  /// <summary>Gets whether the "is_report_complete" field is set</summary>
  public bool HasIsReportComplete {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "is_report_complete" field</summary>
  public void ClearIsReportComplete() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "text_message" field.</summary>
  public const int TextMessageFieldNumber = 6;
  private readonly static string TextMessageDefaultValue = "";

  private string textMessage_;
  [global::System.ObsoleteAttribute]
  public string TextMessage {
    // Presence is the string reference: null means absent, and the getter substitutes the default
    // value.
    get { return textMessage_ ?? TextMessageDefaultValue; }
    set {
      // A null value is rejected by the precondition check; ClearTextMessage is the way to remove
      // the field.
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

  /// <summary>Field number for the "truncated" field.</summary>
  public const int TruncatedFieldNumber = 7;
  private readonly static bool TruncatedDefaultValue = false;

  private bool truncated_;
  public bool Truncated {
    get { if ((_hasBits0 & 16) != 0) { return truncated_; } else { return TruncatedDefaultValue; } }
    set {
      _hasBits0 |= 16;
      truncated_ = value;
    }
  }
  /// <summary>Gets whether the "truncated" field is set</summary>
  public bool HasTruncated {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "truncated" field</summary>
  public void ClearTruncated() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "details" field.</summary>
  public const int DetailsFieldNumber = 8;
  /// <summary>
  /// Null means absent; the setter accepts null and that removes the field from output.
  /// </summary>
  private global::Shared1.Text details_;
  public global::Shared1.Text Details {
    get { return details_; }
    set {
      details_ = value;
    }
  }

  /// <summary>Field number for the "reached_start_of_data" field.</summary>
  public const int ReachedStartOfDataFieldNumber = 9;
  private readonly static bool ReachedStartOfDataDefaultValue = false;

  private bool reachedStartOfData_;
  public bool ReachedStartOfData {
    get { if ((_hasBits0 & 32) != 0) { return reachedStartOfData_; } else { return ReachedStartOfDataDefaultValue; } }
    set {
      _hasBits0 |= 32;
      reachedStartOfData_ = value;
    }
  }
  /// <summary>Gets whether the "reached_start_of_data" field is set</summary>
  public bool HasReachedStartOfData {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "reached_start_of_data" field</summary>
  public void ClearReachedStartOfData() {
    _hasBits0 &= ~32;
  }

  public override bool Equals(object other) {
    return Equals(other as TimeBarReport);
  }

  /// <summary>
  /// Compares through the getters, so an unset IsReportComplete equals one set to true, and an
  /// absent TextMessage equals one holding the default. TimeBars compare element by element in
  /// order.
  /// </summary>
  public bool Equals(TimeBarReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RequestId != other.RequestId) return false;
    if (StatusCode != other.StatusCode) return false;
    if(!timeBars_.Equals(other.timeBars_)) return false;
    if (UpToUtcTime != other.UpToUtcTime) return false;
    if (IsReportComplete != other.IsReportComplete) return false;
    if (TextMessage != other.TextMessage) return false;
    if (Truncated != other.Truncated) return false;
    if (!object.Equals(Details, other.Details)) return false;
    if (ReachedStartOfData != other.ReachedStartOfData) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// XOR-combines hashes from 1, mixing scalars and text_message only when present and details only
  /// when non-null. The TimeBar list always contributes.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    if (HasStatusCode) hash ^= StatusCode.GetHashCode();
    hash ^= timeBars_.GetHashCode();
    if (HasUpToUtcTime) hash ^= UpToUtcTime.GetHashCode();
    if (HasIsReportComplete) hash ^= IsReportComplete.GetHashCode();
    if (HasTextMessage) hash ^= TextMessage.GetHashCode();
    if (HasTruncated) hash ^= Truncated.GetHashCode();
    if (details_ != null) hash ^= Details.GetHashCode();
    if (HasReachedStartOfData) hash ^= ReachedStartOfData.GetHashCode();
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
  /// Writes present fields in field-number order, each as a one-byte tag followed by its value.
  /// TimeBar entries are written one tag and length per element, and unknown fields go last.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasRequestId) {
      output.WriteRawTag(8);
      output.WriteUInt32(RequestId);
    }
    if (HasStatusCode) {
      output.WriteRawTag(16);
      output.WriteUInt32(StatusCode);
    }
    timeBars_.WriteTo(ref output, _repeated_timeBars_codec);
    if (HasUpToUtcTime) {
      output.WriteRawTag(32);
      // up_to_utc_time is written as plain int64, not zigzag, so a negative value takes ten bytes
      // while non-negative values stay short.
      output.WriteInt64(UpToUtcTime);
    }
    if (HasIsReportComplete) {
      output.WriteRawTag(40);
      output.WriteBool(IsReportComplete);
    }
    if (HasTextMessage) {
      output.WriteRawTag(50);
      output.WriteString(TextMessage);
    }
    if (HasTruncated) {
      output.WriteRawTag(56);
      output.WriteBool(Truncated);
    }
    if (details_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(Details);
    }
    if (HasReachedStartOfData) {
      output.WriteRawTag(72);
      output.WriteBool(ReachedStartOfData);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must match InternalWriteTo byte for byte. Each "1 +" is a one-byte tag, valid because all tags
  /// here are below 128.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasRequestId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestId);
    }
    if (HasStatusCode) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StatusCode);
    }
    size += timeBars_.CalculateSize(_repeated_timeBars_codec);
    if (HasUpToUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(UpToUtcTime);
    }
    if (HasIsReportComplete) {
      // Each bool field costs its tag byte plus one value byte, whichever value it holds.
      size += 1 + 1;
    }
    if (HasTextMessage) {
      // ComputeStringSize counts the UTF-8 bytes plus their length prefix.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TextMessage);
    }
    if (HasTruncated) {
      size += 1 + 1;
    }
    if (details_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Details);
    }
    if (HasReachedStartOfData) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Scalars and text_message present in other overwrite this report's values. Details are merged
  /// into an existing instance or into a new empty one, and a null argument changes nothing.
  /// </summary>
  public void MergeFrom(TimeBarReport other) {
    if (other == null) {
      return;
    }
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    if (other.HasStatusCode) {
      StatusCode = other.StatusCode;
    }
    // Appends other's bars after this report's own, keeping their order; this report's bars are
    // never removed.
    timeBars_.Add(other.timeBars_);
    if (other.HasUpToUtcTime) {
      UpToUtcTime = other.UpToUtcTime;
    }
    if (other.HasIsReportComplete) {
      IsReportComplete = other.IsReportComplete;
    }
    if (other.HasTextMessage) {
      TextMessage = other.TextMessage;
    }
    if (other.HasTruncated) {
      Truncated = other.Truncated;
    }
    if (other.details_ != null) {
      if (details_ == null) {
        Details = new global::Shared1.Text();
      }
      Details.MergeFrom(other.Details);
    }
    if (other.HasReachedStartOfData) {
      ReachedStartOfData = other.ReachedStartOfData;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 and applies each to its field. A later scalar value
  /// replaces an earlier one, while each tag-26 occurrence adds one more TimeBar.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends an enclosing group, so reading stops without consuming further input.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognized tags are kept in _unknownFields and written back by InternalWriteTo.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          RequestId = input.ReadUInt32();
          break;
        }
        case 16: {
          StatusCode = input.ReadUInt32();
          break;
        }
        case 26: {
          timeBars_.AddEntriesFrom(ref input, _repeated_timeBars_codec);
          break;
        }
        case 32: {
          UpToUtcTime = input.ReadInt64();
          break;
        }
        case 40: {
          IsReportComplete = input.ReadBool();
          break;
        }
        case 50: {
          TextMessage = input.ReadString();
          break;
        }
        case 56: {
          Truncated = input.ReadBool();
          break;
        }
        case 66: {
          // Repeated field-8 occurrences merge into the same Shared1.Text instance rather than
          // replacing it.
          if (details_ == null) {
            Details = new global::Shared1.Text();
          }
          input.ReadMessage(Details);
          break;
        }
        case 72: {
          ReachedStartOfData = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
