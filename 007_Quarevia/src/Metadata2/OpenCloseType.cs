/*
 * Protobuf enum with three values, NotUsed = 0, Optional = 1 and Required = 2, each carrying its
 * schema name for reflection and JSON.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Metadata2 {

public enum OpenCloseType {
  [pbr::OriginalName("OPEN_CLOSE_TYPE_NOT_USED")] NotUsed = 0,
  [pbr::OriginalName("OPEN_CLOSE_TYPE_OPTIONAL")] Optional = 1,
  [pbr::OriginalName("OPEN_CLOSE_TYPE_REQUIRED")] Required = 2,
}

}

#endregion Designer generated code
