/*
 * Holds two things: a repeated list of unsigned values as field 1 and an optional AccountFilter
 * message as field 2. The filter's presence is its null reference rather than a bit, so copying,
 * hashing, sizing, writing and merging each check it for null first. Parsing accepts the list both
 * packed and unpacked, while writing emits one tag per value. An incoming filter is merged into an
 * existing instance rather than swapped in.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AccountSummaryParameters : pb::IMessage<AccountSummaryParameters>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AccountSummaryParameters> _parser = new pb::MessageParser<AccountSummaryParameters>(() => new AccountSummaryParameters());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<AccountSummaryParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Entry 3 of the file descriptor's message list; it must match this message's position there.
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[3]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AccountSummaryParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AccountSummaryParameters(AccountSummaryParameters other) : this() {
    requestedFields_ = other.requestedFields_.Clone();
    // The filter is deep-copied through its Clone only when present; a null filter stays null in
    // the copy.
    accountFilter_ = other.accountFilter_ != null ? other.accountFilter_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AccountSummaryParameters Clone() {
    return new AccountSummaryParameters(this);
  }

  /// <summary>Field number for the "requested_fields" field.</summary>
  public const int RequestedFieldsFieldNumber = 1;
  /// <summary>
  /// Codec tag 8 is field 1 with wire type 0, so each value is written with its own tag. Reading
  /// still accepts the packed form through case 10.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_requestedFields_codec
      = pb::FieldCodec.ForUInt32(8);
  private readonly pbc::RepeatedField<uint> requestedFields_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> RequestedFields {
    get { return requestedFields_; }
  }

  /// <summary>Field number for the "account_filter" field.</summary>
  public const int AccountFilterFieldNumber = 2;
  /// <summary>
  /// Presence is the reference itself: assigning null removes the filter, and the setter performs
  /// no null check.
  /// </summary>
  private global::TradeRouting2.AccountFilter accountFilter_;
  public global::TradeRouting2.AccountFilter AccountFilter {
    get { return accountFilter_; }
    set {
      accountFilter_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as AccountSummaryParameters);
  }

  public bool Equals(AccountSummaryParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!requestedFields_.Equals(other.requestedFields_)) return false;
    // object.Equals covers the nulls. Both absent compares equal, exactly one absent compares
    // unequal, and otherwise AccountFilter's own Equals decides.
    if (!object.Equals(AccountFilter, other.AccountFilter)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= requestedFields_.GetHashCode();
    if (accountFilter_ != null) hash ^= AccountFilter.GetHashCode();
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
    requestedFields_.WriteTo(ref output, _repeated_requestedFields_codec);
    if (accountFilter_ != null) {
      // Tag 18 is field 2 with wire type 2. WriteMessage then writes the filter's length prefix
      // followed by its body.
      output.WriteRawTag(18);
      output.WriteMessage(AccountFilter);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += requestedFields_.CalculateSize(_repeated_requestedFields_codec);
    if (accountFilter_ != null) {
      // One tag byte plus ComputeMessageSize, which already counts the length prefix and the
      // encoded filter.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AccountFilter);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AccountSummaryParameters other) {
    if (other == null) {
      return;
    }
    // Values are appended after the existing ones without removing duplicates, so repeated merges
    // can list the same value more than once.
    requestedFields_.Add(other.requestedFields_);
    if (other.accountFilter_ != null) {
      // An empty filter is created first and the source's filter is merged into it rather than
      // assigned. The two messages therefore do not end up sharing one filter object.
      if (accountFilter_ == null) {
        AccountFilter = new global::TradeRouting2.AccountFilter();
      }
      AccountFilter.MergeFrom(other.AccountFilter);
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
        // Case 10 is the packed form and case 8 a single value. The values 3 and 5 can arrive
        // either as 10, 2, 3, 5 or as 8, 3, 8, 5, and both end up as [3, 5].
        case 10:
        case 8: {
          requestedFields_.AddEntriesFrom(ref input, _repeated_requestedFields_codec);
          break;
        }
        case 18: {
          // Repeated occurrences of tag 18 merge into the same filter instance instead of
          // replacing it.
          if (accountFilter_ == null) {
            AccountFilter = new global::TradeRouting2.AccountFilter();
          }
          input.ReadMessage(AccountFilter);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
