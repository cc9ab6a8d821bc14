/*
 * Protobuf enum telling whether a MiFID execution-decision identifier names a trader or an
 * algorithm; OriginalName keeps each schema value name for reflection.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Order2 {

public enum MiFIDExecutionDecisionIdType {
  [pbr::OriginalName("MIFID_EXECUTION_DECISION_ID_TYPE_EXTERNAL_TRADER_ID")] ExternalTraderId = 1,
  [pbr::OriginalName("MIFID_EXECUTION_DECISION_ID_TYPE_EXTERNAL_ALGO_ID")] ExternalAlgoId = 2,
}

}

#endregion Designer generated code
