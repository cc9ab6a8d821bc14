/*
 * Holds an unsigned type code, three strings (source, subject, text) and a signed 64-bit
 * expiration_utc_time, each individually optional. The two numeric fields track presence in
 * _hasBits0: bit 1 for message_type and bit 2 for expiration. Each string counts as present when
 * its backing field is non-null, and its getter falls back to an empty string. Parser, MergeFrom
 * and WriteTo route through InternalMergeFrom and InternalWriteTo, and CalculateSize mirrors the
 * writer. The expiration value uses zigzag sint64 encoding, and Types.MessageType names values 1
 * to 4, leaving the 0 default unnamed.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class UserMessage : pb::IMessage<UserMessage>, pb::IBufferMessage {
  private static readonly pb::MessageParser<UserMessage> _parser = new pb::MessageParser<UserMessage>(() => new UserMessage());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks message_type and bit 2 marks expiration_utc_time. The strings need no bits because
  /// null means absent.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<UserMessage> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 21 is this message's position in the UserSession2Reflection descriptor's message list.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[21]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public UserMessage() {
    OnConstruction();
  }

  partial void OnConstruction();

  public UserMessage(UserMessage other) : this() {
    _hasBits0 = other._hasBits0;
    messageType_ = other.messageType_;
    source_ = other.source_;
    subject_ = other.subject_;
    // .NET strings are immutable, so copying the references still gives the clone values that
    // cannot change under it.
    text_ = other.text_;
    expirationUtcTime_ = other.expirationUtcTime_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public UserMessage Clone() {
    return new UserMessage(this);
  }

  /// <summary>Field number for the "message_type" field.</summary>
  public const int MessageTypeFieldNumber = 1;
  private readonly static uint MessageTypeDefaultValue = 0;

  private uint messageType_;
  public uint MessageType {
    // Returns 0 unless bit 1 is set.
    get { if ((_hasBits0 & 1) != 0) { return messageType_; } else { return MessageTypeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      messageType_ = value;
    }
  }
  /// <summary>Gets whether the "message_type" field is set</summary>
  public bool HasMessageType {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "message_type" field</summary>
  public void ClearMessageType() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "source" field.</summary>
  public const int SourceFieldNumber = 2;
  private readonly static string SourceDefaultValue = "";

  private string source_;
  public string Source {
    // Readers never see null here. Use HasSource to tell an unset field from one explicitly set to
    // an empty string.
    get { return source_ ?? SourceDefaultValue; }
    set {
      // CheckNotNull throws ArgumentNullException for null, so ClearSource is the only way to
      // unset the field.
      source_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "source" field is set</summary>
  public bool HasSource {
    get { return source_ != null; }
  }
  /// <summary>Clears the value of the "source" field</summary>
  public void ClearSource() {
    // Setting the field back to null is what makes HasSource false and keeps the field out of the
    // writer and the hash.
    source_ = null;
  }

  /// <summary>Field number for the "subject" field.</summary>
  public const int SubjectFieldNumber = 3;
  private readonly static string SubjectDefaultValue = "";

  private string subject_;
  public string Subject {
    get { return subject_ ?? SubjectDefaultValue; }
    set {
      subject_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "subject" field is set</summary>
  public bool HasSubject {
    get { return subject_ != null; }
  }
  /// <summary>Clears the value of the "subject" field</summary>
  public void ClearSubject() {
    subject_ = null;
  }

  /// <summary>Field number for the "text" field.</summary>
  public const int TextFieldNumber = 4;
  private readonly static string TextDefaultValue = "";

  private string text_;
  public string Text {
    get { return text_ ?? TextDefaultValue; }
    set {
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "text" field is set</summary>
  public bool HasText {
    get { return text_ != null; }
  }
  /// <summary>Clears the value of the "text" field</summary>
  public void ClearText() {
    text_ = null;
  }

  /// <summary>Field number for the "expiration_utc_time" field.</summary>
  public const int ExpirationUtcTimeFieldNumber = 5;
  private readonly static long ExpirationUtcTimeDefaultValue = 0L;

  private long expirationUtcTime_;
  public long ExpirationUtcTime {
    // Returns 0L unless bit 2 is set. Bit 1 belongs to message_type and plays no part here.
    get { if ((_hasBits0 & 2) != 0) { return expirationUtcTime_; } else { return ExpirationUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      expirationUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "expiration_utc_time" field is set</summary>
  public bool HasExpirationUtcTime {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "expiration_utc_time" field</summary>
  public void ClearExpirationUtcTime() {
    // ~2 clears only the expiration bit.
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as UserMessage);
  }

  public bool Equals(UserMessage other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (MessageType != other.MessageType) return false;
    // String != compares by value (ordinal), after unset fields have been turned into empty
    // strings by the getters.
    if (Source != other.Source) return false;
    if (Subject != other.Subject) return false;
    if (Text != other.Text) return false;
    if (ExpirationUtcTime != other.ExpirationUtcTime) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasMessageType) hash ^= MessageType.GetHashCode();
    // Each string's hash is mixed in only when that string is present, matching the writer's
    // presence tests.
    if (HasSource) hash ^= Source.GetHashCode();
    if (HasSubject) hash ^= Subject.GetHashCode();
    if (HasText) hash ^= Text.GetHashCode();
    if (HasExpirationUtcTime) hash ^= ExpirationUtcTime.GetHashCode();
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
    if (HasMessageType) {
      output.WriteRawTag(8);
      output.WriteUInt32(MessageType);
    }
    if (HasSource) {
      // Tag 18 is (2 << 3) | 2, length-delimited for field 2.
      output.WriteRawTag(18);
      output.WriteString(Source);
    }
    if (HasSubject) {
      // Tag 26 is (3 << 3) | 2, length-delimited for field 3.
      output.WriteRawTag(26);
      output.WriteString(Subject);
    }
    if (HasText) {
      // Tag 34 is (4 << 3) | 2, length-delimited for field 4.
      output.WriteRawTag(34);
      output.WriteString(Text);
    }
    if (HasExpirationUtcTime) {
      // Tag 40 is (5 << 3) | 0. WriteSInt64 zigzag-encodes the value, so -1 becomes 1 and 1
      // becomes 2, which keeps small negative numbers to one byte.
      output.WriteRawTag(40);
      output.WriteSInt64(ExpirationUtcTime);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasMessageType) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MessageType);
    }
    if (HasSource) {
      // ComputeStringSize counts the UTF-8 bytes plus their length prefix. For example, "abc"
      // gives 1 + 3, and with the tag byte the total is 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Source);
    }
    if (HasSubject) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Subject);
    }
    if (HasText) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    if (HasExpirationUtcTime) {
      // With zigzag, -1 encodes to 1 and takes one byte, so this adds 2 including the tag.
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ExpirationUtcTime);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(UserMessage other) {
    if (other == null) {
      return;
    }
    if (other.HasMessageType) {
      MessageType = other.MessageType;
    }
    if (other.HasSource) {
      // An explicitly empty string counts as present, so it overwrites a non-empty value here.
      Source = other.Source;
    }
    if (other.HasSubject) {
      Subject = other.Subject;
    }
    if (other.HasText) {
      Text = other.Text;
    }
    if (other.HasExpirationUtcTime) {
      ExpirationUtcTime = other.ExpirationUtcTime;
    }
    // Unknown fields from both messages are combined, not replaced, so fields this schema lacks
    // survive the merge.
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
          // Tags outside the five known ones, or known fields sent with a different wire type, are
          // kept for round-tripping.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          MessageType = input.ReadUInt32();
          break;
        }
        case 18: {
          Source = input.ReadString();
          break;
        }
        case 26: {
          Subject = input.ReadString();
          break;
        }
        case 34: {
          Text = input.ReadString();
          break;
        }
        case 40: {
          // Must be ReadSInt64 to undo the writer's zigzag encoding. A plain int64 read would
          // decode 1 as 1 instead of -1.
          ExpirationUtcTime = input.ReadSInt64();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the UserMessage message type.</summary>
  public static partial class Types {
    /// <summary>
    /// There is no zero member, so the property's 0 default has no named MessageType. The property
    /// is a uint, so any number round-trips.
    /// </summary>
    public enum MessageType {
      [pbr::OriginalName("MESSAGE_TYPE_CRITICAL_ERROR")] CriticalError = 1,
      [pbr::OriginalName("MESSAGE_TYPE_WARNING")] Warning = 2,
      [pbr::OriginalName("MESSAGE_TYPE_INFO")] Info = 3,
      [pbr::OriginalName("MESSAGE_TYPE_LOG")] Log = 4,
    }

  }
  #endregion

}

}

#endregion Designer generated code
