/*
 * Lists order-event filter kinds, and OriginalName keeps each schema name for reflection and JSON
 * formatting.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Rules1 {

public enum OrderEventFilterType {
  [pbr::OriginalName("ORDER_EVENT_FILTER_TYPE_CONTRIBUTOR_ID")] ContributorId = 1,
}

}

#endregion Designer generated code
