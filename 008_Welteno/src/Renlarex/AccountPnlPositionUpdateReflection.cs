/*
 * Builds and exposes the protobuf file descriptor for an account PnL and position update message
 * so the Google.Protobuf runtime can reflect over it. The static constructor decodes an embedded
 * Base64 descriptor and registers it with the CLR type, its parser and its property names. The
 * Descriptor property then hands out that single shared instance.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace Renlarex {

  /// <summary>Holder for reflection information generated from account_pnl_position_update.proto</summary>
  public static class AccountPnlPositionUpdateReflection {

    #region Descriptor
    /// <summary>File descriptor for account_pnl_position_update.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the instance built by the static constructor, which the runtime runs before this
      // getter is first used, so callers never see it unset unless construction failed.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and shared by every reader afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per application domain, and the CLR makes it thread-safe; a throw here surfaces as
    /// a TypeInitializationException on any later use of the class.
    /// </summary>
    static AccountPnlPositionUpdateReflection() {
      // The string pieces are joined in order and decoded into the serialized descriptor bytes;
      // reordering or altering any piece corrupts the decode or the parse that follows.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiFhY2NvdW50X3BubF9wb3NpdGlvbl91cGRhdGUucHJvdG8SA3J0aSLWCQoY",
            "QWNjb3VudFBuTFBvc2l0aW9uVXBkYXRlEhUKC3RlbXBsYXRlX2lkGOO2CSAC",
            "KAUSFQoLaXNfc25hcHNob3QYqdwGIAEoCBIQCgZmY21faWQYnbMJIAEoCRIP",
            "CgVpYl9pZBieswkgASgJEhQKCmFjY291bnRfaWQYmLMJIAEoCRIWCgxmaWxs",
            "X2J1eV9xdHkYubMJIAEoBRIXCg1maWxsX3NlbGxfcXR5GLqzCSABKAUSFwoN",
            "b3JkZXJfYnV5X3F0eRi1swkgASgFEhgKDm9yZGVyX3NlbGxfcXR5GLazCSAB",
            "KAUSEQoHYnV5X3F0eRiUtQkgASgFEhIKCHNlbGxfcXR5GJW1CSABKAUSIQoX",
            "b3Blbl9sb25nX29wdGlvbnNfdmFsdWUYscsJIAEoCRIiChhvcGVuX3Nob3J0",
            "X29wdGlvbnNfdmFsdWUYsssJIAEoCRIeChRjbG9zZWRfb3B0aW9uc192YWx1",
            "ZRizywkgASgJEh4KFG9wdGlvbl9jYXNoX3Jlc2VydmVkGLfLCSABKAkSIAoW",
            "cm1zX2FjY291bnRfY29tbWlzc2lvbhi5ywkgASgJEhsKEW9wZW5fcG9zaXRp",
            "b25fcG5sGKHKCSABKAkSIAoWb3Blbl9wb3NpdGlvbl9xdWFudGl0eRiiygkg",
            "ASgFEh0KE2Nsb3NlZF9wb3NpdGlvbl9wbmwYo8oJIAEoCRIiChhjbG9zZWRf",
            "cG9zaXRpb25fcXVhbnRpdHkYpMoJIAEoBRIWCgxuZXRfcXVhbnRpdHkYp8oJ",
            "IAEoBRIbChFleGNlc3NfYnV5X21hcmdpbhi/ygkgASgJEhgKDm1hcmdpbl9i",
            "YWxhbmNlGLHKCSABKAkSHAoSbWluX21hcmdpbl9iYWxhbmNlGLDKCSABKAkS",
            "HQoTbWluX2FjY291bnRfYmFsYW5jZRioygkgASgJEhkKD2FjY291bnRfYmFs",
            "YW5jZRiqygkgASgJEhYKDGNhc2hfb25faGFuZBirygkgASgJEhsKEW9wdGlv",
            "bl9jbG9zZWRfcG5sGL7LCSABKAkSKAoecGVyY2VudF9tYXhpbXVtX2FsbG93",
            "YWJsZV9sb3NzGKXKCSABKAkSGQoPb3B0aW9uX29wZW5fcG5sGL3LCSABKAkS",
            "FQoLbXRtX2FjY291bnQYlrUJIAEoCRIgChZhdmFpbGFibGVfYnV5aW5nX3Bv",
            "d2VyGNfKCSABKAkSGwoRdXNlZF9idXlpbmdfcG93ZXIY1soJIAEoCRIfChVy",
            "ZXNlcnZlZF9idXlpbmdfcG93ZXIY1coJIAEoCRIcChJleGNlc3Nfc2VsbF9t",
            "YXJnaW4YwMoJIAEoCRIWCgxkYXlfb3Blbl9wbmwYgtIJIAEoCRIYCg5kYXlf",
            "Y2xvc2VkX3BubBiD0gkgASgJEhEKB2RheV9wbmwYhNIJIAEoCRIdChNkYXlf",
            "b3Blbl9wbmxfb2Zmc2V0GIXSCSABKAkSHwoVZGF5X2Nsb3NlZF9wbmxfb2Zm",
            "c2V0GIbSCSABKAkSDwoFc3Nib2UY1JQJIAEoBRIPCgV1c2VjcxjVlAkgASgF",
            "Eh8KFXByb3RvX3NydnJfcmN2ZF9zc2JvZRjIsAkgASgFEh8KFXByb3RvX3Ny",
            "dnJfcmN2ZF91c2VjcxjJsAkgASgF"));
      // The empty array declares no imported descriptor files. The property names must match the
      // message's fields in declaration order for reflection to bind them. The nulls declare no
      // file-level enums or extensions, and no oneofs, nested enums, extensions or nested messages
      // for the message.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Renlarex.AccountPnLPositionUpdate), global::Renlarex.AccountPnLPositionUpdate.Parser, new[]{ "TemplateId", "IsSnapshot", "FcmId", "IbId", "AccountId", "FillBuyQty", "FillSellQty", "OrderBuyQty", "OrderSellQty", "BuyQty", "SellQty", "OpenLongOptionsValue", "OpenShortOptionsValue", "ClosedOptionsValue", "OptionCashReserved", "RmsAccountCommission", "OpenPositionPnl", "OpenPositionQuantity", "ClosedPositionPnl", "ClosedPositionQuantity", "NetQuantity", "ExcessBuyMargin", "MarginBalance", "MinMarginBalance", "MinAccountBalance", "AccountBalance", "CashOnHand", "OptionClosedPnl", "PercentMaximumAllowableLoss", "OptionOpenPnl", "MtmAccount", "AvailableBuyingPower", "UsedBuyingPower", "ReservedBuyingPower", "ExcessSellMargin", "DayOpenPnl", "DayClosedPnl", "DayPnl", "DayOpenPnlOffset", "DayClosedPnlOffset", "Ssboe", "Usecs", "ProtoSrvrRcvdSsboe", "ProtoSrvrRcvdUsecs" }, null, null, null, null)
          }));
    }
    #endregion

  }
}
