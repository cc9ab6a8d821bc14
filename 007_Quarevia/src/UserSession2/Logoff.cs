/*
 * Wraps one optional text message as a protobuf message, with binary serialization, parsing,
 * merging, equality and cloning. Presence means the string is non-null, so a message with no text
 * serializes to nothing apart from any unknown fields it carried. WriteTo and
 * MergeFrom(CodedInputStream) pass through the stream to InternalWriteTo and InternalMergeFrom,
 * and CalculateSize must match the bytes InternalWriteTo emits.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Logoff : pb::IMessage<Logoff>, pb::IBufferMessage {
  private static readonly pb::MessageParser<Logoff> _parser = new pb::MessageParser<Logoff>(() => new Logoff());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<Logoff> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[15]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public Logoff() {
    OnConstruction();
  }

  partial void OnConstruction();

  public Logoff(Logoff other) : this() {
    // Copying the reference is enough because strings are immutable, and a null (absent) text
    // stays absent in the copy.
    textMessage_ = other.textMessage_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public Logoff Clone() {
    return new Logoff(this);
  }

  /// <summary>Field number for the "text_message" field.</summary>
  public const int TextMessageFieldNumber = 1;
  private readonly static string TextMessageDefaultValue = "";

  private string textMessage_;
  public string TextMessage {
    get { return textMessage_ ?? TextMessageDefaultValue; }
    set {
      // CheckNotNull throws on null, so ClearTextMessage is the only way to make the field absent.
      textMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "text_message" field is set</summary>
  public bool HasTextMessage {
    get { return textMessage_ != null; }
  }
  /// <summary>Clears the value of the "text_message" field</summary>
  public void ClearTextMessage() {
    textMessage_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as Logoff);
  }

  public bool Equals(Logoff other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // An absent text and an empty text compare equal, because the getter returns the empty string
    // for both.
    if (TextMessage != other.TextMessage) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasTextMessage) hash ^= TextMessage.GetHashCode();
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
    if (HasTextMessage) {
      // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10.
      output.WriteRawTag(10);
      output.WriteString(TextMessage);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasTextMessage) {
      // Example: a 10-character ASCII text costs 1 tag byte, 1 length byte and 10 data bytes, 12
      // in all.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TextMessage);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(Logoff other) {
    if (other == null) {
      return;
    }
    if (other.HasTextMessage) {
      TextMessage = other.TextMessage;
    }
    // Unknown fields from both messages are combined, not replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 in the low three bits ends a group, so reading stops here and returns.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          TextMessage = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
