/*
 * Protobuf enum for the order side, buy or sell. Unspecified is the zero default.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace OrderSide2 {

public enum OrderSide {
  [pbr::OriginalName("ORDER_SIDE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("ORDER_SIDE_BUY")] Buy = 1,
  [pbr::OriginalName("ORDER_SIDE_SELL")] Sell = 2,
}

}

#endregion Designer generated code
