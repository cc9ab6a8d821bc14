/*
 * Lists three speculation kinds, numbered 1 to 3, where OriginalName gives each member's name in
 * the schema and in JSON text.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Order2 {

public enum SpeculationType {
  [pbr::OriginalName("SPECULATION_TYPE_SPECULATION")] Speculation = 1,
  [pbr::OriginalName("SPECULATION_TYPE_ARBITRAGE")] Arbitrage = 2,
  [pbr::OriginalName("SPECULATION_TYPE_HEDGE")] Hedge = 3,
}

}

#endregion Designer generated code
