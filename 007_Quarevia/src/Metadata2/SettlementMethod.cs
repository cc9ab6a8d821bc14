/*
 * Defines the two settlement methods, cash and physical, numbered 1 and 2, each with the schema
 * name it carries on the wire.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Metadata2 {

public enum SettlementMethod {
  [pbr::OriginalName("SETTLEMENT_METHOD_CASH")] Cash = 1,
  [pbr::OriginalName("SETTLEMENT_METHOD_PHYSICAL")] Physical = 2,
}

}

#endregion Designer generated code
