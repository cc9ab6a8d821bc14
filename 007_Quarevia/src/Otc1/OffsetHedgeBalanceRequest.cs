/*
 * Holds one request message with six optional fields and converts it to and from the protocol
 * buffer wire format through the Google.Protobuf runtime. Presence is tracked three ways: bits in
 * _hasBits0 for the two scalar fields, a null backing field for strings, and a null reference for
 * nested messages. Every write, size, hash and merge path tests presence this way, so only set
 * fields reach the wire. Parsing runs through InternalMergeFrom, which dispatches on the raw tag
 * and keeps unrecognised fields in _unknownFields so they are written back on the next
 * serialization.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OffsetHedgeBalanceRequest : pb::IMessage<OffsetHedgeBalanceRequest>, pb::IBufferMessage {
  /// <summary>
  /// One parser shared by all callers; its factory yields an empty message that InternalMergeFrom
  /// then fills.
  /// </summary>
  private static readonly pb::MessageParser<OffsetHedgeBalanceRequest> _parser = new pb::MessageParser<OffsetHedgeBalanceRequest>(() => new OffsetHedgeBalanceRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the scalar fields: 1 marks otc_instance_id as set and 2 marks zero_balance;
  /// string and message fields use null instead and take no bit.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<OffsetHedgeBalanceRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 16 is this message's position in the Otc1Reflection file descriptor's message list, so
    // it must stay in step with that descriptor.
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[16]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OffsetHedgeBalanceRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Scalars and presence bits are copied by value, nested messages are deep-copied with Clone so
  /// the copy shares no mutable state with the source, and strings are shared because they are
  /// immutable.
  /// </summary>
  public OffsetHedgeBalanceRequest(OffsetHedgeBalanceRequest other) : this() {
    _hasBits0 = other._hasBits0;
    otcInstanceId_ = other.otcInstanceId_;
    hedgeBalanceKey_ = other.hedgeBalanceKey_ != null ? other.hedgeBalanceKey_.Clone() : null;
    hedgeBalanceOffset_ = other.hedgeBalanceOffset_ != null ? other.hedgeBalanceOffset_.Clone() : null;
    username_ = other.username_;
    comment_ = other.comment_;
    zeroBalance_ = other.zeroBalance_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OffsetHedgeBalanceRequest Clone() {
    return new OffsetHedgeBalanceRequest(this);
  }

  /// <summary>Field number for the "otc_instance_id" field.</summary>
  public const int OtcInstanceIdFieldNumber = 1;
  private readonly static uint OtcInstanceIdDefaultValue = 0;

  private uint otcInstanceId_;
  public uint OtcInstanceId {
    // With bit 1 clear the getter returns 0 whatever otcInstanceId_ holds, which is why
    // ClearOtcInstanceId only needs to drop the bit.
    get { if ((_hasBits0 & 1) != 0) { return otcInstanceId_; } else { return OtcInstanceIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      otcInstanceId_ = value;
    }
  }
  /// <summary>Gets whether the "otc_instance_id" field is set</summary>
  public bool HasOtcInstanceId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "otc_instance_id" field</summary>
  public void ClearOtcInstanceId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "hedge_balance_key" field.</summary>
  public const int HedgeBalanceKeyFieldNumber = 2;
  /// <summary>
  /// No presence bit here: a null reference means unset, and the setter accepts null, which unsets
  /// the field.
  /// </summary>
  private global::Otc1.HedgeBalanceKey hedgeBalanceKey_;
  public global::Otc1.HedgeBalanceKey HedgeBalanceKey {
    get { return hedgeBalanceKey_; }
    set {
      hedgeBalanceKey_ = value;
    }
  }

  /// <summary>Field number for the "hedge_balance_offset" field.</summary>
  public const int HedgeBalanceOffsetFieldNumber = 3;
  private global::Quarevia.Decimal hedgeBalanceOffset_;
  public global::Quarevia.Decimal HedgeBalanceOffset {
    get { return hedgeBalanceOffset_; }
    set {
      hedgeBalanceOffset_ = value;
    }
  }

  /// <summary>Field number for the "username" field.</summary>
  public const int UsernameFieldNumber = 4;
  private readonly static string UsernameDefaultValue = "";

  private string username_;
  public string Username {
    // An unset username reads as the empty string, so only HasUsername tells unset apart from
    // empty.
    get { return username_ ?? UsernameDefaultValue; }
    set {
      // Null is refused (CheckNotNull throws ArgumentNullException); ClearUsername is the way to
      // unset the field.
      username_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "username" field is set</summary>
  public bool HasUsername {
    get { return username_ != null; }
  }
  /// <summary>Clears the value of the "username" field</summary>
  public void ClearUsername() {
    username_ = null;
  }

  /// <summary>Field number for the "comment" field.</summary>
  public const int CommentFieldNumber = 5;
  private readonly static string CommentDefaultValue = "";

  private string comment_;
  public string Comment {
    get { return comment_ ?? CommentDefaultValue; }
    set {
      comment_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "comment" field is set</summary>
  public bool HasComment {
    get { return comment_ != null; }
  }
  /// <summary>Clears the value of the "comment" field</summary>
  public void ClearComment() {
    comment_ = null;
  }

  /// <summary>Field number for the "zero_balance" field.</summary>
  public const int ZeroBalanceFieldNumber = 6;
  private readonly static bool ZeroBalanceDefaultValue = false;

  private bool zeroBalance_;
  public bool ZeroBalance {
    // Bit 2 tracks zero_balance, so assigning false still marks the field present and it is
    // written to the wire.
    get { if ((_hasBits0 & 2) != 0) { return zeroBalance_; } else { return ZeroBalanceDefaultValue; } }
    set {
      _hasBits0 |= 2;
      zeroBalance_ = value;
    }
  }
  /// <summary>Gets whether the "zero_balance" field is set</summary>
  public bool HasZeroBalance {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "zero_balance" field</summary>
  public void ClearZeroBalance() {
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as OffsetHedgeBalanceRequest);
  }

  public bool Equals(OffsetHedgeBalanceRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared through their getters, so defaults are applied before comparing; nested
    // messages go through object.Equals, which also handles null on either side.
    if (OtcInstanceId != other.OtcInstanceId) return false;
    if (!object.Equals(HedgeBalanceKey, other.HedgeBalanceKey)) return false;
    if (!object.Equals(HedgeBalanceOffset, other.HedgeBalanceOffset)) return false;
    if (Username != other.Username) return false;
    if (Comment != other.Comment) return false;
    if (ZeroBalance != other.ZeroBalance) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in the hash of each present field and of any unknown fields; absent
  /// fields add nothing.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (HasOtcInstanceId) hash ^= OtcInstanceId.GetHashCode();
    if (hedgeBalanceKey_ != null) hash ^= HedgeBalanceKey.GetHashCode();
    if (hedgeBalanceOffset_ != null) hash ^= HedgeBalanceOffset.GetHashCode();
    if (HasUsername) hash ^= Username.GetHashCode();
    if (HasComment) hash ^= Comment.GetHashCode();
    if (HasZeroBalance) hash ^= ZeroBalance.GetHashCode();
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
  /// Writes fields in field-number order, each preceded by its tag, which is (field number &lt;&lt;
  /// 3) | wire type: 8 is field 1 varint, 18, 26, 34 and 42 are fields 2 to 5 length-delimited, and
  /// 48 is field 6 varint.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasOtcInstanceId) {
      output.WriteRawTag(8);
      output.WriteUInt32(OtcInstanceId);
    }
    if (hedgeBalanceKey_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(HedgeBalanceKey);
    }
    if (hedgeBalanceOffset_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(HedgeBalanceOffset);
    }
    if (HasUsername) {
      output.WriteRawTag(34);
      output.WriteString(Username);
    }
    if (HasComment) {
      output.WriteRawTag(42);
      output.WriteString(Comment);
    }
    if (HasZeroBalance) {
      output.WriteRawTag(48);
      output.WriteBool(ZeroBalance);
    }
    // Fields this type does not recognise, kept from an earlier parse, are written back after the
    // known ones.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must count exactly the bytes InternalWriteTo emits, because an enclosing message uses this
  /// value as the length prefix.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasOtcInstanceId) {
      // Every tag here fits in one byte because the field numbers are below 16, hence the leading
      // 1 in each term.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OtcInstanceId);
    }
    if (hedgeBalanceKey_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HedgeBalanceKey);
    }
    if (hedgeBalanceOffset_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HedgeBalanceOffset);
    }
    if (HasUsername) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Username);
    }
    if (HasComment) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Comment);
    }
    if (HasZeroBalance) {
      // One tag byte plus one value byte, since a bool is always a single-byte varint.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Set scalars and strings in other overwrite this message, nested messages are merged field by
  /// field rather than replaced, and fields unset in other leave this one unchanged; a null
  /// argument does nothing.
  /// </summary>
  public void MergeFrom(OffsetHedgeBalanceRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasOtcInstanceId) {
      OtcInstanceId = other.OtcInstanceId;
    }
    if (other.hedgeBalanceKey_ != null) {
      if (hedgeBalanceKey_ == null) {
        // Creates an empty key first so the merge below has a target to merge into.
        HedgeBalanceKey = new global::Otc1.HedgeBalanceKey();
      }
      HedgeBalanceKey.MergeFrom(other.HedgeBalanceKey);
    }
    if (other.hedgeBalanceOffset_ != null) {
      if (hedgeBalanceOffset_ == null) {
        HedgeBalanceOffset = new global::Quarevia.Decimal();
      }
      HedgeBalanceOffset.MergeFrom(other.HedgeBalanceOffset);
    }
    if (other.HasUsername) {
      Username = other.Username;
    }
    if (other.HasComment) {
      Comment = other.Comment;
    }
    if (other.HasZeroBalance) {
      ZeroBalance = other.ZeroBalance;
    }
    // Unknown fields from both messages are combined.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of the input; a scalar that appears twice keeps
  /// the last value, while a repeated nested-message tag merges into the existing instance.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 (tag & 7) closes a group, so returning here hands control back to the reader
    // that opened it.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not listed below, including a known field number with an unexpected wire type
          // such as 10, is kept in _unknownFields instead of being dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          OtcInstanceId = input.ReadUInt32();
          break;
        }
        case 18: {
          // Reuses an existing key so two occurrences of field 2 in the input are merged into one
          // value.
          if (hedgeBalanceKey_ == null) {
            HedgeBalanceKey = new global::Otc1.HedgeBalanceKey();
          }
          input.ReadMessage(HedgeBalanceKey);
          break;
        }
        case 26: {
          if (hedgeBalanceOffset_ == null) {
            HedgeBalanceOffset = new global::Quarevia.Decimal();
          }
          input.ReadMessage(HedgeBalanceOffset);
          break;
        }
        case 34: {
          // ReadString decodes a length-prefixed UTF-8 string.
          Username = input.ReadString();
          break;
        }
        case 42: {
          Comment = input.ReadString();
          break;
        }
        case 48: {
          // Any nonzero varint reads as true.
          ZeroBalance = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
