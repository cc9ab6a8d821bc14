/*
 * Lists the tick kinds bid, ask, trade and settlement as values 1 to 4, each tied by OriginalName
 * to its protobuf value name. No member has the value 0.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Historical2 {

public enum BarBuildingTickType {
  [pbr::OriginalName("BAR_BUILDING_TICK_TYPE_BID")] Bid = 1,
  [pbr::OriginalName("BAR_BUILDING_TICK_TYPE_ASK")] Ask = 2,
  [pbr::OriginalName("BAR_BUILDING_TICK_TYPE_TRADE")] Trade = 3,
  [pbr::OriginalName("BAR_BUILDING_TICK_TYPE_SETTLEMENT")] Settlement = 4,
}

}

#endregion Designer generated code
