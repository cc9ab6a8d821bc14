/*
 * Defines the five values of the protobuf enum TailManagementConfigurationSource, with Unspecified
 * as 0.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Otc1 {

public enum TailManagementConfigurationSource {
  /// <summary>
  /// Each OriginalName attribute gives the name that protobuf reflection and JSON formatting use
  /// for that value.
  /// </summary>
  [pbr::OriginalName("TAIL_MANAGEMENT_CONFIGURATION_SOURCE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("TAIL_MANAGEMENT_CONFIGURATION_SOURCE_KEY")] Key = 1,
  [pbr::OriginalName("TAIL_MANAGEMENT_CONFIGURATION_SOURCE_ACCOUNT")] Account = 2,
  [pbr::OriginalName("TAIL_MANAGEMENT_CONFIGURATION_SOURCE_CUSTOMER_DEFAULT")] CustomerDefault = 3,
  [pbr::OriginalName("TAIL_MANAGEMENT_CONFIGURATION_SOURCE_DEFAULT")] Default = 4,
}

}

#endregion Designer generated code
