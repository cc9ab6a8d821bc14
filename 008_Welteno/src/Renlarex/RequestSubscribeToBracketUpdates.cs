/*
 * Holds a request that subscribes an account to bracket-order updates, with a template id,
 * pass-through user strings and the fcm_id, ib_id and account_id strings. A static holder decodes
 * an embedded descriptor once and registers the type and its parser with Protobuf reflection.
 * Template id presence lives in a bit of _hasBits0, and each string's presence is whether its
 * backing field is null; writing, sizing, hashing and merging all check that presence. Fields are
 * written in ascending field number order and read in any order, and unrecognized ones are kept
 * and written back.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Renlarex {

  /// <summary>Holder for reflection information generated from request_subscribe_to_bracket_updates.proto</summary>
  public static class RequestSubscribeToBracketUpdatesReflection {

    #region Descriptor
    /// <summary>File descriptor for request_subscribe_to_bracket_updates.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set once by the static constructor, which the runtime runs before any access to Descriptor,
    /// so readers never see it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static RequestSubscribeToBracketUpdatesReflection() {
      // The descriptor is stored as Base64 text split into chunks; the chunks are concatenated and
      // decoded to bytes, which FromGeneratedCode then parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CipyZXF1ZXN0X3N1YnNjcmliZV90b19icmFja2V0X3VwZGF0ZXMucHJvdG8S",
            "A3J0aSKGAQogUmVxdWVzdFN1YnNjcmliZVRvQnJhY2tldFVwZGF0ZXMSFQoL",
            "dGVtcGxhdGVfaWQY47YJIAIoBRISCgh1c2VyX21zZxiYjQggAygJEhAKBmZj",
            "bV9pZBidswkgASgJEg8KBWliX2lkGJ6zCSABKAkSFAoKYWNjb3VudF9pZBiY",
            "swkgASgJ"));
      // Builds the file descriptor with no dependencies and a single message type, tying the CLR
      // class, its static Parser and the listed property names to that entry; the MessageTypes[0]
      // lookup in the message class relies on this being the only entry.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Renlarex.RequestSubscribeToBracketUpdates), global::Renlarex.RequestSubscribeToBracketUpdates.Parser, new[]{ "TemplateId", "UserMsg", "FcmId", "IbId", "AccountId" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Produced By: WeltenoAPI Client
  /// 
  /// Description: Request to subscribe to the updates on a bracket order associated with the account in question.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class RequestSubscribeToBracketUpdates : pb::IMessage<RequestSubscribeToBracketUpdates>
      , pb::IBufferMessage
      , pb::IMessage
  {
    /// <summary>
    /// One shared parser for all callers; each parse gets a fresh empty instance from the factory
    /// lambda and fills it through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<RequestSubscribeToBracketUpdates> _parser = new pb::MessageParser<RequestSubscribeToBracketUpdates>(() => new RequestSubscribeToBracketUpdates());
    /// <summary>
    /// Holds fields whose tags InternalMergeFrom does not recognize; it stays null until the first
    /// such field is read, and each method below checks for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for non-string scalars; only bit 1 is used, for template_id, because string
    /// fields track presence by null instead.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<RequestSubscribeToBracketUpdates> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 because the reflection holder above registers exactly one message type.
      get { return global::Renlarex.RequestSubscribeToBracketUpdatesReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequestSubscribeToBracketUpdates() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequestSubscribeToBracketUpdates(RequestSubscribeToBracketUpdates other) : this() {
      // Copying the bits keeps whether template_id was explicitly set, not just its value.
      _hasBits0 = other._hasBits0;
      templateId_ = other.templateId_;
      // The list is cloned so the copy and the original can each add or remove entries
      // independently; the string fields can share references because C# strings are immutable.
      userMsg_ = other.userMsg_.Clone();
      fcmId_ = other.fcmId_;
      ibId_ = other.ibId_;
      accountId_ = other.accountId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequestSubscribeToBracketUpdates Clone() {
      // Goes through the copy constructor, so the clone carries the same presence bits and unknown
      // fields.
      return new RequestSubscribeToBracketUpdates(this);
    }

    /// <summary>Field number for the "template_id" field.</summary>
    public const int TemplateIdFieldNumber = 154467;
    private static readonly int TemplateIdDefaultValue = 0;

    private int templateId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int TemplateId {
      // When bit 1 is clear the getter returns 0 even if templateId_ still holds an older value,
      // which is what lets ClearTemplateId work without touching the field.
      get { if ((_hasBits0 & 1) != 0) { return templateId_; } else { return TemplateIdDefaultValue; } }
      set {
        // Setting any value, including 0, marks the field present, so an explicit 0 is still
        // serialized.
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
      // Clears only the presence bit; templateId_ keeps its old value but is hidden by the getter
      // and skipped when writing.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "user_msg" field.</summary>
    public const int UserMsgFieldNumber = 132760;
    /// <summary>
    /// The codec takes the full wire tag rather than the field number: 132760 × 8 = 1062080, plus
    /// wire type 2 for length-delimited gives 1062082, the same value matched in InternalMergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_userMsg_codec
        = pb::FieldCodec.ForString(1062082);
    /// <summary>
    /// Readonly and never null, so an empty list is how absence is represented and nothing is
    /// written for it.
    /// </summary>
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

    /// <summary>Field number for the "fcm_id" field.</summary>
    public const int FcmIdFieldNumber = 154013;
    private static readonly string FcmIdDefaultValue = "";

    private string fcmId_;
    /// <summary>
    /// Required Input
    /// Unique identifier of the Futures Commission Merchant associated with the 
    /// account in question.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string FcmId {
      // A null backing field means unset; the getter substitutes an empty string so callers never
      // get null, and HasFcmId is the only way to tell unset from an explicit empty string.
      get { return fcmId_ ?? FcmIdDefaultValue; }
      set {
        // A null value throws ArgumentNullException; ClearFcmId is the way to unset the field.
        fcmId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "fcm_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFcmId {
      get { return fcmId_ != null; }
    }
    /// <summary>Clears the value of the "fcm_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFcmId() {
      // After this the getter returns an empty string and the field is left out of serialization
      // and size.
      fcmId_ = null;
    }

    /// <summary>Field number for the "ib_id" field.</summary>
    public const int IbIdFieldNumber = 154014;
    private static readonly string IbIdDefaultValue = "";

    private string ibId_;
    /// <summary>
    /// Required Input
    /// Unique identifier of the Introducing Broker associated with the account in 
    /// question.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string IbId {
      get { return ibId_ ?? IbIdDefaultValue; }
      set {
        ibId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "ib_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIbId {
      get { return ibId_ != null; }
    }
    /// <summary>Clears the value of the "ib_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIbId() {
      ibId_ = null;
    }

    /// <summary>Field number for the "account_id" field.</summary>
    public const int AccountIdFieldNumber = 154008;
    private static readonly string AccountIdDefaultValue = "";

    private string accountId_;
    /// <summary>
    /// Required Input
    /// The specific account to request the subscription for.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string AccountId {
      // Same null-as-unset scheme as FcmId and IbId; an explicit empty string still counts as set
      // and is serialized.
      get { return accountId_ ?? AccountIdDefaultValue; }
      set {
        accountId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "account_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAccountId {
      get { return accountId_ != null; }
    }
    /// <summary>Clears the value of the "account_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAccountId() {
      accountId_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as RequestSubscribeToBracketUpdates);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(RequestSubscribeToBracketUpdates other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Values are compared through the getters, so an unset field and one explicitly set to its
      // default of 0 or an empty string compare equal here.
      if (TemplateId != other.TemplateId) return false;
      if(!userMsg_.Equals(other.userMsg_)) return false;
      if (FcmId != other.FcmId) return false;
      if (IbId != other.IbId) return false;
      if (AccountId != other.AccountId) return false;
      // Unknown fields take part in equality, so two messages differing only in unrecognized wire
      // data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Each present single field is XORed into the hash; the repeated field contributes even when
      // empty.
      int hash = 1;
      if (HasTemplateId) hash ^= TemplateId.GetHashCode();
      hash ^= userMsg_.GetHashCode();
      if (HasFcmId) hash ^= FcmId.GetHashCode();
      if (HasIbId) hash ^= IbId.GetHashCode();
      if (HasAccountId) hash ^= AccountId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces diagnostic JSON, which the DebuggerDisplay attribute on the class also shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the buffer-based writer, which ends up in InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes nothing for an empty list; otherwise each string goes out under its own tag, one
      // entry per tag.
      userMsg_.WriteTo(ref output, _repeated_userMsg_codec);
      if (HasAccountId) {
        // These three bytes are the varint form of tag 1232066, field 154008 with wire type 2: 66
        // + 25 × 128 + 75 × 16384 = 1232066, with 194 and 153 carrying the continuation bit.
        output.WriteRawTag(194, 153, 75);
        output.WriteString(AccountId);
      }
      if (HasFcmId) {
        output.WriteRawTag(234, 153, 75);
        output.WriteString(FcmId);
      }
      if (HasIbId) {
        output.WriteRawTag(242, 153, 75);
        output.WriteString(IbId);
      }
      if (HasTemplateId) {
        // Bytes 152, 182, 75 encode tag 1235736, field 154467 with wire type 0; a negative
        // TemplateId is written as a 10-byte varint.
        output.WriteRawTag(152, 182, 75);
        output.WriteInt32(TemplateId);
      }
      if (_unknownFields != null) {
        // Unrecognized fields read earlier are appended last, after every known field.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasTemplateId) {
        // The 3 is the byte length of each field's encoded tag, matching the three-byte
        // WriteRawTag calls; ComputeInt32Size adds the value bytes, for example 1 for a TemplateId
        // of 5, giving 4.
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(TemplateId);
      }
      // Covers the tag and length prefix of every entry, and is 0 when the list is empty.
      size += userMsg_.CalculateSize(_repeated_userMsg_codec);
      if (HasFcmId) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(FcmId);
      }
      if (HasIbId) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(IbId);
      }
      if (HasAccountId) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(AccountId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(RequestSubscribeToBracketUpdates other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // Single fields are overwritten only when present in the source, so merging a message
      // without template_id leaves this one's value untouched.
      if (other.HasTemplateId) {
        TemplateId = other.TemplateId;
      }
      // Entries are appended, not replaced: merging ["b"] into ["a"] gives ["a", "b"].
      userMsg_.Add(other.userMsg_);
      if (other.HasFcmId) {
        FcmId = other.FcmId;
      }
      if (other.HasIbId) {
        IbId = other.IbId;
      }
      if (other.HasAccountId) {
        AccountId = other.AccountId;
      }
      // Unknown fields from the source are added to this message's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Fields already set on this instance are overwritten or appended to, not reset first.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // A tag whose low three bits equal 4 closes a group, so parsing of this message stops there.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default: {
            // Any tag not matched below, including a known field number sent with an unexpected
            // wire type, is kept rather than dropped, because cases match the whole tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          }
          // Each occurrence appends, so a message carrying this tag several times yields several
          // entries in arrival order.
          case 1062082: {
            userMsg_.AddEntriesFrom(ref input, _repeated_userMsg_codec);
            break;
          }
          case 1232066: {
            // If account_id appears more than once, the setter runs each time and the last value
            // wins.
            AccountId = input.ReadString();
            break;
          }
          case 1232106: {
            FcmId = input.ReadString();
            break;
          }
          case 1232114: {
            IbId = input.ReadString();
            break;
          }
          case 1235736: {
            // Cases match full tag values, not field numbers: 154467 × 8 + 0 = 1235736.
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
