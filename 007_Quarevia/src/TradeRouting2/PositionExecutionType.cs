/*
 * Protobuf enum with two position execution kinds, Regular at 0 and Assumed at 1, each tied to its
 * schema name by OriginalName.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace TradeRouting2 {

public enum PositionExecutionType {
  [pbr::OriginalName("POSITION_EXECUTION_TYPE_REGULAR")] Regular = 0,
  [pbr::OriginalName("POSITION_EXECUTION_TYPE_ASSUMED")] Assumed = 1,
}

}

#endregion Designer generated code
