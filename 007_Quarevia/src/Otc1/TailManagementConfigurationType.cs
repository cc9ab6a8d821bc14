/*
 * Lists the three named kinds of a tail management configuration. Unspecified is zero, so a
 * default-initialized value of this enum reads as Unspecified.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Otc1 {

public enum TailManagementConfigurationType {
  [pbr::OriginalName("TAIL_MANAGEMENT_CONFIGURATION_TYPE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("TAIL_MANAGEMENT_CONFIGURATION_TYPE_CONTRACT")] Contract = 1,
  [pbr::OriginalName("TAIL_MANAGEMENT_CONFIGURATION_TYPE_COMMODITY")] Commodity = 2,
}

}

#endregion Designer generated code
