/*
 * Builds the file descriptor for the login response message on first access to this class. It
 * decodes the embedded serialized descriptor and links it to the ResponseLogin type and that
 * type's parser.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Renlarex {
#region Static variables
public static class ResponseLoginReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static ResponseLoginReflection() {
    // The Base64 text is decoded into the raw bytes of a serialized file descriptor.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "ChRyZXNwb25zZV9sb2dpbi5wcm90bxIDcnRpIvIBCg1SZXNwb25zZUxvZ2lu",
      "EhUKC3RlbXBsYXRlX2lkGOO2CSACKAUSGgoQdGVtcGxhdGVfdmVyc2lvbhii",
      "sAkgASgJEhIKCHVzZXJfbXNnGJiNCCADKAkSEQoHcnBfY29kZRiejQggAygJ",
      "EhAKBmZjbV9pZBidswkgASgJEg8KBWliX2lkGJ6zCSABKAkSFgoMY291bnRy",
      "eV9jb2RlGNi4CSABKAkSFAoKc3RhdGVfY29kZRjZuAkgASgJEhgKDnVuaXF1",
      "ZV91c2VyX2lkGNSuCSABKAkSHAoSaGVhcnRiZWF0X2ludGVydmFsGKGwCSAB",
      "KAE="));
    // The empty array means the descriptor depends on no other file. The name list maps each field
    // to its ResponseLogin property, in descriptor field order.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Renlarex.ResponseLogin), global::Renlarex.ResponseLogin.Parser, new[]{ "TemplateId", "TemplateVersion", "UserMsg", "RpCode", "FcmId", "IbId", "CountryCode", "StateCode", "UniqueUserId", "HeartbeatInterval" }, null, null, null, null)
        }));
  }
  #endregion

}
#endregion
}
#endregion Designer generated code
