/*
 * Carries the reply to a volume profile query and converts it to and from the protobuf wire
 * format. It holds a request id, a numeric result code, a list of VolumeProfileItem entries,
 * optional last-quotes statistics, an up-to time, an obsolete text message, a Details text, and
 * truncation and completeness flags. Five scalar fields keep presence in bits of _hasBits0. The
 * string and the two sub-messages count as set when non-null, and the item list always exists but
 * may be empty. Both merge paths append items and merge into existing sub-messages, so feeding
 * several encoded replies into one object accumulates their items.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class VolumeProfileReport : pb::IMessage<VolumeProfileReport>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds a fresh instance for each parse.
  /// </summary>
  private static readonly pb::MessageParser<VolumeProfileReport> _parser = new pb::MessageParser<VolumeProfileReport>(() => new VolumeProfileReport());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits are 1 for request_id, 2 for result_code, 4 for up_to_utc_time, 8 for truncated
  /// and 16 for is_report_complete.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<VolumeProfileReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Looks up the descriptor by position in the Historical2Reflection file descriptor's message
    // list, so the index must stay in step with that list.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[24]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public VolumeProfileReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public VolumeProfileReport(VolumeProfileReport other) : this() {
    _hasBits0 = other._hasBits0;
    requestId_ = other.requestId_;
    resultCode_ = other.resultCode_;
    // The item list and both sub-messages are cloned, so the copy can be changed without touching
    // the original. The text string is shared, which is harmless because strings are immutable.
    volumeProfileItems_ = other.volumeProfileItems_.Clone();
    lastQuotesCumulativeStatistics_ = other.lastQuotesCumulativeStatistics_ != null ? other.lastQuotesCumulativeStatistics_.Clone() : null;
    upToUtcTime_ = other.upToUtcTime_;
    textMessage_ = other.textMessage_;
    details_ = other.details_ != null ? other.details_.Clone() : null;
    truncated_ = other.truncated_;
    isReportComplete_ = other.isReportComplete_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public VolumeProfileReport Clone() {
    return new VolumeProfileReport(this);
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

  /// <summary>Field number for the "result_code" field.</summary>
  public const int ResultCodeFieldNumber = 2;
  private readonly static uint ResultCodeDefaultValue = 0;

  private uint resultCode_;
  /// <summary>
  /// Stored as a plain uint rather than as Types.ResultCode, so any number read from the wire is
  /// kept as it arrived. Compare against the enum with a cast.
  /// </summary>
  public uint ResultCode {
    get { if ((_hasBits0 & 2) != 0) { return resultCode_; } else { return ResultCodeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      resultCode_ = value;
    }
  }
  /// <summary>Gets whether the "result_code" field is set</summary>
  public bool HasResultCode {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "result_code" field</summary>
  public void ClearResultCode() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "volume_profile_items" field.</summary>
  public const int VolumeProfileItemsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with wire type 2 (length-delimited): (3 &lt;&lt; 3) | 2. Each item is
  /// written as its own tagged, length-prefixed message.
  /// </summary>
  private static readonly pb::FieldCodec<global::Historical2.VolumeProfileItem> _repeated_volumeProfileItems_codec
      = pb::FieldCodec.ForMessage(26, global::Historical2.VolumeProfileItem.Parser);
  /// <summary>
  /// Readonly and never null. It is only filled or emptied, never replaced, and both merge paths
  /// append to it.
  /// </summary>
  private readonly pbc::RepeatedField<global::Historical2.VolumeProfileItem> volumeProfileItems_ = new pbc::RepeatedField<global::Historical2.VolumeProfileItem>();
  public pbc::RepeatedField<global::Historical2.VolumeProfileItem> VolumeProfileItems {
    get { return volumeProfileItems_; }
  }

  /// <summary>Field number for the "last_quotes_cumulative_statistics" field.</summary>
  public const int LastQuotesCumulativeStatisticsFieldNumber = 8;
  /// <summary>
  /// Presence is the reference being non-null, so assigning null clears the field.
  /// </summary>
  private global::Historical2.VolumeProfileLastQuotesCumulativeStatistics lastQuotesCumulativeStatistics_;
  public global::Historical2.VolumeProfileLastQuotesCumulativeStatistics LastQuotesCumulativeStatistics {
    get { return lastQuotesCumulativeStatistics_; }
    set {
      lastQuotesCumulativeStatistics_ = value;
    }
  }

  /// <summary>Field number for the "up_to_utc_time" field.</summary>
  public const int UpToUtcTimeFieldNumber = 4;
  private readonly static long UpToUtcTimeDefaultValue = 0L;

  private long upToUtcTime_;
  /// <summary>
  /// Written as a plain Int64 varint, unlike the SInt64 times in VolumeProfileParameters, so a
  /// negative value such as -1 takes ten bytes on the wire.
  /// </summary>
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

  /// <summary>Field number for the "text_message" field.</summary>
  public const int TextMessageFieldNumber = 5;
  private readonly static string TextMessageDefaultValue = "";

  /// <summary>
  /// Null means unset. The getter turns null into an empty string.
  /// </summary>
  private string textMessage_;
  [global::System.ObsoleteAttribute]
  public string TextMessage {
    get { return textMessage_ ?? TextMessageDefaultValue; }
    set {
      // Rejects null with an exception. ClearTextMessage is the only way to unset the field.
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
  public const int DetailsFieldNumber = 9;
  private global::Shared1.Text details_;
  public global::Shared1.Text Details {
    get { return details_; }
    set {
      details_ = value;
    }
  }

  /// <summary>Field number for the "truncated" field.</summary>
  public const int TruncatedFieldNumber = 6;
  private readonly static bool TruncatedDefaultValue = false;

  private bool truncated_;
  public bool Truncated {
    get { if ((_hasBits0 & 8) != 0) { return truncated_; } else { return TruncatedDefaultValue; } }
    set {
      _hasBits0 |= 8;
      truncated_ = value;
    }
  }
  /// <summary>Gets whether the "truncated" field is set</summary>
  public bool HasTruncated {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "truncated" field</summary>
  public void ClearTruncated() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "is_report_complete" field.</summary>
  public const int IsReportCompleteFieldNumber = 7;
  /// <summary>
  /// The default is true, so an unset is_report_complete reads as complete. Only an explicit false
  /// marks the report as incomplete.
  /// </summary>
  private readonly static bool IsReportCompleteDefaultValue = true;

  private bool isReportComplete_;
  public bool IsReportComplete {
    get { if ((_hasBits0 & 16) != 0) { return isReportComplete_; } else { return IsReportCompleteDefaultValue; } }
    set {
      _hasBits0 |= 16;
      isReportComplete_ = value;
    }
  }
  /// <summary>Gets whether the "is_report_complete" field is set</summary>
  public bool HasIsReportComplete {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "is_report_complete" field</summary>
  public void ClearIsReportComplete() {
    _hasBits0 &= ~16;
  }

  public override bool Equals(object other) {
    return Equals(other as VolumeProfileReport);
  }

  public bool Equals(VolumeProfileReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RequestId != other.RequestId) return false;
    if (ResultCode != other.ResultCode) return false;
    // RepeatedField equality compares the items pairwise in order, so the same items in a
    // different order are not equal.
    if(!volumeProfileItems_.Equals(other.volumeProfileItems_)) return false;
    if (!object.Equals(LastQuotesCumulativeStatistics, other.LastQuotesCumulativeStatistics)) return false;
    if (UpToUtcTime != other.UpToUtcTime) return false;
    // Compares through the getters, so an unset text and an empty text compare equal.
    if (TextMessage != other.TextMessage) return false;
    if (!object.Equals(Details, other.Details)) return false;
    if (Truncated != other.Truncated) return false;
    if (IsReportComplete != other.IsReportComplete) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    if (HasResultCode) hash ^= ResultCode.GetHashCode();
    // The item list is always hashed, even when empty, because it is never null.
    hash ^= volumeProfileItems_.GetHashCode();
    if (lastQuotesCumulativeStatistics_ != null) hash ^= LastQuotesCumulativeStatistics.GetHashCode();
    if (HasUpToUtcTime) hash ^= UpToUtcTime.GetHashCode();
    if (HasTextMessage) hash ^= TextMessage.GetHashCode();
    if (details_ != null) hash ^= Details.GetHashCode();
    if (HasTruncated) hash ^= Truncated.GetHashCode();
    if (HasIsReportComplete) hash ^= IsReportComplete.GetHashCode();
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
    if (HasResultCode) {
      output.WriteRawTag(16);
      output.WriteUInt32(ResultCode);
    }
    // Writes every item through the codec. An empty list writes nothing.
    volumeProfileItems_.WriteTo(ref output, _repeated_volumeProfileItems_codec);
    if (HasUpToUtcTime) {
      output.WriteRawTag(32);
      output.WriteInt64(UpToUtcTime);
    }
    if (HasTextMessage) {
      output.WriteRawTag(42);
      // The text is written whenever it is non-null, so this field still round-trips despite the
      // Obsolete mark.
      output.WriteString(TextMessage);
    }
    if (HasTruncated) {
      output.WriteRawTag(48);
      output.WriteBool(Truncated);
    }
    if (HasIsReportComplete) {
      output.WriteRawTag(56);
      output.WriteBool(IsReportComplete);
    }
    // Fields are written in field-number order, so last_quotes_cumulative_statistics (field 8, tag
    // 66) follows is_report_complete (field 7) even though it is declared earlier.
    if (lastQuotesCumulativeStatistics_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(LastQuotesCumulativeStatistics);
    }
    if (details_ != null) {
      output.WriteRawTag(74);
      // Tag 74 is field 9 with wire type 2. WriteMessage puts the sub-message's length before its
      // bytes.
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
    if (HasResultCode) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ResultCode);
    }
    // For each item, the codec adds the tag byte, the length prefix and the body.
    size += volumeProfileItems_.CalculateSize(_repeated_volumeProfileItems_codec);
    if (lastQuotesCumulativeStatistics_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(LastQuotesCumulativeStatistics);
    }
    if (HasUpToUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(UpToUtcTime);
    }
    if (HasTextMessage) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TextMessage);
    }
    if (details_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Details);
    }
    if (HasTruncated) {
      // A bool always takes one tag byte and one varint byte, whatever its value.
      size += 1 + 1;
    }
    if (HasIsReportComplete) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(VolumeProfileReport other) {
    if (other == null) {
      return;
    }
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    if (other.HasResultCode) {
      ResultCode = other.ResultCode;
    }
    // Appends other's items after this instance's items. Nothing is replaced or de-duplicated.
    volumeProfileItems_.Add(other.volumeProfileItems_);
    if (other.lastQuotesCumulativeStatistics_ != null) {
      // Creates an empty sub-message when none exists so that MergeFrom can fold other's fields
      // into it. An existing one is merged into, not replaced.
      if (lastQuotesCumulativeStatistics_ == null) {
        LastQuotesCumulativeStatistics = new global::Historical2.VolumeProfileLastQuotesCumulativeStatistics();
      }
      LastQuotesCumulativeStatistics.MergeFrom(other.LastQuotesCumulativeStatistics);
    }
    if (other.HasUpToUtcTime) {
      UpToUtcTime = other.UpToUtcTime;
    }
    if (other.HasTextMessage) {
      TextMessage = other.TextMessage;
    }
    if (other.details_ != null) {
      if (details_ == null) {
        Details = new global::Shared1.Text();
      }
      Details.MergeFrom(other.Details);
    }
    if (other.HasTruncated) {
      Truncated = other.Truncated;
    }
    if (other.HasIsReportComplete) {
      IsReportComplete = other.IsReportComplete;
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
          // Unmatched tags are kept in _unknownFields and written back out unchanged.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          RequestId = input.ReadUInt32();
          break;
        }
        case 16: {
          ResultCode = input.ReadUInt32();
          break;
        }
        case 26: {
          // Appends entries. If field 3 appears several times in the input, every item is kept in
          // arrival order.
          volumeProfileItems_.AddEntriesFrom(ref input, _repeated_volumeProfileItems_codec);
          break;
        }
        case 32: {
          UpToUtcTime = input.ReadInt64();
          break;
        }
        case 42: {
          // ReadString returns a string rather than null, so the setter's null check always passes
          // here.
          TextMessage = input.ReadString();
          break;
        }
        case 48: {
          Truncated = input.ReadBool();
          break;
        }
        case 56: {
          IsReportComplete = input.ReadBool();
          break;
        }
        case 66: {
          // Reuses an existing instance, so a second occurrence of field 8 in the input merges
          // into the first rather than replacing it.
          if (lastQuotesCumulativeStatistics_ == null) {
            LastQuotesCumulativeStatistics = new global::Historical2.VolumeProfileLastQuotesCumulativeStatistics();
          }
          input.ReadMessage(LastQuotesCumulativeStatistics);
          break;
        }
        case 74: {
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
  /// <summary>Container for nested types declared in the VolumeProfileReport message type.</summary>
  public static partial class Types {
    /// <summary>
    /// The ResultCode property holds a uint, so a value that matches none of these members remains
    /// a bare number after a cast to this enum.
    /// </summary>
    public enum ResultCode {
      [pbr::OriginalName("RESULT_CODE_SUCCESS")] Success = 0,
      [pbr::OriginalName("RESULT_CODE_DROPPED")] Dropped = 2,
      [pbr::OriginalName("RESULT_CODE_DISCONNECTED")] Disconnected = 4,
      [pbr::OriginalName("RESULT_CODE_FAILURE")] Failure = 101,
      [pbr::OriginalName("RESULT_CODE_ACCESS_DENIED")] AccessDenied = 103,
      [pbr::OriginalName("RESULT_CODE_NOT_FOUND")] NotFound = 104,
      [pbr::OriginalName("RESULT_CODE_OUTSIDE_ALLOWED_RANGE")] OutsideAllowedRange = 105,
      [pbr::OriginalName("RESULT_CODE_ACTIVE_REQUESTS_LIMIT_VIOLATION")] ActiveRequestsLimitViolation = 106,
      [pbr::OriginalName("RESULT_CODE_NOT_SUPPORTED")] NotSupported = 110,
      [pbr::OriginalName("RESULT_CODE_INVALID_PARAMS")] InvalidParams = 111,
    }

  }
  #endregion

}

}

#endregion Designer generated code
