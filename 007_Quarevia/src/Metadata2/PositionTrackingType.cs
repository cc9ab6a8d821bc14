/*
 * Lists three position tracking modes numbered 1 to 3, with no member for 0, so
 * default(PositionTrackingType) has no name.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Metadata2 {

public enum PositionTrackingType {
  [pbr::OriginalName("POSITION_TRACKING_TYPE_NET_POSITION")] NetPosition = 1,
  [pbr::OriginalName("POSITION_TRACKING_TYPE_LONG_SHORT_WITH_IMPLIED_CLOSE")] LongShortWithImpliedClose = 2,
  [pbr::OriginalName("POSITION_TRACKING_TYPE_LONG_SHORT_WITH_EXPLICIT_CLOSE")] LongShortWithExplicitClose = 3,
}

}

#endregion Designer generated code
