/*
 * Defines three pricing conventions numbered 1 to 3; no member has the value 0.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Metadata2 {

public enum PricingConvention {
  [pbr::OriginalName("PRICING_CONVENTION_PRICE")] Price = 1,
  [pbr::OriginalName("PRICING_CONVENTION_GROSS")] Gross = 2,
  [pbr::OriginalName("PRICING_CONVENTION_NET")] Net = 3,
}

}

#endregion Designer generated code
