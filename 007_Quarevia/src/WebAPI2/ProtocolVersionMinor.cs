#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace WebAPI2 {

public enum ProtocolVersionMinor {
  /// <summary>
  /// This enum only carries the minor number 298, read alongside ProtocolVersionMajor.
  /// </summary>
  [pbr::OriginalName("PROTOCOL_VERSION_MINOR")] ProtocolVersionMinor = 298,
}

}

#endregion Designer generated code
