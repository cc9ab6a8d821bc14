/*
 * Defines three price display modes; Numerator has value 0 and is therefore the default.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Metadata2 {

public enum PriceDisplayMode {
  [pbr::OriginalName("PRICE_DISPLAY_MODE_NUMERATOR")] Numerator = 0,
  [pbr::OriginalName("PRICE_DISPLAY_MODE_ROUNDED")] Rounded = 1,
  [pbr::OriginalName("PRICE_DISPLAY_MODE_TRUNCATED")] Truncated = 2,
}

}

#endregion Designer generated code
