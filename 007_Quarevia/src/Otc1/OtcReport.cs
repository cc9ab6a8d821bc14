#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OtcReport : pb::IMessage<OtcReport>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory creates a fresh empty OtcReport for every parse, so callers can
  /// parse bytes without building a message first.
  /// </summary>
  private static readonly pb::MessageParser<OtcReport> _parser = new pb::MessageParser<OtcReport>(() => new OtcReport());
  /// <summary>
  /// Stays null until a field with an unhandled tag is read or merged in; InternalWriteTo re-emits
  /// it after every known field.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for scalar fields that have no null state; only bit 1 is used, and it marks
  /// StatusCode as set so that an explicit 0 can be told apart from a field that was never set.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<OtcReport> Parser { get { return _parser; } }

  /// <summary>
  /// Looks up the schema by position in the file's message list; index 1 must stay in step with the
  /// order of messages in that file, or reflection and JSON formatting would use the wrong schema.
  /// </summary>
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[1]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OtcReport() {
    OnConstruction();
  }

  /// <summary>
  /// Partial hook with no body in this part; unless another part of the class implements it, the
  /// call in the constructor does nothing.
  /// </summary>
  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits and shares the request id string, which cannot change in place; each
  /// non-null nested message is replaced by the result of its own Clone rather than shared by
  /// reference, and null nested fields stay null.
  /// </summary>
  public OtcReport(OtcReport other) : this() {
    _hasBits0 = other._hasBits0;
    requestId_ = other.requestId_;
    statusCode_ = other.statusCode_;
    details_ = other.details_ != null ? other.details_.Clone() : null;
    otcInstancesReport_ = other.otcInstancesReport_ != null ? other.otcInstancesReport_.Clone() : null;
    hedgeBooksReport_ = other.hedgeBooksReport_ != null ? other.hedgeBooksReport_.Clone() : null;
    hedgeBookDetailsReport_ = other.hedgeBookDetailsReport_ != null ? other.hedgeBookDetailsReport_.Clone() : null;
    offsetHedgeBalanceResult_ = other.offsetHedgeBalanceResult_ != null ? other.offsetHedgeBalanceResult_.Clone() : null;
    changeOtcStateResult_ = other.changeOtcStateResult_ != null ? other.changeOtcStateResult_.Clone() : null;
    fillCashOrderResult_ = other.fillCashOrderResult_ != null ? other.fillCashOrderResult_.Clone() : null;
    archiveHedgeBalanceDetailsResult_ = other.archiveHedgeBalanceDetailsResult_ != null ? other.archiveHedgeBalanceDetailsResult_.Clone() : null;
    balanceItemsLinksResult_ = other.balanceItemsLinksResult_ != null ? other.balanceItemsLinksResult_.Clone() : null;
    tailManagementConfigurationReport_ = other.tailManagementConfigurationReport_ != null ? other.tailManagementConfigurationReport_.Clone() : null;
    tailManagementConfigurationReport2_ = other.tailManagementConfigurationReport2_ != null ? other.tailManagementConfigurationReport2_.Clone() : null;
    tailManagementConfigurationMetadata_ = other.tailManagementConfigurationMetadata_ != null ? other.tailManagementConfigurationMetadata_.Clone() : null;
    updateTailManagementConfigurationResult_ = other.updateTailManagementConfigurationResult_ != null ? other.updateTailManagementConfigurationResult_.Clone() : null;
    // Unknown fields are copied as well, so data with unrecognised tags survives a clone.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Returns a separate instance built by the copy constructor above.
  /// </summary>
  public OtcReport Clone() {
    return new OtcReport(this);
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 1;
  /// <summary>
  /// Returned by RequestId while the field is unset; the backing field itself stays null so
  /// HasRequestId can still report absence.
  /// </summary>
  private readonly static string RequestIdDefaultValue = "";

  private string requestId_;
  public string RequestId {
    get { return requestId_ ?? RequestIdDefaultValue; }
    set {
      // Null is rejected with an exception from CheckNotNull; ClearRequestId is the way to make
      // the field absent.
      requestId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "request_id" field is set</summary>
  public bool HasRequestId {
    get { return requestId_ != null; }
  }
  /// <summary>Clears the value of the "request_id" field</summary>
  public void ClearRequestId() {
    requestId_ = null;
  }

  /// <summary>Field number for the "status_code" field.</summary>
  public const int StatusCodeFieldNumber = 2;
  private readonly static uint StatusCodeDefaultValue = 0;

  private uint statusCode_;
  public uint StatusCode {
    // Yields 0 unless bit 1 of _hasBits0 is set, so a value left in statusCode_ after
    // ClearStatusCode is never exposed.
    get { if ((_hasBits0 & 1) != 0) { return statusCode_; } else { return StatusCodeDefaultValue; } }
    set {
      // The bit is set even when value is 0, so an explicit 0 still counts as present and is
      // written to the wire.
      _hasBits0 |= 1;
      statusCode_ = value;
    }
  }
  /// <summary>Gets whether the "status_code" field is set</summary>
  public bool HasStatusCode {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "status_code" field</summary>
  public void ClearStatusCode() {
    // Clears only the presence bit; the old number stays in statusCode_, but the getter hides it
    // and InternalWriteTo skips the field.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "details" field.</summary>
  public const int DetailsFieldNumber = 3;
  /// <summary>
  /// Nested message fields have no presence bit: null means absent, and the setter accepts null to
  /// clear the field.
  /// </summary>
  private global::Shared1.Text details_;
  public global::Shared1.Text Details {
    get { return details_; }
    set {
      details_ = value;
    }
  }

  /// <summary>Field number for the "otc_instances_report" field.</summary>
  public const int OtcInstancesReportFieldNumber = 4;
  private global::Otc1.OtcInstancesReport otcInstancesReport_;
  public global::Otc1.OtcInstancesReport OtcInstancesReport {
    get { return otcInstancesReport_; }
    set {
      otcInstancesReport_ = value;
    }
  }

  /// <summary>Field number for the "hedge_books_report" field.</summary>
  public const int HedgeBooksReportFieldNumber = 5;
  private global::Otc1.HedgeBooksReport hedgeBooksReport_;
  public global::Otc1.HedgeBooksReport HedgeBooksReport {
    get { return hedgeBooksReport_; }
    set {
      hedgeBooksReport_ = value;
    }
  }

  /// <summary>Field number for the "hedge_book_details_report" field.</summary>
  public const int HedgeBookDetailsReportFieldNumber = 6;
  private global::Otc1.HedgeBookDetailsReport hedgeBookDetailsReport_;
  public global::Otc1.HedgeBookDetailsReport HedgeBookDetailsReport {
    get { return hedgeBookDetailsReport_; }
    set {
      hedgeBookDetailsReport_ = value;
    }
  }

  /// <summary>Field number for the "offset_hedge_balance_result" field.</summary>
  public const int OffsetHedgeBalanceResultFieldNumber = 7;
  private global::Otc1.OffsetHedgeBalanceResult offsetHedgeBalanceResult_;
  public global::Otc1.OffsetHedgeBalanceResult OffsetHedgeBalanceResult {
    get { return offsetHedgeBalanceResult_; }
    set {
      offsetHedgeBalanceResult_ = value;
    }
  }

  /// <summary>Field number for the "change_otc_state_result" field.</summary>
  public const int ChangeOtcStateResultFieldNumber = 8;
  private global::Otc1.ChangeOtcStateResult changeOtcStateResult_;
  public global::Otc1.ChangeOtcStateResult ChangeOtcStateResult {
    get { return changeOtcStateResult_; }
    set {
      changeOtcStateResult_ = value;
    }
  }

  /// <summary>Field number for the "fill_cash_order_result" field.</summary>
  public const int FillCashOrderResultFieldNumber = 9;
  private global::Otc1.FillCashOrderResult fillCashOrderResult_;
  public global::Otc1.FillCashOrderResult FillCashOrderResult {
    get { return fillCashOrderResult_; }
    set {
      fillCashOrderResult_ = value;
    }
  }

  /// <summary>Field number for the "archive_hedge_balance_details_result" field.</summary>
  public const int ArchiveHedgeBalanceDetailsResultFieldNumber = 10;
  private global::Otc1.ArchiveHedgeBalanceDetailsResult archiveHedgeBalanceDetailsResult_;
  public global::Otc1.ArchiveHedgeBalanceDetailsResult ArchiveHedgeBalanceDetailsResult {
    get { return archiveHedgeBalanceDetailsResult_; }
    set {
      archiveHedgeBalanceDetailsResult_ = value;
    }
  }

  /// <summary>Field number for the "balance_items_links_result" field.</summary>
  public const int BalanceItemsLinksResultFieldNumber = 11;
  private global::Otc1.BalanceItemsLinksResult balanceItemsLinksResult_;
  public global::Otc1.BalanceItemsLinksResult BalanceItemsLinksResult {
    get { return balanceItemsLinksResult_; }
    set {
      balanceItemsLinksResult_ = value;
    }
  }

  /// <summary>Field number for the "tail_management_configuration_report" field.</summary>
  public const int TailManagementConfigurationReportFieldNumber = 12;
  private global::Otc1.TailManagementConfigurationReport tailManagementConfigurationReport_;
  [global::System.ObsoleteAttribute]
  public global::Otc1.TailManagementConfigurationReport TailManagementConfigurationReport {
    get { return tailManagementConfigurationReport_; }
    set {
      tailManagementConfigurationReport_ = value;
    }
  }

  /// <summary>Field number for the "tail_management_configuration_report_2" field.</summary>
  public const int TailManagementConfigurationReport2FieldNumber = 16;
  /// <summary>
  /// Field number 16 is the only field here above 15, so its tag takes two bytes on the wire, as
  /// InternalWriteTo and CalculateSize both account for.
  /// </summary>
  private global::Otc1.TailManagementConfigurationReport2 tailManagementConfigurationReport2_;
  public global::Otc1.TailManagementConfigurationReport2 TailManagementConfigurationReport2 {
    get { return tailManagementConfigurationReport2_; }
    set {
      tailManagementConfigurationReport2_ = value;
    }
  }

  /// <summary>Field number for the "tail_management_configuration_metadata" field.</summary>
  public const int TailManagementConfigurationMetadataFieldNumber = 13;
  private global::Otc1.TailManagementConfigurationMetadata tailManagementConfigurationMetadata_;
  public global::Otc1.TailManagementConfigurationMetadata TailManagementConfigurationMetadata {
    get { return tailManagementConfigurationMetadata_; }
    set {
      tailManagementConfigurationMetadata_ = value;
    }
  }

  /// <summary>Field number for the "update_tail_management_configuration_result" field.</summary>
  public const int UpdateTailManagementConfigurationResultFieldNumber = 14;
  private global::Otc1.UpdateTailManagementConfigurationResult updateTailManagementConfigurationResult_;
  public global::Otc1.UpdateTailManagementConfigurationResult UpdateTailManagementConfigurationResult {
    get { return updateTailManagementConfigurationResult_; }
    set {
      updateTailManagementConfigurationResult_ = value;
    }
  }

  /// <summary>
  /// Delegates to the typed overload; an argument that is not an OtcReport becomes null through the
  /// as cast and so compares unequal.
  /// </summary>
  public override bool Equals(object other) {
    return Equals(other as OtcReport);
  }

  /// <summary>
  /// Compares field by field in declaration order and returns at the first difference; nested
  /// messages go through object.Equals, so null matches only null, and the unknown fields must
  /// match too.
  /// </summary>
  public bool Equals(OtcReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RequestId != other.RequestId) return false;
    if (StatusCode != other.StatusCode) return false;
    if (!object.Equals(Details, other.Details)) return false;
    if (!object.Equals(OtcInstancesReport, other.OtcInstancesReport)) return false;
    if (!object.Equals(HedgeBooksReport, other.HedgeBooksReport)) return false;
    if (!object.Equals(HedgeBookDetailsReport, other.HedgeBookDetailsReport)) return false;
    if (!object.Equals(OffsetHedgeBalanceResult, other.OffsetHedgeBalanceResult)) return false;
    if (!object.Equals(ChangeOtcStateResult, other.ChangeOtcStateResult)) return false;
    if (!object.Equals(FillCashOrderResult, other.FillCashOrderResult)) return false;
    if (!object.Equals(ArchiveHedgeBalanceDetailsResult, other.ArchiveHedgeBalanceDetailsResult)) return false;
    if (!object.Equals(BalanceItemsLinksResult, other.BalanceItemsLinksResult)) return false;
    if (!object.Equals(TailManagementConfigurationReport, other.TailManagementConfigurationReport)) return false;
    if (!object.Equals(TailManagementConfigurationReport2, other.TailManagementConfigurationReport2)) return false;
    if (!object.Equals(TailManagementConfigurationMetadata, other.TailManagementConfigurationMetadata)) return false;
    if (!object.Equals(UpdateTailManagementConfigurationResult, other.UpdateTailManagementConfigurationResult)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts from a seed of 1 and XORs in the hash of each field that is present, unknown fields
  /// included; absent fields contribute nothing.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    if (HasStatusCode) hash ^= StatusCode.GetHashCode();
    if (details_ != null) hash ^= Details.GetHashCode();
    if (otcInstancesReport_ != null) hash ^= OtcInstancesReport.GetHashCode();
    if (hedgeBooksReport_ != null) hash ^= HedgeBooksReport.GetHashCode();
    if (hedgeBookDetailsReport_ != null) hash ^= HedgeBookDetailsReport.GetHashCode();
    if (offsetHedgeBalanceResult_ != null) hash ^= OffsetHedgeBalanceResult.GetHashCode();
    if (changeOtcStateResult_ != null) hash ^= ChangeOtcStateResult.GetHashCode();
    if (fillCashOrderResult_ != null) hash ^= FillCashOrderResult.GetHashCode();
    if (archiveHedgeBalanceDetailsResult_ != null) hash ^= ArchiveHedgeBalanceDetailsResult.GetHashCode();
    if (balanceItemsLinksResult_ != null) hash ^= BalanceItemsLinksResult.GetHashCode();
    if (tailManagementConfigurationReport_ != null) hash ^= TailManagementConfigurationReport.GetHashCode();
    if (tailManagementConfigurationReport2_ != null) hash ^= TailManagementConfigurationReport2.GetHashCode();
    if (tailManagementConfigurationMetadata_ != null) hash ^= TailManagementConfigurationMetadata.GetHashCode();
    if (updateTailManagementConfigurationResult_ != null) hash ^= UpdateTailManagementConfigurationResult.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // Renders diagnostic JSON through the protobuf JsonFormatter; the DebuggerDisplay attribute on
    // the class shows the same text.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Hands off to WriteRawMessage, which ends up calling InternalWriteTo below.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes each present field as a tag followed by its value, in ascending field-number order
  /// rather than declaration order, then appends the unknown fields. A tag is the field number
  /// shifted left three bits, ORed with the wire type: request_id gives (1&lt;&lt;3)|2 = 10 and the
  /// varint status_code gives (2&lt;&lt;3)|0 = 16.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasRequestId) {
      output.WriteRawTag(10);
      output.WriteString(RequestId);
    }
    if (HasStatusCode) {
      output.WriteRawTag(16);
      output.WriteUInt32(StatusCode);
    }
    // Nested messages use wire type 2 and go out as tag, length prefix, then the message's own
    // bytes; for field 3 the tag is (3<<3)|2 = 26.
    if (details_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(Details);
    }
    if (otcInstancesReport_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(OtcInstancesReport);
    }
    if (hedgeBooksReport_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(HedgeBooksReport);
    }
    if (hedgeBookDetailsReport_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(HedgeBookDetailsReport);
    }
    if (offsetHedgeBalanceResult_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(OffsetHedgeBalanceResult);
    }
    if (changeOtcStateResult_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(ChangeOtcStateResult);
    }
    if (fillCashOrderResult_ != null) {
      output.WriteRawTag(74);
      output.WriteMessage(FillCashOrderResult);
    }
    if (archiveHedgeBalanceDetailsResult_ != null) {
      output.WriteRawTag(82);
      output.WriteMessage(ArchiveHedgeBalanceDetailsResult);
    }
    if (balanceItemsLinksResult_ != null) {
      output.WriteRawTag(90);
      output.WriteMessage(BalanceItemsLinksResult);
    }
    if (tailManagementConfigurationReport_ != null) {
      output.WriteRawTag(98);
      output.WriteMessage(TailManagementConfigurationReport);
    }
    if (tailManagementConfigurationMetadata_ != null) {
      output.WriteRawTag(106);
      output.WriteMessage(TailManagementConfigurationMetadata);
    }
    if (updateTailManagementConfigurationResult_ != null) {
      output.WriteRawTag(114);
      output.WriteMessage(UpdateTailManagementConfigurationResult);
    }
    if (tailManagementConfigurationReport2_ != null) {
      // Field 16 gives (16<<3)|2 = 130, which is too large for a one-byte varint and is written as
      // the two bytes 130 and 1.
      output.WriteRawTag(130, 1);
      output.WriteMessage(TailManagementConfigurationReport2);
    }
    // Unrecognised fields read earlier go out last and unchanged, so a message round-trips data
    // that this schema does not name.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Predicts the byte length InternalWriteTo will emit and must agree with it field for field.
  /// Each present field costs its tag bytes plus its encoded value, and ComputeMessageSize includes
  /// the nested message's length prefix.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasRequestId) {
      // Example: a request id of "abc" costs 1 tag byte plus ComputeStringSize, which is 1 length
      // byte and 3 UTF-8 bytes, for 5 bytes in all.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestId);
    }
    if (HasStatusCode) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StatusCode);
    }
    if (details_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Details);
    }
    if (otcInstancesReport_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(OtcInstancesReport);
    }
    if (hedgeBooksReport_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HedgeBooksReport);
    }
    if (hedgeBookDetailsReport_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HedgeBookDetailsReport);
    }
    if (offsetHedgeBalanceResult_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(OffsetHedgeBalanceResult);
    }
    if (changeOtcStateResult_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChangeOtcStateResult);
    }
    if (fillCashOrderResult_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(FillCashOrderResult);
    }
    if (archiveHedgeBalanceDetailsResult_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ArchiveHedgeBalanceDetailsResult);
    }
    if (balanceItemsLinksResult_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(BalanceItemsLinksResult);
    }
    if (tailManagementConfigurationReport_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TailManagementConfigurationReport);
    }
    if (tailManagementConfigurationReport2_ != null) {
      // Two tag bytes here, matching the two-byte tag 130, 1 written for field 16.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TailManagementConfigurationReport2);
    }
    if (tailManagementConfigurationMetadata_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TailManagementConfigurationMetadata);
    }
    if (updateTailManagementConfigurationResult_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateTailManagementConfigurationResult);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Scalars that are present in other overwrite ours and absent ones leave ours alone. Nested
  /// messages are merged recursively rather than replaced, and a null argument is ignored.
  /// </summary>
  public void MergeFrom(OtcReport other) {
    if (other == null) {
      return;
    }
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    if (other.HasStatusCode) {
      StatusCode = other.StatusCode;
    }
    if (other.details_ != null) {
      // An empty target is created first, so the recursive merge always has an instance to merge
      // into.
      if (details_ == null) {
        Details = new global::Shared1.Text();
      }
      Details.MergeFrom(other.Details);
    }
    if (other.otcInstancesReport_ != null) {
      if (otcInstancesReport_ == null) {
        OtcInstancesReport = new global::Otc1.OtcInstancesReport();
      }
      OtcInstancesReport.MergeFrom(other.OtcInstancesReport);
    }
    if (other.hedgeBooksReport_ != null) {
      if (hedgeBooksReport_ == null) {
        HedgeBooksReport = new global::Otc1.HedgeBooksReport();
      }
      HedgeBooksReport.MergeFrom(other.HedgeBooksReport);
    }
    if (other.hedgeBookDetailsReport_ != null) {
      if (hedgeBookDetailsReport_ == null) {
        HedgeBookDetailsReport = new global::Otc1.HedgeBookDetailsReport();
      }
      HedgeBookDetailsReport.MergeFrom(other.HedgeBookDetailsReport);
    }
    if (other.offsetHedgeBalanceResult_ != null) {
      if (offsetHedgeBalanceResult_ == null) {
        OffsetHedgeBalanceResult = new global::Otc1.OffsetHedgeBalanceResult();
      }
      OffsetHedgeBalanceResult.MergeFrom(other.OffsetHedgeBalanceResult);
    }
    if (other.changeOtcStateResult_ != null) {
      if (changeOtcStateResult_ == null) {
        ChangeOtcStateResult = new global::Otc1.ChangeOtcStateResult();
      }
      ChangeOtcStateResult.MergeFrom(other.ChangeOtcStateResult);
    }
    if (other.fillCashOrderResult_ != null) {
      if (fillCashOrderResult_ == null) {
        FillCashOrderResult = new global::Otc1.FillCashOrderResult();
      }
      FillCashOrderResult.MergeFrom(other.FillCashOrderResult);
    }
    if (other.archiveHedgeBalanceDetailsResult_ != null) {
      if (archiveHedgeBalanceDetailsResult_ == null) {
        ArchiveHedgeBalanceDetailsResult = new global::Otc1.ArchiveHedgeBalanceDetailsResult();
      }
      ArchiveHedgeBalanceDetailsResult.MergeFrom(other.ArchiveHedgeBalanceDetailsResult);
    }
    if (other.balanceItemsLinksResult_ != null) {
      if (balanceItemsLinksResult_ == null) {
        BalanceItemsLinksResult = new global::Otc1.BalanceItemsLinksResult();
      }
      BalanceItemsLinksResult.MergeFrom(other.BalanceItemsLinksResult);
    }
    if (other.tailManagementConfigurationReport_ != null) {
      if (tailManagementConfigurationReport_ == null) {
        TailManagementConfigurationReport = new global::Otc1.TailManagementConfigurationReport();
      }
      TailManagementConfigurationReport.MergeFrom(other.TailManagementConfigurationReport);
    }
    if (other.tailManagementConfigurationReport2_ != null) {
      if (tailManagementConfigurationReport2_ == null) {
        TailManagementConfigurationReport2 = new global::Otc1.TailManagementConfigurationReport2();
      }
      TailManagementConfigurationReport2.MergeFrom(other.TailManagementConfigurationReport2);
    }
    if (other.tailManagementConfigurationMetadata_ != null) {
      if (tailManagementConfigurationMetadata_ == null) {
        TailManagementConfigurationMetadata = new global::Otc1.TailManagementConfigurationMetadata();
      }
      TailManagementConfigurationMetadata.MergeFrom(other.TailManagementConfigurationMetadata);
    }
    if (other.updateTailManagementConfigurationResult_ != null) {
      if (updateTailManagementConfigurationResult_ == null) {
        UpdateTailManagementConfigurationResult = new global::Otc1.UpdateTailManagementConfigurationResult();
      }
      UpdateTailManagementConfigurationResult.MergeFrom(other.UpdateTailManagementConfigurationResult);
    }
    // Unknown fields from other are added to ours, and the set is created if this message had
    // none.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Parses through ReadRawMessage into InternalMergeFrom; values already in this message are
  /// merged with, not cleared.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of input and switches on the whole tag. A known
  /// field number that arrives with an unexpected wire type therefore falls to default and is kept
  /// as an unknown field.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group; the loop stops there and leaves it to the caller to check that
    // tag.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not listed below is stored rather than dropped, so it can be written back
          // later.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If request_id appears more than once in the input, the last value wins.
          RequestId = input.ReadString();
          break;
        }
        case 16: {
          // Going through the setter also sets the presence bit, so a 0 read from the wire is
          // reported by HasStatusCode.
          StatusCode = input.ReadUInt32();
          break;
        }
        case 26: {
          // When the same nested field appears more than once, later occurrences merge into the
          // instance built by the first; each nested case below works the same way.
          if (details_ == null) {
            Details = new global::Shared1.Text();
          }
          input.ReadMessage(Details);
          break;
        }
        case 34: {
          if (otcInstancesReport_ == null) {
            OtcInstancesReport = new global::Otc1.OtcInstancesReport();
          }
          input.ReadMessage(OtcInstancesReport);
          break;
        }
        case 42: {
          if (hedgeBooksReport_ == null) {
            HedgeBooksReport = new global::Otc1.HedgeBooksReport();
          }
          input.ReadMessage(HedgeBooksReport);
          break;
        }
        case 50: {
          if (hedgeBookDetailsReport_ == null) {
            HedgeBookDetailsReport = new global::Otc1.HedgeBookDetailsReport();
          }
          input.ReadMessage(HedgeBookDetailsReport);
          break;
        }
        case 58: {
          if (offsetHedgeBalanceResult_ == null) {
            OffsetHedgeBalanceResult = new global::Otc1.OffsetHedgeBalanceResult();
          }
          input.ReadMessage(OffsetHedgeBalanceResult);
          break;
        }
        case 66: {
          if (changeOtcStateResult_ == null) {
            ChangeOtcStateResult = new global::Otc1.ChangeOtcStateResult();
          }
          input.ReadMessage(ChangeOtcStateResult);
          break;
        }
        case 74: {
          if (fillCashOrderResult_ == null) {
            FillCashOrderResult = new global::Otc1.FillCashOrderResult();
          }
          input.ReadMessage(FillCashOrderResult);
          break;
        }
        case 82: {
          if (archiveHedgeBalanceDetailsResult_ == null) {
            ArchiveHedgeBalanceDetailsResult = new global::Otc1.ArchiveHedgeBalanceDetailsResult();
          }
          input.ReadMessage(ArchiveHedgeBalanceDetailsResult);
          break;
        }
        case 90: {
          if (balanceItemsLinksResult_ == null) {
            BalanceItemsLinksResult = new global::Otc1.BalanceItemsLinksResult();
          }
          input.ReadMessage(BalanceItemsLinksResult);
          break;
        }
        case 98: {
          if (tailManagementConfigurationReport_ == null) {
            TailManagementConfigurationReport = new global::Otc1.TailManagementConfigurationReport();
          }
          input.ReadMessage(TailManagementConfigurationReport);
          break;
        }
        case 106: {
          if (tailManagementConfigurationMetadata_ == null) {
            TailManagementConfigurationMetadata = new global::Otc1.TailManagementConfigurationMetadata();
          }
          input.ReadMessage(TailManagementConfigurationMetadata);
          break;
        }
        case 114: {
          if (updateTailManagementConfigurationResult_ == null) {
            UpdateTailManagementConfigurationResult = new global::Otc1.UpdateTailManagementConfigurationResult();
          }
          input.ReadMessage(UpdateTailManagementConfigurationResult);
          break;
        }
        // ReadTag returns the decoded tag, so the two wire bytes 130, 1 of field 16 arrive here as
        // the single number 130.
        case 130: {
          if (tailManagementConfigurationReport2_ == null) {
            TailManagementConfigurationReport2 = new global::Otc1.TailManagementConfigurationReport2();
          }
          input.ReadMessage(TailManagementConfigurationReport2);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the OtcReport message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Named status values; the StatusCode property on the message is a plain uint, so it can hold
    /// numbers outside this enum and callers must cast between the two.
    /// </summary>
    public enum StatusCode {
      [pbr::OriginalName("STATUS_CODE_SUCCESS")] Success = 0,
      [pbr::OriginalName("STATUS_CODE_SUBSCRIBED")] Subscribed = 1,
      [pbr::OriginalName("STATUS_CODE_DROPPED")] Dropped = 2,
      [pbr::OriginalName("STATUS_CODE_UPDATE")] Update = 3,
      [pbr::OriginalName("STATUS_CODE_DISCONNECTED")] Disconnected = 4,
      /// <summary>
      /// The named values jump from 4 to 101; numbers 5 to 100 have no name in this enum.
      /// </summary>
      [pbr::OriginalName("STATUS_CODE_FAILURE")] Failure = 101,
      [pbr::OriginalName("STATUS_CODE_INVALID_PARAMS")] InvalidParams = 102,
      [pbr::OriginalName("STATUS_CODE_ACCESS_DENIED")] AccessDenied = 103,
      [pbr::OriginalName("STATUS_CODE_SUBSCRIPTION_LIMIT_VIOLATION")] SubscriptionLimitViolation = 104,
      [pbr::OriginalName("STATUS_CODE_SUBSCRIPTION_RATE_LIMIT_VIOLATION")] SubscriptionRateLimitViolation = 105,
      [pbr::OriginalName("STATUS_CODE_NOT_FOUND")] NotFound = 106,
      [pbr::OriginalName("STATUS_CODE_TIMEOUT")] Timeout = 107,
      [pbr::OriginalName("STATUS_CODE_DUPLICATE")] Duplicate = 108,
    }

  }
  #endregion

}

}

#endregion Designer generated code
