/*
 * Protobuf enum of extended order sides. Unspecified is the zero value that an unset field reads
 * as.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace OrderSide2 {

public enum OrderExtendedSide {
  [pbr::OriginalName("ORDER_EXTENDED_SIDE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("ORDER_EXTENDED_SIDE_SELL_SHORT")] SellShort = 1,
  [pbr::OriginalName("ORDER_EXTENDED_SIDE_SELL_SHORT_EXEMPT")] SellShortExempt = 2,
}

}

#endregion Designer generated code
