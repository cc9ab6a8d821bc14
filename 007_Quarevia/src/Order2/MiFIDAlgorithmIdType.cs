/*
 * Protobuf enum for two kinds of MiFID algorithm identifier; each OriginalName attribute keeps the
 * schema's value name for reflection and JSON.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Order2 {

public enum MiFIDAlgorithmIdType {
  [pbr::OriginalName("MIFID_ALGORITHM_ID_TYPE_EXTERNAL")] External = 1,
  [pbr::OriginalName("MIFID_ALGORITHM_ID_TYPE_QUAREVIA")] Quarevia = 2,
}

}

#endregion Designer generated code
