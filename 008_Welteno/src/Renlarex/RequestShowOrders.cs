#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Renlarex {

  /// <summary>Holder for reflection information generated from request_show_orders.proto</summary>
  public static class RequestShowOrdersReflection {

    #region Descriptor
    /// <summary>File descriptor for request_show_orders.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static RequestShowOrdersReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlyZXF1ZXN0X3Nob3dfb3JkZXJzLnByb3RvEgNydGkidwoRUmVxdWVzdFNo",
            "b3dPcmRlcnMSFQoLdGVtcGxhdGVfaWQY47YJIAIoBRISCgh1c2VyX21zZxiY",
            "jQggAygJEhAKBmZjbV9pZBidswkgASgJEg8KBWliX2lkGJ6zCSABKAkSFAoK",
            "YWNjb3VudF9pZBiYswkgASgJ"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Renlarex.RequestShowOrders), global::Renlarex.RequestShowOrders.Parser, new[]{ "TemplateId", "UserMsg", "FcmId", "IbId", "AccountId" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Produced By: WeltenoAPI Client
  /// 
  /// Description: Request to show orders. This is used to ask the WeltenoAPI to return OrderNotification(s). 
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class RequestShowOrders : pb::IMessage<RequestShowOrders>
      , pb::IBufferMessage
      , pb::IMessage
  {
    private static readonly pb::MessageParser<RequestShowOrders> _parser = new pb::MessageParser<RequestShowOrders>(() => new RequestShowOrders());
    private pb::UnknownFieldSet _unknownFields;
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<RequestShowOrders> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Renlarex.RequestShowOrdersReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequestShowOrders() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequestShowOrders(RequestShowOrders other) : this() {
      // Copies presence together with the value, so a template_id explicitly set to 0 stays set in
      // the clone.
      _hasBits0 = other._hasBits0;
      templateId_ = other.templateId_;
      // The list is cloned so the copy does not share user_msg entries with the source.
      userMsg_ = other.userMsg_.Clone();
      fcmId_ = other.fcmId_;
      ibId_ = other.ibId_;
      accountId_ = other.accountId_;
      // The unknown fields are cloned so the two instances can be merged independently.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequestShowOrders Clone() {
      return new RequestShowOrders(this);
    }

    /// <summary>Field number for the "template_id" field.</summary>
    public const int TemplateIdFieldNumber = 154467;
    private static readonly int TemplateIdDefaultValue = 0;

    private int templateId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int TemplateId {
      // The getter yields 0 while bit 0 is clear, whatever templateId_ holds.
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
      // Clearing drops only the presence bit, so the field is skipped on write and reads as 0.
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

    /// <summary>Field number for the "fcm_id" field.</summary>
    public const int FcmIdFieldNumber = 154013;
    private static readonly string FcmIdDefaultValue = "";

    private string fcmId_;
    /// <summary>
    /// Optional Input
    /// Unique identifier of the Futures Commission Merchant associated with the 
    /// account in question. If the account_id field is not set then this field is 
    /// ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string FcmId {
      get { return fcmId_ ?? FcmIdDefaultValue; }
      set {
        // Null is rejected. Use ClearFcmId to unset the field, because assigning "" still marks it
        // present and it is still sent.
        fcmId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "fcm_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFcmId {
      // Presence for strings is a non-null backing field, independent of _hasBits0.
      get { return fcmId_ != null; }
    }
    /// <summary>Clears the value of the "fcm_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFcmId() {
      fcmId_ = null;
    }

    /// <summary>Field number for the "ib_id" field.</summary>
    public const int IbIdFieldNumber = 154014;
    private static readonly string IbIdDefaultValue = "";

    private string ibId_;
    /// <summary>
    /// Optional Input
    /// Unique identifier of the Introducing Broker associated with the account in 
    /// question. If the account_id field is not set then this field is ignored.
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
    /// Optional Input
    /// The specific account to clear for the request. If this field is not set then 
    /// the all the orders for all the accounts affiliated with the user represented 
    /// by the login credentials are returned.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string AccountId {
      get { return accountId_ ?? AccountIdDefaultValue; }
      set {
        // Setting "" makes account_id present, with the empty string sent on the wire. That is not
        // the same request as leaving it unset, even though the getter returns "" in both cases.
        accountId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "account_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAccountId {
      // fcm_id and ib_id are still written when account_id is unset. Whether they are used is up
      // to the receiver.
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
      return Equals(other as RequestShowOrders);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(RequestShowOrders other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Getters are compared, so unset and default-valued fields count as equal, although only the
      // set ones are serialized.
      if (TemplateId != other.TemplateId) return false;
      if(!userMsg_.Equals(other.userMsg_)) return false;
      if (FcmId != other.FcmId) return false;
      if (IbId != other.IbId) return false;
      if (AccountId != other.AccountId) return false;
      // Unknown fields must match too, so otherwise identical messages read from different peers
      // may compare unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only fields that are present contribute to the hash. XOR makes the order of the terms
      // irrelevant.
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
      // Written in ascending wire-tag order: user_msg, then account_id (1232066), fcm_id
      // (1232106), ib_id (1232114) and template_id (1235736). Unknown fields come last.
      userMsg_.WriteTo(ref output, _repeated_userMsg_codec);
      if (HasAccountId) {
        // The varint bytes of tag 1232066 (154008 * 8 + 2). They must match case 1232066 and the
        // 3-byte allowance in CalculateSize.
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
        // Every tag here takes 3 bytes, because the field numbers exceed 131071. An int32 value
        // takes 1 to 5 bytes, or 10 bytes if negative.
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(TemplateId);
      }
      size += userMsg_.CalculateSize(_repeated_userMsg_codec);
      if (HasFcmId) {
        // Counts the UTF-8 length plus its prefix. A set empty string adds 4 bytes in total.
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
    public void MergeFrom(RequestShowOrders other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only fields present in the source are copied over, so absent fields never erase values
      // here. user_msg is appended.
      if (other.HasTemplateId) {
        TemplateId = other.TemplateId;
      }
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
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Merges the parsed input into the current state instead of resetting it first.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // A wire type of 4 ends a group, and this parse stops there.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default: {
            // Unrecognised tags are stored and written back out after the known fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          }
          case 1062082: {
            // Repeated entries accumulate in arrival order.
            userMsg_.AddEntriesFrom(ref input, _repeated_userMsg_codec);
            break;
          }
          case 1232066: {
            // A later occurrence of account_id overwrites an earlier one.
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
