/*
 * Holds an allocation report (an id, a status code, an optional text detail and a timestamp) and
 * converts it to and from the protobuf wire format. Parsing enters through Parser or
 * MergeFrom(CodedInputStream), both of which reach InternalMergeFrom. Writing goes through WriteTo
 * into InternalWriteTo, and CalculateSize must count exactly the bytes InternalWriteTo emits.
 * Presence is tracked three ways: the string is set when its field is non-null, the enum by bit 1
 * of _hasBits0, and the two messages when their references are non-null. Fields the parser does
 * not recognise are kept in _unknownFields and written back out, so a round trip keeps them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AllocationReport : pb::IMessage<AllocationReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AllocationReport> _parser = new pb::MessageParser<AllocationReport>(() => new AllocationReport());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for scalar fields that have no null state; only bit 1 is used here, for
  /// StatusCode.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<AllocationReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Looks up this message's descriptor by its position in the file's message list, so reflection
    // and diagnostic JSON formatting see the declared schema.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[42]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AllocationReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copy constructor behind Clone. The immutable string is shared, while the two message fields
  /// and the unknown-field set are cloned, so edits to the copy's nested messages do not reach the
  /// original.
  /// </summary>
  public AllocationReport(AllocationReport other) : this() {
    _hasBits0 = other._hasBits0;
    allocationId_ = other.allocationId_;
    statusCode_ = other.statusCode_;
    details_ = other.details_ != null ? other.details_.Clone() : null;
    when_ = other.when_ != null ? other.when_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AllocationReport Clone() {
    return new AllocationReport(this);
  }

  /// <summary>Field number for the "allocation_id" field.</summary>
  public const int AllocationIdFieldNumber = 1;
  private readonly static string AllocationIdDefaultValue = "";

  private string allocationId_;
  public string AllocationId {
    // Unset reads as the empty string, so callers never get null; use HasAllocationId to tell
    // unset apart from an explicit "".
    get { return allocationId_ ?? AllocationIdDefaultValue; }
    set {
      // Rejects null; call ClearAllocationId to unset the field instead.
      allocationId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "allocation_id" field is set</summary>
  public bool HasAllocationId {
    get { return allocationId_ != null; }
  }
  /// <summary>Clears the value of the "allocation_id" field</summary>
  public void ClearAllocationId() {
    allocationId_ = null;
  }

  /// <summary>Field number for the "status_code" field.</summary>
  public const int StatusCodeFieldNumber = 2;
  private readonly static global::Order2.AllocationReport.Types.StatusCode StatusCodeDefaultValue = global::Order2.AllocationReport.Types.StatusCode.Success;

  private global::Order2.AllocationReport.Types.StatusCode statusCode_;
  public global::Order2.AllocationReport.Types.StatusCode StatusCode {
    // While bit 1 is clear this returns Success (0), even if statusCode_ still holds an older
    // value, because ClearStatusCode only drops the bit.
    get { if ((_hasBits0 & 1) != 0) { return statusCode_; } else { return StatusCodeDefaultValue; } }
    set {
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
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "details" field.</summary>
  public const int DetailsFieldNumber = 3;
  private global::Shared1.Text details_;
  public global::Shared1.Text Details {
    get { return details_; }
    set {
      details_ = value;
    }
  }

  /// <summary>Field number for the "when" field.</summary>
  public const int WhenFieldNumber = 4;
  private global::Google.Protobuf.WellKnownTypes.Timestamp when_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp When {
    get { return when_; }
    set {
      when_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as AllocationReport);
  }

  public bool Equals(AllocationReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an unset field equals one explicitly set to its default.
    if (AllocationId != other.AllocationId) return false;
    if (StatusCode != other.StatusCode) return false;
    if (!object.Equals(Details, other.Details)) return false;
    if (!object.Equals(When, other.When)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only fields that are present feed the hash, and XOR makes the result independent of the
    // order of these steps.
    if (HasAllocationId) hash ^= AllocationId.GetHashCode();
    if (HasStatusCode) hash ^= StatusCode.GetHashCode();
    if (details_ != null) hash ^= Details.GetHashCode();
    if (when_ != null) hash ^= When.GetHashCode();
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
    // Fields go out in field-number order. Each raw tag is (field number << 3) | wire type: 10 =
    // (1 << 3) | 2 for a length-delimited string, and 16 = (2 << 3) | 0 for a varint enum.
    if (HasAllocationId) {
      output.WriteRawTag(10);
      output.WriteString(AllocationId);
    }
    if (HasStatusCode) {
      output.WriteRawTag(16);
      output.WriteEnum((int) StatusCode);
    }
    if (details_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(Details);
    }
    if (when_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(When);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasAllocationId) {
      // One tag byte plus the length prefix and UTF-8 bytes; for example "abc" costs 1 + (1 + 3) =
      // 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AllocationId);
    }
    if (HasStatusCode) {
      // Enum values are varints, so Failure (101) fits in one byte and the whole field costs 2
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) StatusCode);
    }
    if (details_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Details);
    }
    if (when_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(When);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Set scalars in other overwrite this one's values, and message fields are merged field by field
  /// into an existing or new empty instance. Unknown fields are combined, and a null other changes
  /// nothing.
  /// </summary>
  public void MergeFrom(AllocationReport other) {
    if (other == null) {
      return;
    }
    if (other.HasAllocationId) {
      AllocationId = other.AllocationId;
    }
    if (other.HasStatusCode) {
      StatusCode = other.StatusCode;
    }
    if (other.details_ != null) {
      if (details_ == null) {
        Details = new global::Shared1.Text();
      }
      Details.MergeFrom(other.Details);
    }
    if (other.when_ != null) {
      if (when_ == null) {
        When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      When.MergeFrom(other.When);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group, and returning here lets an enclosing group parse consume that tag.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags are kept as unknown fields rather than dropped, including known
          // field numbers arriving with a different wire type, since the switch matches the whole
          // tag.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          AllocationId = input.ReadString();
          break;
        }
        case 16: {
          // The cast keeps numbers outside the declared enum values as they are, so an unfamiliar
          // status code survives parsing and re-serialisation.
          StatusCode = (global::Order2.AllocationReport.Types.StatusCode) input.ReadEnum();
          break;
        }
        case 26: {
          // A repeated occurrence of field 3 merges into the existing Details instead of replacing
          // it, following protobuf rules for embedded messages.
          if (details_ == null) {
            Details = new global::Shared1.Text();
          }
          input.ReadMessage(Details);
          break;
        }
        case 34: {
          if (when_ == null) {
            When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(When);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the AllocationReport message type.</summary>
  public static partial class Types {
    /// <summary>
    /// The numbers are sparse: Success is 0, which is also what the getter reports when the field
    /// is unset, and the failure codes start at 101.
    /// </summary>
    public enum StatusCode {
      [pbr::OriginalName("STATUS_CODE_SUCCESS")] Success = 0,
      [pbr::OriginalName("STATUS_CODE_FAILURE")] Failure = 101,
      [pbr::OriginalName("STATUS_CODE_REQUEST_RATE_LIMIT_VIOLATION")] RequestRateLimitViolation = 102,
    }

  }
  #endregion

}

}

#endregion Designer generated code
