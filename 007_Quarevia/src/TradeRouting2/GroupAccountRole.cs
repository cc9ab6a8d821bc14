/*
 * Lists the values for an account's role in a group: unspecified as zero, main account or sub
 * account, each with its wire name.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace TradeRouting2 {

public enum GroupAccountRole {
  [pbr::OriginalName("GROUP_ACCOUNT_ROLE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("GROUP_ACCOUNT_ROLE_MAIN_ACCOUNT")] MainAccount = 1,
  [pbr::OriginalName("GROUP_ACCOUNT_ROLE_SUB_ACCOUNT")] SubAccount = 2,
}

}

#endregion Designer generated code
