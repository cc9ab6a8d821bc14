#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

namespace Renlarex {

  /// <summary>Holder for reflection information generated from account_and_user_update.proto</summary>
  public static class AccountAndUserUpdateReflection {

    #region Descriptor
    /// <summary>File descriptor for account_and_user_update.proto</summary>
    public static global::Google.Protobuf.Reflection.FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static global::Google.Protobuf.Reflection.FileDescriptor descriptor;

    static AccountAndUserUpdateReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1hY2NvdW50X2FuZF91c2VyX3VwZGF0ZS5wcm90bxIDcnRpItsPChRBY2Nv",
            "dW50QW5kVXNlclVwZGF0ZRIVCgt0ZW1wbGF0ZV9pZBjjtgkgAigFEhUKC3Vw",
            "ZGF0ZV90eXBlGLC1CSABKAkSEAoGZmNtX2lkGJ2zCSABKAkSDwoFaWJfaWQY",
            "nrMJIAEoCRIPCgVzc2JvZRjUlAkgASgFEg8KBXVzZWNzGNWUCSABKAUSFQoL",
            "YWNjZXNzX3R5cGUYkLMJIAEoCRIYCg5zb3VyY2VfdXNlcl9pZBiHtQkgASgJ",
            "Eg4KBHVzZXIYu/8HIAEoCRIUCgphY2NvdW50X2lkGJizCSABKAkSFgoMYWNj",
            "b3VudF9uYW1lGJKzCSABKAkSGAoOYWNjb3VudF9zdGF0dXMYk7MJIAEoCRIW",
            "CgxjYXNoX29uX2hhbmQYq8oJIAEoCRIbChFvcmlnX2Nhc2hfb25faGFuZBiu",
            "ygkgASgJEhwKEmRlbHRhX2Nhc2hfb25faGFuZBitygkgASgJEhQKCmxvc3Nf",
            "bGltaXQYo7MJIAEoCRITCglidXlfbGltaXQYmbMJIAEoCRIcChJtYXhfbGlt",
            "aXRfcXVhbnRpdHkYmdwGIAEoCRIUCgpzZWxsX2xpbWl0GLOzCSABKAkSHAoS",
            "bWluX21hcmdpbl9iYWxhbmNlGLDKCSABKAkSHgoUbmV0X29wZW5fdmFsdWVf",
            "bGltaXQYvMoJIAEoCRIdChNtaW5fYWNjb3VudF9iYWxhbmNlGKjKCSABKAkS",
            "HgoUY29tbWlzc2lvbl9maWxsX3JhdGUYqcoJIAEoCRIWCgxwcm9kdWN0X2Nv",
            "ZGUYjZMGIAEoCRIZCg9idXlfbWFyZ2luX3JhdGUYy8oJIAEoCRIaChBzZWxs",
            "X21hcmdpbl9yYXRlGMzKCSABKAkSEgoIbGlxX29ubHkY9KsJIAEoCRIpCh9t",
            "dWxpdHBsZV9saXFfYXV0b19saXFfdGhyZXNob2xkGNOvCSABKAkSNwotbXVs",
            "dGlwbGVfbGlxX2F1dG9fbGlxX21heF9taW5fYWNjb3VudF9iYWxhbmNlGNSv",
            "CSABKAkSKAoebXVsdGlwbGVfbGlxX2F1dG9fbGlxX2NyaXRlcmlhGNKvCSAB",
            "KAkSFQoLaWJfbGlxX29ubHkY1a8JIAEoCRIdChNpYl9hY2NvdW50X2F1dG9f",
            "bGlxGMSvCSABKAkSJgocaWJfbGlxX29ubHlfb25fYXV0b19saXFfZmxhZxjP",
            "rwkgASgJEiYKHGliX2FjY291bnRfYXV0b19saXFfY3JpdGVyaWEYxa8JIAEo",
            "CRInCh1pYl9hY2NvdW50X2F1dG9fbGlxX3RocmVzaG9sZBjGrwkgASgJEicK",
            "HXVzZXJfZGVmaW5lZF9yaXNrX2xpbWl0c191c2VyGKeuCSABKAkSIQoXdXNl",
            "cl9yaXNrX2xpbWl0c19zdGF0dXMYsK8JIAEoCRImChx1c2VyX25vX3RyYWRl",
            "X3RpbWVfc3NtX3N0YXJ0GOX/ByABKAkSJQobdXNlcl9ub190cmFkZV90aW1l",
            "X3NzbV9zdG9wGOb/ByABKAkSHwoVdXNlcl9hY2NvdW50X2F1dG9fbGlxGLqv",
            "CSABKAkSKAoedXNlcl9hY2NvdW50X2F1dG9fbGlxX2NyaXRlcmlhGLuvCSAB",
            "KAkSKQofdXNlcl9hY2NvdW50X2F1dG9fbGlxX3RocmVzaG9sZBi8rwkgASgJ",
            "Ei8KJXVzZXJfYXV0b19saXFfbWF4X21pbl9hY2NvdW50X2JhbGFuY2UYva8J",
            "IAEoCRIgChZ1c2VyX2F1dG9fbGlxX3RpbWVfc3NtGOL/ByABKAkSJQobbXVs",
            "dGlwbGVfbGlxX2F1dG9fbGlxdWlkYXRlGNGvCSABKAkSFwoNdXNlcl9saXFf",
            "b25seRjArwkgASgJEhQKCmZpcnN0X25hbWUY6LQJIAEoCRITCglsYXN0X25h",
            "bWUY6bQJIAEoCRIXCg1lbWFpbF9hZGRyZXNzGN6UCSABKAkSFgoMY291bnRy",
            "eV9jb2RlGNi4CSABKAkSFAoKc3RhdGVfY29kZRjZuAkgASgJEhoKEGFkZHJl",
            "c3Nfc3RyZWV0XzEY/+gIIAEoCRIaChBhZGRyZXNzX3N0cmVldF8yGIDpCCAB",
            "KAkSFgoMYWRkcmVzc19jaXR5GIHpCCABKAkSFwoNYWRkcmVzc19zdGF0ZRiC",
            "6QggASgJEhkKD2FkZHJlc3NfY291bnRyeRiD6QggASgJEhUKC2FkZHJlc3Nf",
            "emlwGIfpCCABKAkSGQoPcGhvbmVfcmVzaWRlbmNlGITpCCABKAkSFAoKcGhv",
            "bmVfd29yaxiF6QggASgJEhYKDHBob25lX21vYmlsZRiG6QggASgJEg4KBHR5",
            "cGUYtLMJIAEoCRIQCgZzdGF0dXMYr8oJIAEoCRIbChFvcmRlcl9jb3B5X3N0",
            "YXR1cxj+0wkgASgJEhIKCGV4Y2hhbmdlGJXcBiABKAkSHQoTbGV2ZWxfMV9t",
            "YXJrZXRfZGF0YRi4rgkgASgJEh0KE2xldmVsXzJfbWFya2V0X2RhdGEYga0J",
            "IAEoCRIZCg9hcHBfZW50aXRsZW1lbnQY66wJIAEoCRISCghhcHBfbmFtZRjS",
            "9wcgASgJEh4KFHRwX21heF9zZXNzaW9uX2NvdW50GODFCCABKAUSHgoUb3Bf",
            "bWF4X3Nlc3Npb25fY291bnQY7MUIIAEoBQ=="));
      descriptor = global::Google.Protobuf.Reflection.FileDescriptor.FromGeneratedCode(descriptorData,
          new global::Google.Protobuf.Reflection.FileDescriptor[] { },
          new global::Google.Protobuf.Reflection.GeneratedClrTypeInfo(null, null, new global::Google.Protobuf.Reflection.GeneratedClrTypeInfo[] {
            new global::Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::Renlarex.AccountAndUserUpdate), global::Renlarex.AccountAndUserUpdate.Parser, new[]{ "TemplateId", "UpdateType", "FcmId", "IbId", "Ssboe", "Usecs", "AccessType", "SourceUserId", "User", "AccountId", "AccountName", "AccountStatus", "CashOnHand", "OrigCashOnHand", "DeltaCashOnHand", "LossLimit", "BuyLimit", "MaxLimitQuantity", "SellLimit", "MinMarginBalance", "NetOpenValueLimit", "MinAccountBalance", "CommissionFillRate", "ProductCode", "BuyMarginRate", "SellMarginRate", "LiqOnly", "MulitpleLiqAutoLiqThreshold", "MultipleLiqAutoLiqMaxMinAccountBalance", "MultipleLiqAutoLiqCriteria", "IbLiqOnly", "IbAccountAutoLiq", "IbLiqOnlyOnAutoLiqFlag", "IbAccountAutoLiqCriteria", "IbAccountAutoLiqThreshold", "UserDefinedRiskLimitsUser", "UserRiskLimitsStatus", "UserNoTradeTimeSsmStart", "UserNoTradeTimeSsmStop", "UserAccountAutoLiq", "UserAccountAutoLiqCriteria", "UserAccountAutoLiqThreshold", "UserAutoLiqMaxMinAccountBalance", "UserAutoLiqTimeSsm", "MultipleLiqAutoLiquidate", "UserLiqOnly", "FirstName", "LastName", "EmailAddress", "CountryCode", "StateCode", "AddressStreet1", "AddressStreet2", "AddressCity", "AddressState", "AddressCountry", "AddressZip", "PhoneResidence", "PhoneWork", "PhoneMobile", "Type", "Status", "OrderCopyStatus", "Exchange", "Level1MarketData", "Level2MarketData", "AppEntitlement", "AppName", "TpMaxSessionCount", "OpMaxSessionCount" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
