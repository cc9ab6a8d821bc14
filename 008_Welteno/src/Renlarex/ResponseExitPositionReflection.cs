/*
 * Builds, once per process, the protocol buffer file descriptor for ResponseExitPosition from an
 * embedded serialized payload, and ties it to that class, its parser and its six property names.
 * The static constructor runs before the first read of Descriptor, so the property is filled in
 * whenever it is read.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace Renlarex {
  /// <summary>
  /// Holder for reflection information generated from response_exit_position.proto
  /// </summary>
  public static class ResponseExitPositionReflection {

    #region Descriptor
    /// <summary>File descriptor for response_exit_position.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the descriptor built in the static constructor.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static ResponseExitPositionReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxyZXNwb25zZV9leGl0X3Bvc2l0aW9uLnByb3RvEgNydGkimAEKFFJlc3Bv",
            "bnNlRXhpdFBvc2l0aW9uEhUKC3RlbXBsYXRlX2lkGOO2CSACKAUSEgoIdXNl",
            "cl9tc2cYmI0IIAMoCRIcChJycV9oYW5kbGVyX3JwX2NvZGUYnI0IIAMoCRIR",
            "CgdycF9jb2RlGJ6NCCADKAkSEAoGc3ltYm9sGJTcBiABKAkSEgoIZXhjaGFu",
            "Z2UYldwGIAEoCQ=="));
      // The empty array means no other file descriptors are needed; the type info ties the listed
      // class, its Parser and the property names to the message type in the payload.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Renlarex.ResponseExitPosition), global::Renlarex.ResponseExitPosition.Parser, new[]{ "TemplateId", "UserMsg", "RqHandlerRpCode", "RpCode", "Symbol", "Exchange" }, null, null, null, null)
          }));
    }
    #endregion

  }
}
