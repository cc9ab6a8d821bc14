/*
 * Lists bar units from Year (1) down to Min (8) in decreasing length, each with its protobuf value
 * name. No member is 0.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Historical2 {

public enum BarUnit {
  [pbr::OriginalName("BAR_UNIT_YEAR")] Year = 1,
  [pbr::OriginalName("BAR_UNIT_SEMI_ANNUAL")] SemiAnnual = 2,
  [pbr::OriginalName("BAR_UNIT_QUARTER")] Quarter = 3,
  [pbr::OriginalName("BAR_UNIT_MONTH")] Month = 4,
  [pbr::OriginalName("BAR_UNIT_WEEK")] Week = 5,
  [pbr::OriginalName("BAR_UNIT_DAY")] Day = 6,
  [pbr::OriginalName("BAR_UNIT_HOUR")] Hour = 7,
  [pbr::OriginalName("BAR_UNIT_MIN")] Min = 8,
}

}

#endregion Designer generated code
