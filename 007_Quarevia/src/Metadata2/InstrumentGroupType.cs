/*
 * Protobuf enum with a single member, ExchangeStrategy = 1, and no member for zero.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Metadata2 {

public enum InstrumentGroupType {
  [pbr::OriginalName("INSTRUMENT_GROUP_TYPE_EXCHANGE_STRATEGY")] ExchangeStrategy = 1,
}

}

#endregion Designer generated code
