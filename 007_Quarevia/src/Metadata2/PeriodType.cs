/*
 * Names thirteen period units, from month to date, with values 0 to 12. Each member is tied to its
 * schema name through OriginalName, so reflection and JSON use the PERIOD_TYPE_ spelling.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Metadata2 {

public enum PeriodType {
  /// <summary>
  /// Month has value 0, so default(PeriodType) is Month.
  /// </summary>
  [pbr::OriginalName("PERIOD_TYPE_MONTH")] Month = 0,
  [pbr::OriginalName("PERIOD_TYPE_QUARTER")] Quarter = 1,
  [pbr::OriginalName("PERIOD_TYPE_SEMI_ANNUAL")] SemiAnnual = 2,
  [pbr::OriginalName("PERIOD_TYPE_YEAR")] Year = 3,
  [pbr::OriginalName("PERIOD_TYPE_DAY_OF_WEEK")] DayOfWeek = 4,
  [pbr::OriginalName("PERIOD_TYPE_DAY_OF_MONTH")] DayOfMonth = 5,
  [pbr::OriginalName("PERIOD_TYPE_DAY_OF_YEAR")] DayOfYear = 6,
  [pbr::OriginalName("PERIOD_TYPE_WEEK_OF_MONTH")] WeekOfMonth = 7,
  [pbr::OriginalName("PERIOD_TYPE_WEEK_OF_YEAR")] WeekOfYear = 8,
  [pbr::OriginalName("PERIOD_TYPE_SECOND")] Second = 9,
  [pbr::OriginalName("PERIOD_TYPE_MINUTE")] Minute = 10,
  [pbr::OriginalName("PERIOD_TYPE_HOUR")] Hour = 11,
  [pbr::OriginalName("PERIOD_TYPE_DATE")] Date = 12,
}

}

#endregion Designer generated code
