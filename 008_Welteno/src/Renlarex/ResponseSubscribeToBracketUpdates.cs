/*
 * Holds the reply to a bracket-update subscription request, carrying a template id, the user
 * strings echoed from the request and a list of rp_code strings. A static holder decodes the
 * embedded descriptor and registers the type and its parser with Protobuf reflection. The class
 * keeps one optional int tracked by a presence bit and two repeated string lists, and its copy,
 * equality, hashing, sizing, writing and merging code covers those three fields plus any
 * unrecognized fields kept from parsing. Fields are written in ascending field number order and
 * may be read in any order.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Renlarex {

  /// <summary>Holder for reflection information generated from response_subscribe_to_bracket_updates.proto</summary>
  public static class ResponseSubscribeToBracketUpdatesReflection {

    #region Descriptor
    /// <summary>File descriptor for response_subscribe_to_bracket_updates.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static ResponseSubscribeToBracketUpdatesReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CityZXNwb25zZV9zdWJzY3JpYmVfdG9fYnJhY2tldF91cGRhdGVzLnByb3Rv",
            "EgNydGkiYQohUmVzcG9uc2VTdWJzY3JpYmVUb0JyYWNrZXRVcGRhdGVzEhUK",
            "C3RlbXBsYXRlX2lkGOO2CSACKAUSEgoIdXNlcl9tc2cYmI0IIAMoCRIRCgdy",
            "cF9jb2RlGJ6NCCADKAk="));
      // Registers one message type with no file dependencies, mapping the class, its Parser and
      // the properties TemplateId, UserMsg and RpCode onto the descriptor; the message's
      // Descriptor reads entry 0 of it.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Renlarex.ResponseSubscribeToBracketUpdates), global::Renlarex.ResponseSubscribeToBracketUpdates.Parser, new[]{ "TemplateId", "UserMsg", "RpCode" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ResponseSubscribeToBracketUpdates : pb::IMessage<ResponseSubscribeToBracketUpdates>
      , pb::IBufferMessage
      , pb::IMessage
  {
    /// <summary>
    /// Shared parser; every parse starts from a new empty instance produced by the lambda.
    /// </summary>
    private static readonly pb::MessageParser<ResponseSubscribeToBracketUpdates> _parser = new pb::MessageParser<ResponseSubscribeToBracketUpdates>(() => new ResponseSubscribeToBracketUpdates());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Only bit 1 is used, marking template_id present; the two lists need no bits because an empty
    /// list already means absent.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ResponseSubscribeToBracketUpdates> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Renlarex.ResponseSubscribeToBracketUpdatesReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResponseSubscribeToBracketUpdates() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResponseSubscribeToBracketUpdates(ResponseSubscribeToBracketUpdates other) : this() {
      // The presence bit is copied with the value, so the copy writes template_id exactly when the
      // source would.
      _hasBits0 = other._hasBits0;
      templateId_ = other.templateId_;
      userMsg_ = other.userMsg_.Clone();
      // Both lists are cloned, giving the copy its own collections that can change without
      // affecting the source.
      rpCode_ = other.rpCode_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ResponseSubscribeToBracketUpdates Clone() {
      return new ResponseSubscribeToBracketUpdates(this);
    }

    /// <summary>Field number for the "template_id" field.</summary>
    public const int TemplateIdFieldNumber = 154467;
    private static readonly int TemplateIdDefaultValue = 0;

    private int templateId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int TemplateId {
      // Returns 0 whenever bit 1 is clear, whatever templateId_ still holds.
      get { if ((_hasBits0 & 1) != 0) { return templateId_; } else { return TemplateIdDefaultValue; } }
      set {
        _hasBits0 |= 1;
        templateId_ = value;
      }
    }
    /// <summary>Gets whether the "template_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTemplateId {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "template_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTemplateId() {
      // Clears presence only; the old value stays in templateId_ but is no longer returned or
      // written.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "user_msg" field.</summary>
    public const int UserMsgFieldNumber = 132760;
    private static readonly pb::FieldCodec<string> _repeated_userMsg_codec
        = pb::FieldCodec.ForString(1062082);
    private readonly pbc::RepeatedField<string> userMsg_ = new pbc::RepeatedField<string>();
    /// <summary>
    /// The field "user_msg" is used to send strings or an array of strings that will be returned back 
    /// in the response(s) untouched by the WeltenoAPI. You can use this field for identifying messages 
    /// with net-messages. Those strings are not interpreted in any way by the WeltenoAPI. And if 
    /// there are multiple responses returned then all of them will have all of the originally sent 
    /// strings in this field. Message/information loss is not expected with this field.  
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> UserMsg {
      get { return userMsg_; }
    }

    /// <summary>Field number for the "rp_code" field.</summary>
    public const int RpCodeFieldNumber = 132766;
    /// <summary>
    /// Built from the full tag: 132766 × 8 + 2 = 1062130, the case value InternalMergeFrom matches
    /// for rp_code.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_rpCode_codec
        = pb::FieldCodec.ForString(1062130);
    /// <summary>
    /// Never null; callers change its contents through RpCode, since the property has no setter.
    /// </summary>
    private readonly pbc::RepeatedField<string> rpCode_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> RpCode {
      get { return rpCode_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ResponseSubscribeToBracketUpdates);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ResponseSubscribeToBracketUpdates other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TemplateId != other.TemplateId) return false;
      if(!userMsg_.Equals(other.userMsg_)) return false;
      // List equality compares entries in order, so the same codes in a different order make the
      // messages unequal.
      if(!rpCode_.Equals(other.rpCode_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (HasTemplateId) hash ^= TemplateId.GetHashCode();
      hash ^= userMsg_.GetHashCode();
      // The lists are hashed even when empty, while template_id contributes only when present.
      hash ^= rpCode_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // The lists come first because their field numbers, 132760 and 132766, are below
      // template_id's 154467; empty lists write nothing.
      userMsg_.WriteTo(ref output, _repeated_userMsg_codec);
      rpCode_.WriteTo(ref output, _repeated_rpCode_codec);
      // The raw bytes 152, 182, 75 are the three-byte varint of tag 1235736: 24 + 54 × 128 + 75 ×
      // 16384.
      if (HasTemplateId) {
        output.WriteRawTag(152, 182, 75);
        output.WriteInt32(TemplateId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasTemplateId) {
        // 3 counts the encoded tag bytes and ComputeInt32Size the value; a TemplateId of 300 needs
        // 2 value bytes, adding 5 in all.
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(TemplateId);
      }
      size += userMsg_.CalculateSize(_repeated_userMsg_codec);
      // Each list reports its full encoded size, including per-entry tags and length prefixes, and
      // 0 when empty.
      size += rpCode_.CalculateSize(_repeated_rpCode_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ResponseSubscribeToBracketUpdates other) {
      if (other == null) {
        return;
      }
      // The template id is taken from the source only when set there, so an unset source keeps
      // this message's value.
      if (other.HasTemplateId) {
        TemplateId = other.TemplateId;
      }
      userMsg_.Add(other.userMsg_);
      // Codes are appended after existing ones; merging two responses with one code each leaves
      // two codes.
      rpCode_.Add(other.rpCode_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Runs until ReadTag returns 0 at the end of the input or the enclosing length limit; an
      // end-group tag returns early.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default: {
            // Unmatched tags are saved here and written back after the known fields by
            // InternalWriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          }
          case 1062082: {
            userMsg_.AddEntriesFrom(ref input, _repeated_userMsg_codec);
            break;
          }
          // Each rp_code tag adds one string, so repeated tags accumulate in arrival order.
          case 1062130: {
            rpCode_.AddEntriesFrom(ref input, _repeated_rpCode_codec);
            break;
          }
          // A repeated template_id tag overwrites the earlier value, and the setter sets bit 1
          // each time.
          case 1235736: {
            TemplateId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
