/*
 * Names three instance states, numbered 0 to 2, with the original protobuf names that JSON
 * formatting uses for each value.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Otc1 {

public enum InstanceState {
  [pbr::OriginalName("INSTANCE_STATE_ONLINE")] Online = 0,
  [pbr::OriginalName("INSTANCE_STATE_OFFLINE")] Offline = 1,
  [pbr::OriginalName("INSTANCE_STATE_SUSPENDED")] Suspended = 2,
}

}

#endregion Designer generated code
