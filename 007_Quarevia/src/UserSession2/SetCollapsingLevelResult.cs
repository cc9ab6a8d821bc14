/*
 * Holds an optional unsigned result code, an optional nested Shared1.Text message and an optional
 * max_collapsing_level value. The two scalars share _hasBits0: bit 1 is result_code and bit 2 is
 * max_collapsing_level. The nested message is present simply when textMessage_ is non-null. Parser
 * and MergeFrom(CodedInputStream) end in InternalMergeFrom, WriteTo ends in InternalWriteTo, and
 * CalculateSize mirrors the writer field for field. Types.ResultCode names three codes, but
 * ResultCode is stored as a plain uint, so any number can be held and round-tripped.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SetCollapsingLevelResult : pb::IMessage<SetCollapsingLevelResult>, pb::IBufferMessage {
  private static readonly pb::MessageParser<SetCollapsingLevelResult> _parser = new pb::MessageParser<SetCollapsingLevelResult>(() => new SetCollapsingLevelResult());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 is result_code and bit 2 is max_collapsing_level. text_message needs no bit because a
  /// null reference means absent.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<SetCollapsingLevelResult> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 27 is this message's place in the UserSession2Reflection descriptor's message list and
    // has to follow that order.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[27]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SetCollapsingLevelResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  public SetCollapsingLevelResult(SetCollapsingLevelResult other) : this() {
    _hasBits0 = other._hasBits0;
    resultCode_ = other.resultCode_;
    // Calls Clone on the nested message instead of sharing the reference, so that editing the
    // copy's Text does not reach the source. A null Text stays null.
    textMessage_ = other.textMessage_ != null ? other.textMessage_.Clone() : null;
    maxCollapsingLevel_ = other.maxCollapsingLevel_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public SetCollapsingLevelResult Clone() {
    return new SetCollapsingLevelResult(this);
  }

  /// <summary>Field number for the "result_code" field.</summary>
  public const int ResultCodeFieldNumber = 1;
  private readonly static uint ResultCodeDefaultValue = 0;

  private uint resultCode_;
  public uint ResultCode {
    // Returns 0 when bit 1 is clear, whatever resultCode_ still holds.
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
    // ~1 clears only bit 1, so the presence of max_collapsing_level in bit 2 is unaffected.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "text_message" field.</summary>
  public const int TextMessageFieldNumber = 2;
  private global::Shared1.Text textMessage_;
  public global::Shared1.Text TextMessage {
    get { return textMessage_; }
    // Unlike the string setters in these messages, this one accepts null, and assigning null is
    // how text_message is cleared.
    set {
      textMessage_ = value;
    }
  }

  /// <summary>Field number for the "max_collapsing_level" field.</summary>
  public const int MaxCollapsingLevelFieldNumber = 3;
  private readonly static uint MaxCollapsingLevelDefaultValue = 0;

  private uint maxCollapsingLevel_;
  public uint MaxCollapsingLevel {
    // Uses bit 2, independent of result_code's bit 1, so either field can be present without the
    // other.
    get { if ((_hasBits0 & 2) != 0) { return maxCollapsingLevel_; } else { return MaxCollapsingLevelDefaultValue; } }
    set {
      _hasBits0 |= 2;
      maxCollapsingLevel_ = value;
    }
  }
  /// <summary>Gets whether the "max_collapsing_level" field is set</summary>
  public bool HasMaxCollapsingLevel {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "max_collapsing_level" field</summary>
  public void ClearMaxCollapsingLevel() {
    // ~2 clears only bit 2 and leaves bit 1 for result_code set if it was set.
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as SetCollapsingLevelResult);
  }

  public bool Equals(SetCollapsingLevelResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ResultCode != other.ResultCode) return false;
    // object.Equals returns true when both are null, false when only one is null, and otherwise
    // defers to the nested message's Equals.
    if (!object.Equals(TextMessage, other.TextMessage)) return false;
    if (MaxCollapsingLevel != other.MaxCollapsingLevel) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasResultCode) hash ^= ResultCode.GetHashCode();
    // Mixes in the nested message's hash only when one is present, mirroring the null test the
    // writer uses.
    if (textMessage_ != null) hash ^= TextMessage.GetHashCode();
    if (HasMaxCollapsingLevel) hash ^= MaxCollapsingLevel.GetHashCode();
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
      output.WriteRawTag(8);
      output.WriteUInt32(ResultCode);
    }
    if (textMessage_ != null) {
      // Tag 18 is (2 << 3) | 2, where wire type 2 means length-delimited, so WriteMessage puts a
      // length prefix before the nested bytes.
      output.WriteRawTag(18);
      output.WriteMessage(TextMessage);
    }
    if (HasMaxCollapsingLevel) {
      // Tag 24 is (3 << 3) | 0, a varint for field 3.
      output.WriteRawTag(24);
      output.WriteUInt32(MaxCollapsingLevel);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasResultCode) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ResultCode);
    }
    if (textMessage_ != null) {
      // ComputeMessageSize counts the nested message's bytes plus its length prefix, and the extra
      // 1 is tag 18.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TextMessage);
    }
    if (HasMaxCollapsingLevel) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxCollapsingLevel);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(SetCollapsingLevelResult other) {
    if (other == null) {
      return;
    }
    if (other.HasResultCode) {
      ResultCode = other.ResultCode;
    }
    if (other.textMessage_ != null) {
      // Creates an empty Text first so that other's nested fields merge into an instance this
      // message owns, rather than sharing other's object.
      if (textMessage_ == null) {
        TextMessage = new global::Shared1.Text();
      }
      // Merges field by field instead of replacing, so nested fields that other leaves unset keep
      // their current values here.
      TextMessage.MergeFrom(other.TextMessage);
    }
    if (other.HasMaxCollapsingLevel) {
      MaxCollapsingLevel = other.MaxCollapsingLevel;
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
        case 8: {
          ResultCode = input.ReadUInt32();
          break;
        }
        case 18: {
          // A repeated field 2 on the wire merges into the same nested instance instead of
          // replacing it.
          if (textMessage_ == null) {
            TextMessage = new global::Shared1.Text();
          }
          input.ReadMessage(TextMessage);
          break;
        }
        case 24: {
          // Must read with ReadUInt32 to match the plain varint the writer uses for tag 24.
          MaxCollapsingLevel = input.ReadUInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the SetCollapsingLevelResult message type.</summary>
  public static partial class Types {
    /// <summary>
    /// The ResultCode property is a uint, so converting to or from this enum needs a cast. Numbers
    /// other than 0, 101 and 102 still parse and write unchanged.
    /// </summary>
    public enum ResultCode {
      [pbr::OriginalName("RESULT_CODE_SUCCESS")] Success = 0,
      [pbr::OriginalName("RESULT_CODE_FAILURE")] Failure = 101,
      [pbr::OriginalName("RESULT_CODE_BANDWIDTH_IS_SET")] BandwidthIsSet = 102,
    }

  }
  #endregion

}

}

#endregion Designer generated code
