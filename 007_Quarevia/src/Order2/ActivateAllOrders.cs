/*
 * Holds an order-activation message with three parts: an optional Timestamp, a list of
 * AccountOrderFilter messages and an optional execution source string. It converts the message to
 * and from the protobuf wire format. A null Timestamp or string means the field is unset, and an
 * unset field is left out of writes, sizes and hashes. The list is never null but may be empty.
 * WriteTo and MergeFrom(CodedInputStream) pass through the library into InternalWriteTo and
 * InternalMergeFrom, and CalculateSize must count exactly the bytes InternalWriteTo emits.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ActivateAllOrders : pb::IMessage<ActivateAllOrders>, pb::IBufferMessage {
  /// <summary>
  /// The parser is shared by all callers. Each parse builds a fresh instance through the lambda and
  /// fills it via InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<ActivateAllOrders> _parser = new pb::MessageParser<ActivateAllOrders>(() => new ActivateAllOrders());
  /// <summary>
  /// Keeps wire fields whose tags this class does not recognise, so they survive a parse, copy and
  /// rewrite. It stays null until such a field appears.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<ActivateAllOrders> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Looks the descriptor up by position in the Order2 file's message list, so the index must
    // match this message's place there.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[16]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ActivateAllOrders() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copy constructor. The Timestamp and the list are cloned rather than shared, and the string
  /// reference is reused, which is harmless because strings are immutable.
  /// </summary>
  public ActivateAllOrders(ActivateAllOrders other) : this() {
    whenUtcTimestamp_ = other.whenUtcTimestamp_ != null ? other.whenUtcTimestamp_.Clone() : null;
    accountOrderFilters_ = other.accountOrderFilters_.Clone();
    executionSourceCode_ = other.executionSourceCode_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ActivateAllOrders Clone() {
    return new ActivateAllOrders(this);
  }

  /// <summary>Field number for the "when_utc_timestamp" field.</summary>
  public const int WhenUtcTimestampFieldNumber = 1;
  private global::Google.Protobuf.WellKnownTypes.Timestamp whenUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp WhenUtcTimestamp {
    get { return whenUtcTimestamp_; }
    set {
      whenUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "account_order_filters" field.</summary>
  public const int AccountOrderFiltersFieldNumber = 2;
  /// <summary>
  /// Tag 18 is (2 &lt;&lt; 3) | 2, meaning field 2 with wire type 2 (length-delimited). Each list
  /// element is written as its own tag, length and body record.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.AccountOrderFilter> _repeated_accountOrderFilters_codec
      = pb::FieldCodec.ForMessage(18, global::Order2.AccountOrderFilter.Parser);
  /// <summary>
  /// The list is readonly and never null, and there is no setter. Callers edit this instance in
  /// place, and parsing or merging appends to it.
  /// </summary>
  private readonly pbc::RepeatedField<global::Order2.AccountOrderFilter> accountOrderFilters_ = new pbc::RepeatedField<global::Order2.AccountOrderFilter>();
  public pbc::RepeatedField<global::Order2.AccountOrderFilter> AccountOrderFilters {
    get { return accountOrderFilters_; }
  }

  /// <summary>Field number for the "execution_source_code" field.</summary>
  public const int ExecutionSourceCodeFieldNumber = 3;
  private readonly static string ExecutionSourceCodeDefaultValue = "";

  private string executionSourceCode_;
  public string ExecutionSourceCode {
    // An unset field reads as the default, so use HasExecutionSourceCode to tell unset apart from
    // an explicit value.
    get { return executionSourceCode_ ?? ExecutionSourceCodeDefaultValue; }
    set {
      // A null value throws ArgumentNullException; ClearExecutionSourceCode is the way to unset
      // the field.
      executionSourceCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "execution_source_code" field is set</summary>
  public bool HasExecutionSourceCode {
    get { return executionSourceCode_ != null; }
  }
  /// <summary>Clears the value of the "execution_source_code" field</summary>
  public void ClearExecutionSourceCode() {
    executionSourceCode_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as ActivateAllOrders);
  }

  public bool Equals(ActivateAllOrders other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an unset string equals one explicitly set to the default.
    // object.Equals also covers both Timestamps being null.
    if (!object.Equals(WhenUtcTimestamp, other.WhenUtcTimestamp)) return false;
    if(!accountOrderFilters_.Equals(other.accountOrderFilters_)) return false;
    if (ExecutionSourceCode != other.ExecutionSourceCode) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts from 1 and XORs in each present field; unset optional fields leave the hash
    // unchanged.
    int hash = 1;
    if (whenUtcTimestamp_ != null) hash ^= WhenUtcTimestamp.GetHashCode();
    hash ^= accountOrderFilters_.GetHashCode();
    if (HasExecutionSourceCode) hash ^= ExecutionSourceCode.GetHashCode();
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
    if (whenUtcTimestamp_ != null) {
      // Tag 10 is (1 << 3) | 2, so field 1 is length-delimited and is followed by the Timestamp's
      // length and bytes.
      output.WriteRawTag(10);
      output.WriteMessage(WhenUtcTimestamp);
    }
    // Writes nothing when the list is empty.
    accountOrderFilters_.WriteTo(ref output, _repeated_accountOrderFilters_codec);
    if (HasExecutionSourceCode) {
      output.WriteRawTag(26);
      output.WriteString(ExecutionSourceCode);
    }
    // Unknown fields are written last, after every known field.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (whenUtcTimestamp_ != null) {
      // Every tag here is below 128, so it fits in one varint byte. The 1 counts that byte, and
      // ComputeMessageSize adds the length prefix and the body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(WhenUtcTimestamp);
    }
    size += accountOrderFilters_.CalculateSize(_repeated_accountOrderFilters_codec);
    if (HasExecutionSourceCode) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ExecutionSourceCode);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ActivateAllOrders other) {
    if (other == null) {
      return;
    }
    if (other.whenUtcTimestamp_ != null) {
      if (whenUtcTimestamp_ == null) {
        // Creates the target only when missing, then merges into it field by field rather than
        // replacing it.
        WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      WhenUtcTimestamp.MergeFrom(other.WhenUtcTimestamp);
    }
    // Appends the other list's entries instead of replacing this list.
    accountOrderFilters_.Add(other.accountOrderFilters_);
    if (other.HasExecutionSourceCode) {
      // A set string in other overwrites this one; an unset one leaves it alone.
      ExecutionSourceCode = other.ExecutionSourceCode;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any other tag is kept in the unknown set rather than dropped. This includes a known
          // field number arriving with an unexpected wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A second occurrence of field 1 in the input merges into the existing Timestamp instead
          // of replacing it.
          if (whenUtcTimestamp_ == null) {
            WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(WhenUtcTimestamp);
          break;
        }
        case 18: {
          // Each tag-18 record adds one AccountOrderFilter. Records may be spread through the
          // input, and all are kept in their input order.
          accountOrderFilters_.AddEntriesFrom(ref input, _repeated_accountOrderFilters_codec);
          break;
        }
        case 26: {
          ExecutionSourceCode = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
