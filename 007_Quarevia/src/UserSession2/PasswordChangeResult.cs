/*
 * Carries the outcome of a password change as an optional unsigned result code and an optional
 * text message in one protobuf message. Presence of the code is tracked by bit 1 of _hasBits0,
 * because a uint cannot be null, while the text uses a null backing string for unset. Writing,
 * sizing, merging and hashing check presence first, so only set fields reach the wire, followed by
 * any preserved unknown fields. The nested ResultCode enum lists named codes, but the field itself
 * is a plain uint, so parsing accepts any value.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class PasswordChangeResult : pb::IMessage<PasswordChangeResult>, pb::IBufferMessage {
  private static readonly pb::MessageParser<PasswordChangeResult> _parser = new pb::MessageParser<PasswordChangeResult>(() => new PasswordChangeResult());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks ResultCode as set; no other bit is used in this message.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<PasswordChangeResult> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[18]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public PasswordChangeResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  public PasswordChangeResult(PasswordChangeResult other) : this() {
    // Copying the bit mask along with the value keeps HasResultCode the same on the clone.
    _hasBits0 = other._hasBits0;
    resultCode_ = other.resultCode_;
    textMessage_ = other.textMessage_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public PasswordChangeResult Clone() {
    return new PasswordChangeResult(this);
  }

  /// <summary>Field number for the "result_code" field.</summary>
  public const int ResultCodeFieldNumber = 1;
  private readonly static uint ResultCodeDefaultValue = 0;

  private uint resultCode_;
  public uint ResultCode {
    // An unset code reads as 0 even if resultCode_ still holds an older value, since
    // ClearResultCode only drops the bit.
    get { if ((_hasBits0 & 1) != 0) { return resultCode_; } else { return ResultCodeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      resultCode_ = value;
    }
  }
  /// <summary>Gets whether the "result_code" field is set</summary>
  public bool HasResultCode {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "result_code" field</summary>
  public void ClearResultCode() {
    // Leaves resultCode_ untouched; the getter ignores it until the bit is set again.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "text_message" field.</summary>
  public const int TextMessageFieldNumber = 2;
  private readonly static string TextMessageDefaultValue = "";

  private string textMessage_;
  public string TextMessage {
    get { return textMessage_ ?? TextMessageDefaultValue; }
    set {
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
    return Equals(other as PasswordChangeResult);
  }

  public bool Equals(PasswordChangeResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Getters are compared, so an unset code equals an explicit 0 and an unset text equals an
    // empty string.
    if (ResultCode != other.ResultCode) return false;
    if (TextMessage != other.TextMessage) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasResultCode) hash ^= ResultCode.GetHashCode();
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
    if (HasResultCode) {
      // Tag 8 is field 1 with wire type 0 (varint); tag 18 below is field 2, length-delimited.
      output.WriteRawTag(8);
      output.WriteUInt32(ResultCode);
    }
    if (HasTextMessage) {
      output.WriteRawTag(18);
      output.WriteString(TextMessage);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasResultCode) {
      // The code is a varint of 1 to 5 bytes; 101 fits in 1 byte, so with the tag this adds 2.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ResultCode);
    }
    if (HasTextMessage) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TextMessage);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(PasswordChangeResult other) {
    if (other == null) {
      return;
    }
    // Setting through the property also sets the presence bit, so a merged code counts as set even
    // when it is 0.
    if (other.HasResultCode) {
      ResultCode = other.ResultCode;
    }
    if (other.HasTextMessage) {
      TextMessage = other.TextMessage;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group; returning here hands control back to the reader of the enclosing
    // group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Any uint is stored as read; it is not checked against the ResultCode enum.
          ResultCode = input.ReadUInt32();
          break;
        }
        case 18: {
          TextMessage = input.ReadString();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the PasswordChangeResult message type.</summary>
  public static partial class Types {
    public enum ResultCode {
      /// <summary>
      /// Success is 0, the same number the ResultCode property returns when no code is set.
      /// </summary>
      [pbr::OriginalName("RESULT_CODE_SUCCESS")] Success = 0,
      [pbr::OriginalName("RESULT_CODE_FAILURE")] Failure = 101,
      [pbr::OriginalName("RESULT_CODE_ROUTINE_ERROR")] RoutineError = 102,
    }

  }
  #endregion

}

}

#endregion Designer generated code
