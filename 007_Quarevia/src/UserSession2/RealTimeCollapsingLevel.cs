/*
 * Lists four levels numbered 0 to 3, each mapped by OriginalName to its schema name for reflection
 * and JSON.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace UserSession2 {

public enum RealTimeCollapsingLevel {
  /// <summary>
  /// 0 is also the C# default value of this enum.
  /// </summary>
  [pbr::OriginalName("REAL_TIME_COLLAPSING_LEVEL_NONE")] None = 0,
  [pbr::OriginalName("REAL_TIME_COLLAPSING_LEVEL_DOM")] Dom = 1,
  [pbr::OriginalName("REAL_TIME_COLLAPSING_LEVEL_DOM_BBA")] DomBba = 2,
  [pbr::OriginalName("REAL_TIME_COLLAPSING_LEVEL_DOM_BBA_TRADES")] DomBbaTrades = 3,
}

}

#endregion Designer generated code
