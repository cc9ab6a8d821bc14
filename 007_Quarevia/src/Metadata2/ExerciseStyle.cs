/*
 * Protobuf enum with the values 1 and 2. The OriginalName attributes carry the proto-side names
 * that reflection and JSON use.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Metadata2 {

public enum ExerciseStyle {
  [pbr::OriginalName("EXERCISE_STYLE_EUROPEAN")] European = 1,
  [pbr::OriginalName("EXERCISE_STYLE_AMERICAN")] American = 2,
}

}

#endregion Designer generated code
