/*
 * Holds a cancel-all request and encodes it in the protobuf wire format. The request carries an
 * obsolete numeric time, a Timestamp, a client order id and a list of account order filters.
 * Parsing runs through Parser or MergeFrom(CodedInputStream) into InternalMergeFrom, and writing
 * runs through WriteTo into InternalWriteTo. CalculateSize must match the bytes written. The long
 * time's presence is bit 1 of _hasBits0, the other fields use non-null references or the list
 * length, and unknown fields are preserved. Warning CS0612 is disabled because the class's own
 * members read the obsolete WhenUtcTime.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class CancelAllOrders : pb::IMessage<CancelAllOrders>, pb::IBufferMessage {
  private static readonly pb::MessageParser<CancelAllOrders> _parser = new pb::MessageParser<CancelAllOrders>(() => new CancelAllOrders());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit 1 is used, and it marks WhenUtcTime as set.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<CancelAllOrders> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[15]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public CancelAllOrders() {
    OnConstruction();
  }

  partial void OnConstruction();

  public CancelAllOrders(CancelAllOrders other) : this() {
    _hasBits0 = other._hasBits0;
    // Copies the value and its presence bit together. The timestamp, filter list and unknown
    // fields are cloned, so the copy can change independently.
    whenUtcTime_ = other.whenUtcTime_;
    whenUtcTimestamp_ = other.whenUtcTimestamp_ != null ? other.whenUtcTimestamp_.Clone() : null;
    clOrderId_ = other.clOrderId_;
    accountOrderFilters_ = other.accountOrderFilters_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public CancelAllOrders Clone() {
    return new CancelAllOrders(this);
  }

  /// <summary>Field number for the "when_utc_time" field.</summary>
  public const int WhenUtcTimeFieldNumber = 1;
  private readonly static long WhenUtcTimeDefaultValue = 0L;

  private long whenUtcTime_;
  /// <summary>
  /// Marked obsolete, yet it is still parsed, written and compared like any other field, so it
  /// still round-trips.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public long WhenUtcTime {
    // Returns 0 while bit 1 is clear, which also makes an unset time equal to one set to 0 in
    // Equals.
    get { if ((_hasBits0 & 1) != 0) { return whenUtcTime_; } else { return WhenUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      whenUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "when_utc_time" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasWhenUtcTime {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "when_utc_time" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearWhenUtcTime() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "when_utc_timestamp" field.</summary>
  public const int WhenUtcTimestampFieldNumber = 4;
  /// <summary>
  /// Field number 4 is declared between fields 1 and 2, but the wire order follows field numbers,
  /// not declaration order.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp whenUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp WhenUtcTimestamp {
    get { return whenUtcTimestamp_; }
    set {
      whenUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "cl_order_id" field.</summary>
  public const int ClOrderIdFieldNumber = 2;
  private readonly static string ClOrderIdDefaultValue = "";

  private string clOrderId_;
  public string ClOrderId {
    get { return clOrderId_ ?? ClOrderIdDefaultValue; }
    set {
      clOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "cl_order_id" field is set</summary>
  public bool HasClOrderId {
    get { return clOrderId_ != null; }
  }
  /// <summary>Clears the value of the "cl_order_id" field</summary>
  public void ClearClOrderId() {
    clOrderId_ = null;
  }

  /// <summary>Field number for the "account_order_filters" field.</summary>
  public const int AccountOrderFiltersFieldNumber = 3;
  /// <summary>
  /// Tag 26 = (3 &lt;&lt; 3) | 2, so each filter is its own length-delimited entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.AccountOrderFilter> _repeated_accountOrderFilters_codec
      = pb::FieldCodec.ForMessage(26, global::Order2.AccountOrderFilter.Parser);
  private readonly pbc::RepeatedField<global::Order2.AccountOrderFilter> accountOrderFilters_ = new pbc::RepeatedField<global::Order2.AccountOrderFilter>();
  public pbc::RepeatedField<global::Order2.AccountOrderFilter> AccountOrderFilters {
    get { return accountOrderFilters_; }
  }

  public override bool Equals(object other) {
    return Equals(other as CancelAllOrders);
  }

  public bool Equals(CancelAllOrders other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (WhenUtcTime != other.WhenUtcTime) return false;
    if (!object.Equals(WhenUtcTimestamp, other.WhenUtcTimestamp)) return false;
    if (ClOrderId != other.ClOrderId) return false;
    if(!accountOrderFilters_.Equals(other.accountOrderFilters_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields contribute, and XOR keeps the hash independent of the order of these
    // steps.
    if (HasWhenUtcTime) hash ^= WhenUtcTime.GetHashCode();
    if (whenUtcTimestamp_ != null) hash ^= WhenUtcTimestamp.GetHashCode();
    if (HasClOrderId) hash ^= ClOrderId.GetHashCode();
    hash ^= accountOrderFilters_.GetHashCode();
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
    if (HasWhenUtcTime) {
      output.WriteRawTag(8);
      // Zigzag sint64 keeps negative times short: -1 encodes as 1 in a single byte, whereas a
      // plain int64 -1 would take 10.
      output.WriteSInt64(WhenUtcTime);
    }
    if (HasClOrderId) {
      output.WriteRawTag(18);
      output.WriteString(ClOrderId);
    }
    // The filters are written before the timestamp, so fields leave in number order 1, 2, 3, 4
    // whatever the declaration order.
    accountOrderFilters_.WriteTo(ref output, _repeated_accountOrderFilters_codec);
    if (whenUtcTimestamp_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(WhenUtcTimestamp);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasWhenUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(WhenUtcTime);
    }
    // Addition does not depend on order, so this sum can list fields differently from
    // InternalWriteTo and still match it.
    if (whenUtcTimestamp_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(WhenUtcTimestamp);
    }
    if (HasClOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClOrderId);
    }
    size += accountOrderFilters_.CalculateSize(_repeated_accountOrderFilters_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Set scalars in other overwrite this one's values, and the timestamp merges into an existing or
  /// new instance. Filters are appended after this one's, unknown fields are combined, and a null
  /// other is ignored.
  /// </summary>
  public void MergeFrom(CancelAllOrders other) {
    if (other == null) {
      return;
    }
    if (other.HasWhenUtcTime) {
      WhenUtcTime = other.WhenUtcTime;
    }
    if (other.whenUtcTimestamp_ != null) {
      if (whenUtcTimestamp_ == null) {
        WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      WhenUtcTimestamp.MergeFrom(other.WhenUtcTimestamp);
    }
    if (other.HasClOrderId) {
      ClOrderId = other.ClOrderId;
    }
    accountOrderFilters_.Add(other.accountOrderFilters_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // A wire type 4 tag ends an enclosing group, so control returns to the caller that started it.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // Tag 8 = (1 << 3) | 0, a varint decoded with zigzag to mirror WriteSInt64.
        case 8: {
          WhenUtcTime = input.ReadSInt64();
          break;
        }
        case 18: {
          ClOrderId = input.ReadString();
          break;
        }
        case 26: {
          // Each occurrence of tag 26 appends one parsed filter, keeping stream order.
          accountOrderFilters_.AddEntriesFrom(ref input, _repeated_accountOrderFilters_codec);
          break;
        }
        case 34: {
          // Repeated occurrences of field 4 merge into the Timestamp already read instead of
          // replacing it.
          if (whenUtcTimestamp_ == null) {
            WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(WhenUtcTimestamp);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
