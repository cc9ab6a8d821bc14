/*
 * Names the status codes of a bar report with OriginalName protobuf value names. There is a low
 * group from Success (0) to Invalidated (5), and a group from Failure (101) to
 * UpdateIntervalOutsideAllowedRange (111) with no member at 102.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Historical2 {

public enum BarReportStatusCode {
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_SUCCESS")] Success = 0,
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_SUBSCRIBED")] Subscribed = 1,
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_DROPPED")] Dropped = 2,
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_UPDATE")] Update = 3,
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_DISCONNECTED")] Disconnected = 4,
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_INVALIDATED")] Invalidated = 5,
  /// <summary>
  /// The numbering jumps from 5 to 101 here, so a new code belongs in whichever group it fits. Its
  /// value must not reuse a number already taken.
  /// </summary>
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_FAILURE")] Failure = 101,
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_ACCESS_DENIED")] AccessDenied = 103,
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_NOT_FOUND")] NotFound = 104,
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_OUTSIDE_ALLOWED_RANGE")] OutsideAllowedRange = 105,
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_INVALID_PARAMS")] InvalidParams = 106,
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_ACTIVE_REQUESTS_LIMIT_VIOLATION")] ActiveRequestsLimitViolation = 107,
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_SUBSCRIPTION_LIMIT_VIOLATION")] SubscriptionLimitViolation = 108,
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_REQUEST_RATE_LIMIT_VIOLATION")] RequestRateLimitViolation = 109,
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_NOT_SUPPORTED")] NotSupported = 110,
  [pbr::OriginalName("BAR_REPORT_STATUS_CODE_UPDATE_INTERVAL_OUTSIDE_ALLOWED_RANGE")] UpdateIntervalOutsideAllowedRange = 111,
}

}

#endregion Designer generated code
