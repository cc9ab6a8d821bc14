#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AccountAuthorization2 {

/// <summary>Holder for reflection information generated from WebAPI/account_authorization_2.proto</summary>
public static partial class AccountAuthorization2Reflection {

  #region Descriptor
  /// <summary>File descriptor for WebAPI/account_authorization_2.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static AccountAuthorization2Reflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CiRXZWJBUEkvYWNjb3VudF9hdXRob3JpemF0aW9uXzIucHJvdG8SF2FjY291",
          "bnRfYXV0aG9yaXphdGlvbl8yGhtXZWJBUEkvdXNlcl9zZXNzaW9uXzIucHJv",
          "dG8iIgoMQWNjb3VudExvZ29uEhIKCmFjY291bnRfaWQYASABKBEiKAoSQWNj",
          "b3VudExvZ29uUmVzdWx0EhIKCmFjY291bnRfaWQYASABKBEiIwoNQWNjb3Vu",
          "dExvZ29mZhISCgphY2NvdW50X2lkGAEgASgRIikKE0FjY291bnRMb2dvZmZS",
          "ZXN1bHQSEgoKYWNjb3VudF9pZBgBIAEoESIrChVBY2NvdW50UGFzc3dvcmRD",
          "aGFuZ2USEgoKYWNjb3VudF9pZBgBIAEoESIxChtBY2NvdW50UGFzc3dvcmRD",
          "aGFuZ2VSZXN1bHQSEgoKYWNjb3VudF9pZBgBIAEoESIvChlBY2NvdW50TG9n",
          "b25Sb3V0aW5lQ2xpZW50EhIKCmFjY291bnRfaWQYASABKBEiLwoZQWNjb3Vu",
          "dExvZ29uUm91dGluZVNlcnZlchISCgphY2NvdW50X2lkGAEgASgRIjgKIkFj",
          "Y291bnRQYXNzd29yZENoYW5nZVJvdXRpbmVDbGllbnQSEgoKYWNjb3VudF9p",
          "ZBgBIAEoESK6AQoiQWNjb3VudFBhc3N3b3JkQ2hhbmdlUm91dGluZVNlcnZl",
          "chISCgphY2NvdW50X2lkGAEgASgREjoKEXBhc3N3b3JkX3JlcXVlc3RzGAIg",
          "AygLMh8udXNlcl9zZXNzaW9uXzIuUGFzc3dvcmRSZXF1ZXN0EkQKFnBhc3N3",
          "b3JkX2NoYW5nZV9yZXN1bHQYAyABKAsyJC51c2VyX3Nlc3Npb25fMi5QYXNz",
          "d29yZENoYW5nZVJlc3VsdA=="));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::UserSession2.UserSession2Reflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::AccountAuthorization2.AccountLogon), global::AccountAuthorization2.AccountLogon.Parser, new[]{ "AccountId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AccountAuthorization2.AccountLogonResult), global::AccountAuthorization2.AccountLogonResult.Parser, new[]{ "AccountId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AccountAuthorization2.AccountLogoff), global::AccountAuthorization2.AccountLogoff.Parser, new[]{ "AccountId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AccountAuthorization2.AccountLogoffResult), global::AccountAuthorization2.AccountLogoffResult.Parser, new[]{ "AccountId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AccountAuthorization2.AccountPasswordChange), global::AccountAuthorization2.AccountPasswordChange.Parser, new[]{ "AccountId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AccountAuthorization2.AccountPasswordChangeResult), global::AccountAuthorization2.AccountPasswordChangeResult.Parser, new[]{ "AccountId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AccountAuthorization2.AccountLogonRoutineClient), global::AccountAuthorization2.AccountLogonRoutineClient.Parser, new[]{ "AccountId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AccountAuthorization2.AccountLogonRoutineServer), global::AccountAuthorization2.AccountLogonRoutineServer.Parser, new[]{ "AccountId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AccountAuthorization2.AccountPasswordChangeRoutineClient), global::AccountAuthorization2.AccountPasswordChangeRoutineClient.Parser, new[]{ "AccountId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AccountAuthorization2.AccountPasswordChangeRoutineServer), global::AccountAuthorization2.AccountPasswordChangeRoutineServer.Parser, new[]{ "AccountId", "PasswordRequests", "PasswordChangeResult" }, null, null, null, null)
        }));
  }
  #endregion

}

}

#endregion Designer generated code
