/*
 * Defines a protobuf message that reports non-time-based bars. It carries a request id, a status
 * code, optional details text, three time values, three flags and five lists of bars
 * (constant-volume, point-and-figure, renko, range and tick). Scalar fields track whether they are
 * present with bits in one shared int, `_hasBits0`. The details message counts as present when it
 * is non-null. Serialization starts at WriteTo, which routes into InternalWriteTo, and
 * CalculateSize must count exactly the bytes that path emits. Parsing starts at the static Parser
 * or MergeFrom(CodedInputStream), which both lead to InternalMergeFrom, and MergeFrom(other)
 * combines two instances field by field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {
#region Messages
/// <summary>
/// A sealed message type with explicit presence for every scalar field, so an unset field can be
/// told apart from one set to its default value. The debugger shows the same JSON text that
/// ToString returns.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class NonTimedBarReport : pb::IMessage<NonTimedBarReport>
    , pb::IBufferMessage
{
  /// <summary>
  /// The factory lambda gives the parser a fresh, empty report for each parse, and the parsed data
  /// is then merged into that report.
  /// </summary>
  private static readonly pb::MessageParser<NonTimedBarReport> _parser = new pb::MessageParser<NonTimedBarReport>(() => new NonTimedBarReport());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<NonTimedBarReport> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 14 is this message's position among the message types of the file descriptor, so it
    // must stay in step with the order of messages in the schema.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[14]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Holds any fields read from the wire that this class does not recognize, so they are written
  /// back out unchanged. It stays null until the first unknown field arrives.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the scalar fields: 1 request_id, 2 status_code, 4 invalidated_from_utc_time,
  /// 8 invalidated_to_utc_time, 16 up_to_utc_time, 32 truncated_by_bar_count, 64 is_report_complete
  /// and 128 reached_start_of_data. Bits are assigned in declaration order, not field-number order.
  /// </summary>
  private int _hasBits0;
  /// <summary>
  /// Tag 74 is (9 &lt;&lt; 3) | 2, which means field 9 with wire type 2 (length-delimited). Each
  /// bar is written as its own tagged, length-prefixed message.
  /// </summary>
  private static readonly pb::FieldCodec<global::Historical2.ConstantVolumeBar> _repeated_constantVolumeBars_codec
      = pb::FieldCodec.ForMessage(74, global::Historical2.ConstantVolumeBar.Parser);
  /// <summary>
  /// The list is created up front so the ConstantVolumeBars property never returns null. The copy
  /// constructor is the only other place that assigns this field.
  /// </summary>
  private readonly pbc::RepeatedField<global::Historical2.ConstantVolumeBar> constantVolumeBars_ = new pbc::RepeatedField<global::Historical2.ConstantVolumeBar>();
  /// <summary>
  /// Tag 82 is (10 &lt;&lt; 3) | 2, which means field 10, length-delimited.
  /// </summary>
  private static readonly pb::FieldCodec<global::Historical2.PointAndFigureBar> _repeated_pointAndFigureBars_codec
      = pb::FieldCodec.ForMessage(82, global::Historical2.PointAndFigureBar.Parser);
  private readonly pbc::RepeatedField<global::Historical2.PointAndFigureBar> pointAndFigureBars_ = new pbc::RepeatedField<global::Historical2.PointAndFigureBar>();
  /// <summary>
  /// Tag 90 is (11 &lt;&lt; 3) | 2, which means field 11, length-delimited.
  /// </summary>
  private static readonly pb::FieldCodec<global::Historical2.RenkoBar> _repeated_renkoBars_codec
      = pb::FieldCodec.ForMessage(90, global::Historical2.RenkoBar.Parser);
  private readonly pbc::RepeatedField<global::Historical2.RenkoBar> renkoBars_ = new pbc::RepeatedField<global::Historical2.RenkoBar>();
  /// <summary>
  /// Tag 98 is (12 &lt;&lt; 3) | 2, which means field 12, length-delimited.
  /// </summary>
  private static readonly pb::FieldCodec<global::Historical2.RangeBar> _repeated_rangeBars_codec
      = pb::FieldCodec.ForMessage(98, global::Historical2.RangeBar.Parser);
  private readonly pbc::RepeatedField<global::Historical2.RangeBar> rangeBars_ = new pbc::RepeatedField<global::Historical2.RangeBar>();
  /// <summary>
  /// Tag 106 is (13 &lt;&lt; 3) | 2, which means field 13, length-delimited.
  /// </summary>
  private static readonly pb::FieldCodec<global::Historical2.TickBar> _repeated_tickBars_codec
      = pb::FieldCodec.ForMessage(106, global::Historical2.TickBar.Parser);
  private readonly pbc::RepeatedField<global::Historical2.TickBar> tickBars_ = new pbc::RepeatedField<global::Historical2.TickBar>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public NonTimedBarReport() {
  }

  /// <summary>
  /// Copy constructor used by Clone. Calling this() first runs the field initializers, and the
  /// lists built there are then replaced by clones of the other report's lists.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public NonTimedBarReport(NonTimedBarReport other) : this() {
    // Copying the presence bits together with the raw backing values makes each getter and Has
    // property of the copy answer the same as on the source. This includes stale values hidden
    // behind a cleared bit.
    _hasBits0 = other._hasBits0;
    requestId_ = other.requestId_;
    statusCode_ = other.statusCode_;
    // The details message is cloned rather than shared, so later edits to either report's details
    // do not reach the other. A null value stays null, which keeps the field absent.
    details_ = other.details_ != null ? other.details_.Clone() : null;
    invalidatedFromUtcTime_ = other.invalidatedFromUtcTime_;
    invalidatedToUtcTime_ = other.invalidatedToUtcTime_;
    upToUtcTime_ = other.upToUtcTime_;
    truncatedByBarCount_ = other.truncatedByBarCount_;
    isReportComplete_ = other.isReportComplete_;
    reachedStartOfData_ = other.reachedStartOfData_;
    // Each list is cloned so that adding or removing bars on the copy leaves the source's lists
    // untouched.
    constantVolumeBars_ = other.constantVolumeBars_.Clone();
    pointAndFigureBars_ = other.pointAndFigureBars_.Clone();
    renkoBars_ = other.renkoBars_.Clone();
    rangeBars_ = other.rangeBars_.Clone();
    tickBars_ = other.tickBars_.Clone();
    // Clone accepts a null set, so a source with no unknown fields gives a copy with none.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public NonTimedBarReport Clone() {
    return new NonTimedBarReport(this);
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 1;
  /// <summary>
  /// The value RequestId returns while bit 1 is clear.
  /// </summary>
  private readonly static uint RequestIdDefaultValue = 0;

  private uint requestId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint RequestId {
    // The getter checks the presence bit, not the stored value. After ClearRequestId it returns 0
    // even though requestId_ still holds the old number.
    get { if ((_hasBits0 & 1) != 0) { return requestId_; } else { return RequestIdDefaultValue; } }
    set {
      // Any assignment marks the field present, including an assignment of 0. The value is then
      // serialized even though it equals the default.
      _hasBits0 |= 1;
      requestId_ = value;
    }
  }
  /// <summary>Gets whether the "request_id" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasRequestId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "request_id" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearRequestId() {
    // Only the presence bit is cleared, and the backing field keeps its last value. Serialization,
    // equality and hashing all go through the bit or the getter, so that stale value never shows.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "status_code" field.</summary>
  public const int StatusCodeFieldNumber = 2;
  /// <summary>
  /// The value StatusCode returns while bit 2 is clear.
  /// </summary>
  private readonly static uint StatusCodeDefaultValue = 0;

  private uint statusCode_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint StatusCode {
    // Works the same way as RequestId, but uses bit 2.
    get { if ((_hasBits0 & 2) != 0) { return statusCode_; } else { return StatusCodeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      statusCode_ = value;
    }
  }
  /// <summary>Gets whether the "status_code" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasStatusCode {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "status_code" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearStatusCode() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "details" field.</summary>
  public const int DetailsFieldNumber = 3;
  /// <summary>
  /// The details field has no presence bit. It counts as present when it is non-null, and assigning
  /// null makes it absent.
  /// </summary>
  private global::Shared1.Text details_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Shared1.Text Details {
    get { return details_; }
    set {
      details_ = value;
    }
  }

  /// <summary>Field number for the "invalidated_from_utc_time" field.</summary>
  public const int InvalidatedFromUtcTimeFieldNumber = 4;
  /// <summary>
  /// The value InvalidatedFromUtcTime returns while bit 4 is clear.
  /// </summary>
  private readonly static long InvalidatedFromUtcTimeDefaultValue = 0L;

  private long invalidatedFromUtcTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public long InvalidatedFromUtcTime {
    // Uses bit 4. The value goes on the wire as zigzag sint64, so small negative values stay
    // short.
    get { if ((_hasBits0 & 4) != 0) { return invalidatedFromUtcTime_; } else { return InvalidatedFromUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      invalidatedFromUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "invalidated_from_utc_time" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasInvalidatedFromUtcTime {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "invalidated_from_utc_time" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearInvalidatedFromUtcTime() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "invalidated_to_utc_time" field.</summary>
  public const int InvalidatedToUtcTimeFieldNumber = 5;
  private readonly static long InvalidatedToUtcTimeDefaultValue = 0L;

  private long invalidatedToUtcTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public long InvalidatedToUtcTime {
    // Uses bit 8, and is encoded as zigzag sint64 like the "from" time.
    get { if ((_hasBits0 & 8) != 0) { return invalidatedToUtcTime_; } else { return InvalidatedToUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 8;
      invalidatedToUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "invalidated_to_utc_time" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasInvalidatedToUtcTime {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "invalidated_to_utc_time" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearInvalidatedToUtcTime() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "up_to_utc_time" field.</summary>
  public const int UpToUtcTimeFieldNumber = 6;
  private readonly static long UpToUtcTimeDefaultValue = 0L;

  private long upToUtcTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public long UpToUtcTime {
    // Uses bit 16. Unlike the two invalidation times, this value is encoded as plain int64.
    get { if ((_hasBits0 & 16) != 0) { return upToUtcTime_; } else { return UpToUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 16;
      upToUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "up_to_utc_time" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasUpToUtcTime {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "up_to_utc_time" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearUpToUtcTime() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "truncated_by_bar_count" field.</summary>
  public const int TruncatedByBarCountFieldNumber = 7;
  /// <summary>
  /// The value TruncatedByBarCount returns while bit 32 is clear.
  /// </summary>
  private readonly static bool TruncatedByBarCountDefaultValue = false;

  private bool truncatedByBarCount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool TruncatedByBarCount {
    get { if ((_hasBits0 & 32) != 0) { return truncatedByBarCount_; } else { return TruncatedByBarCountDefaultValue; } }
    set {
      _hasBits0 |= 32;
      truncatedByBarCount_ = value;
    }
  }
  /// <summary>Gets whether the "truncated_by_bar_count" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasTruncatedByBarCount {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "truncated_by_bar_count" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearTruncatedByBarCount() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "is_report_complete" field.</summary>
  public const int IsReportCompleteFieldNumber = 8;
  /// <summary>
  /// This default is true, unlike the other flags. A report that never received field 8 reads as
  /// complete, and ClearIsReportComplete makes the getter return true, not false.
  /// </summary>
  private readonly static bool IsReportCompleteDefaultValue = true;

  private bool isReportComplete_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool IsReportComplete {
    // Uses bit 64. An explicit false must be set for the getter to return false, and setting it
    // marks the field present so the false is serialized.
    get { if ((_hasBits0 & 64) != 0) { return isReportComplete_; } else { return IsReportCompleteDefaultValue; } }
    set {
      _hasBits0 |= 64;
      isReportComplete_ = value;
    }
  }
  /// <summary>Gets whether the "is_report_complete" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasIsReportComplete {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "is_report_complete" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearIsReportComplete() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "reached_start_of_data" field.</summary>
  public const int ReachedStartOfDataFieldNumber = 14;
  private readonly static bool ReachedStartOfDataDefaultValue = false;

  private bool reachedStartOfData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool ReachedStartOfData {
    // Uses bit 128, and returns false while the bit is clear.
    get { if ((_hasBits0 & 128) != 0) { return reachedStartOfData_; } else { return ReachedStartOfDataDefaultValue; } }
    set {
      _hasBits0 |= 128;
      reachedStartOfData_ = value;
    }
  }
  /// <summary>Gets whether the "reached_start_of_data" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasReachedStartOfData {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "reached_start_of_data" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearReachedStartOfData() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "constant_volume_bars" field.</summary>
  public const int ConstantVolumeBarsFieldNumber = 9;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Historical2.ConstantVolumeBar> ConstantVolumeBars {
    // There is only a getter. Callers change the bars by editing the returned list in place, which
    // the message owns.
    get { return constantVolumeBars_; }
  }

  /// <summary>Field number for the "point_and_figure_bars" field.</summary>
  public const int PointAndFigureBarsFieldNumber = 10;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Historical2.PointAndFigureBar> PointAndFigureBars {
    get { return pointAndFigureBars_; }
  }

  /// <summary>Field number for the "renko_bars" field.</summary>
  public const int RenkoBarsFieldNumber = 11;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Historical2.RenkoBar> RenkoBars {
    get { return renkoBars_; }
  }

  /// <summary>Field number for the "range_bars" field.</summary>
  public const int RangeBarsFieldNumber = 12;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Historical2.RangeBar> RangeBars {
    get { return rangeBars_; }
  }

  /// <summary>Field number for the "tick_bars" field.</summary>
  public const int TickBarsFieldNumber = 13;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Historical2.TickBar> TickBars {
    get { return tickBars_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // Any other type, or null, becomes null after the cast, and the typed overload then returns
    // false.
    return Equals(other as NonTimedBarReport);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(NonTimedBarReport other) {
    // A null argument is never equal, and the same instance is always equal. Both checks come
    // before any field comparison.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Scalars are compared through their getters. An unset field and a field set to its default
    // therefore compare as equal: an unset RequestId and a RequestId set to 0 both read 0.
    if (RequestId != other.RequestId) return false;
    if (StatusCode != other.StatusCode) return false;
    // object.Equals treats two null details as equal and a null against a non-null as unequal.
    // Otherwise it defers to the Text message's own Equals.
    if (!object.Equals(Details, other.Details)) return false;
    if (InvalidatedFromUtcTime != other.InvalidatedFromUtcTime) return false;
    if (InvalidatedToUtcTime != other.InvalidatedToUtcTime) return false;
    if (UpToUtcTime != other.UpToUtcTime) return false;
    if (TruncatedByBarCount != other.TruncatedByBarCount) return false;
    if (IsReportComplete != other.IsReportComplete) return false;
    if (ReachedStartOfData != other.ReachedStartOfData) return false;
    // Lists are compared element by element in order, so the same bars in a different order make
    // the reports unequal.
    if(!constantVolumeBars_.Equals(other.constantVolumeBars_)) return false;
    if(!pointAndFigureBars_.Equals(other.pointAndFigureBars_)) return false;
    if(!renkoBars_.Equals(other.renkoBars_)) return false;
    if(!rangeBars_.Equals(other.rangeBars_)) return false;
    if(!tickBars_.Equals(other.tickBars_)) return false;
    // Two reports with no unknown fields both hold null here and compare as equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Values are folded together with XOR, starting from 1. Scalars only contribute when their
    // presence bit is set, and details only when it is non-null.
    int hash = 1;
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    if (HasStatusCode) hash ^= StatusCode.GetHashCode();
    if (details_ != null) hash ^= Details.GetHashCode();
    if (HasInvalidatedFromUtcTime) hash ^= InvalidatedFromUtcTime.GetHashCode();
    if (HasInvalidatedToUtcTime) hash ^= InvalidatedToUtcTime.GetHashCode();
    if (HasUpToUtcTime) hash ^= UpToUtcTime.GetHashCode();
    if (HasTruncatedByBarCount) hash ^= TruncatedByBarCount.GetHashCode();
    if (HasIsReportComplete) hash ^= IsReportComplete.GetHashCode();
    if (HasReachedStartOfData) hash ^= ReachedStartOfData.GetHashCode();
    // The lists always contribute, even when empty, so an empty list still folds in its own hash.
    hash ^= constantVolumeBars_.GetHashCode();
    hash ^= pointAndFigureBars_.GetHashCode();
    hash ^= renkoBars_.GetHashCode();
    hash ^= rangeBars_.GetHashCode();
    hash ^= tickBars_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Produces JSON text that also shows unknown fields, for logging and debugging. It is not a
    // canonical JSON encoding.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands the stream to the buffer-based writer, which ends up in InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasRequestId) {
      // Tag 8 is (1 << 3) | 0, which means field 1 as a varint. The field is written only when
      // present, so an unset RequestId adds no bytes.
      output.WriteRawTag(8);
      output.WriteUInt32(RequestId);
    }
    if (HasStatusCode) {
      output.WriteRawTag(16);
      output.WriteUInt32(StatusCode);
    }
    if (details_ != null) {
      // Tag 26 is (3 << 3) | 2. The details message is written with a length prefix so a reader
      // knows where it ends.
      output.WriteRawTag(26);
      output.WriteMessage(Details);
    }
    if (HasInvalidatedFromUtcTime) {
      // Tag 32 is field 4 as a varint. In zigzag form -1 is encoded as 1 and 1 as 2, so negative
      // times do not take ten bytes.
      output.WriteRawTag(32);
      output.WriteSInt64(InvalidatedFromUtcTime);
    }
    if (HasInvalidatedToUtcTime) {
      output.WriteRawTag(40);
      output.WriteSInt64(InvalidatedToUtcTime);
    }
    if (HasUpToUtcTime) {
      // Tag 48 is field 6, written as plain int64. Any negative value here takes ten bytes on the
      // wire.
      output.WriteRawTag(48);
      output.WriteInt64(UpToUtcTime);
    }
    if (HasTruncatedByBarCount) {
      // Tags 56 and 64 are fields 7 and 8. Each bool is written as a one-byte varint.
      output.WriteRawTag(56);
      output.WriteBool(TruncatedByBarCount);
    }
    if (HasIsReportComplete) {
      output.WriteRawTag(64);
      output.WriteBool(IsReportComplete);
    }
    // Each element is written with its own tag and length, in list order. An empty list writes
    // nothing.
    constantVolumeBars_.WriteTo(ref output, _repeated_constantVolumeBars_codec);
    pointAndFigureBars_.WriteTo(ref output, _repeated_pointAndFigureBars_codec);
    renkoBars_.WriteTo(ref output, _repeated_renkoBars_codec);
    rangeBars_.WriteTo(ref output, _repeated_rangeBars_codec);
    tickBars_.WriteTo(ref output, _repeated_tickBars_codec);
    // Tag 112 is (14 << 3) | 0. It is written after fields 9 to 13 so the output stays in
    // ascending field-number order.
    if (HasReachedStartOfData) {
      output.WriteRawTag(112);
      output.WriteBool(ReachedStartOfData);
    }
    // Unknown fields go last, in the form in which they were read.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // This must count exactly the bytes InternalWriteTo emits, because the total is used to size
    // buffers and length prefixes.
    int size = 0;
    if (HasRequestId) {
      // Each tag in this message is below 128, so it fits in one varint byte, which accounts for
      // the leading 1. The value's own varint length is added on top.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestId);
    }
    if (HasStatusCode) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StatusCode);
    }
    if (details_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Details);
    }
    if (HasInvalidatedFromUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(InvalidatedFromUtcTime);
    }
    if (HasInvalidatedToUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(InvalidatedToUtcTime);
    }
    if (HasUpToUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(UpToUtcTime);
    }
    if (HasTruncatedByBarCount) {
      // One byte for the tag plus one byte for the encoded bool. The same holds for the two flags
      // that follow.
      size += 1 + 1;
    }
    if (HasIsReportComplete) {
      size += 1 + 1;
    }
    if (HasReachedStartOfData) {
      size += 1 + 1;
    }
    // Each list adds its per-element tag, length prefix and message size. An empty list adds 0.
    size += constantVolumeBars_.CalculateSize(_repeated_constantVolumeBars_codec);
    size += pointAndFigureBars_.CalculateSize(_repeated_pointAndFigureBars_codec);
    size += renkoBars_.CalculateSize(_repeated_renkoBars_codec);
    size += rangeBars_.CalculateSize(_repeated_rangeBars_codec);
    size += tickBars_.CalculateSize(_repeated_tickBars_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(NonTimedBarReport other) {
    // Merging from null leaves this report unchanged.
    if (other == null) {
      return;
    }
    // Only fields present in the other report are copied. Fields unset there do not clear values
    // already set here.
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    if (other.HasStatusCode) {
      StatusCode = other.StatusCode;
    }
    if (other.details_ != null) {
      // An absent details message is created first, and the other report's details are merged into
      // it rather than replacing it. This keeps any details fields already set here that the other
      // report does not set.
      if (details_ == null) {
        Details = new global::Shared1.Text();
      }
      Details.MergeFrom(other.Details);
    }
    if (other.HasInvalidatedFromUtcTime) {
      InvalidatedFromUtcTime = other.InvalidatedFromUtcTime;
    }
    if (other.HasInvalidatedToUtcTime) {
      InvalidatedToUtcTime = other.InvalidatedToUtcTime;
    }
    if (other.HasUpToUtcTime) {
      UpToUtcTime = other.UpToUtcTime;
    }
    if (other.HasTruncatedByBarCount) {
      TruncatedByBarCount = other.TruncatedByBarCount;
    }
    if (other.HasIsReportComplete) {
      IsReportComplete = other.IsReportComplete;
    }
    if (other.HasReachedStartOfData) {
      ReachedStartOfData = other.ReachedStartOfData;
    }
    // Lists are appended, not replaced. Merging a report with 2 renko bars into one with 3 leaves
    // 5 renko bars, with this report's bars first.
    constantVolumeBars_.Add(other.constantVolumeBars_);
    pointAndFigureBars_.Add(other.pointAndFigureBars_);
    renkoBars_.Add(other.renkoBars_);
    rangeBars_.Add(other.rangeBars_);
    tickBars_.Add(other.tickBars_);
    // Unknown fields from both sides are combined. The result stays null if both are null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads the stream through the buffer-based parser into InternalMergeFrom. Values already on
    // this instance are merged with the incoming data, not reset.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group. Returning here hands control back to the caller that
      // is reading the enclosing group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag not handled below, including a known field number sent with an unexpected
            // wire type, is kept as an unknown field rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // Reading goes through the property setter, so a 0 received on the wire still marks
            // the field present.
            RequestId = input.ReadUInt32();
            break;
          }
          case 16: {
            StatusCode = input.ReadUInt32();
            break;
          }
          case 26: {
            // If field 3 occurs more than once, each occurrence merges into the same details
            // instance instead of starting a fresh one.
            if (details_ == null) {
              Details = new global::Shared1.Text();
            }
            input.ReadMessage(Details);
            break;
          }
          case 32: {
            InvalidatedFromUtcTime = input.ReadSInt64();
            break;
          }
          case 40: {
            InvalidatedToUtcTime = input.ReadSInt64();
            break;
          }
          case 48: {
            UpToUtcTime = input.ReadInt64();
            break;
          }
          case 56: {
            TruncatedByBarCount = input.ReadBool();
            break;
          }
          case 64: {
            // A false read from the wire sets bit 64. After that the getter returns false instead
            // of its default of true.
            IsReportComplete = input.ReadBool();
            break;
          }
          case 74: {
            // Each occurrence of tag 74 adds one constant-volume bar to the end of the list, so
            // bars keep the order in which they arrived.
            constantVolumeBars_.AddEntriesFrom(ref input, _repeated_constantVolumeBars_codec);
            break;
          }
          case 82: {
            pointAndFigureBars_.AddEntriesFrom(ref input, _repeated_pointAndFigureBars_codec);
            break;
          }
          case 90: {
            renkoBars_.AddEntriesFrom(ref input, _repeated_renkoBars_codec);
            break;
          }
          case 98: {
            rangeBars_.AddEntriesFrom(ref input, _repeated_rangeBars_codec);
            break;
          }
          case 106: {
            // Tag 106 adds one tick bar per occurrence, in the same way as the other bar lists.
            tickBars_.AddEntriesFrom(ref input, _repeated_tickBars_codec);
            break;
          }
          case 112: {
            // Field 14 may arrive anywhere in the stream. Order on the wire does not matter,
            // because each case matches its tag.
            ReachedStartOfData = input.ReadBool();
            break;
          }
        }
    }
  }

}

#endregion

}

#endregion Designer generated code
