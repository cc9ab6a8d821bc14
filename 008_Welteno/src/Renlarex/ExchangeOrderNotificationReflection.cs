#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Renlarex {

  /// <summary>Holder for reflection information generated from exchange_order_notification.proto</summary>
  public static partial class ExchangeOrderNotificationReflection {

    #region Descriptor
    /// <summary>File descriptor for exchange_order_notification.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The runtime runs the static constructor before this getter is first used, so it returns
      // the built descriptor. If the constructor threw, every access instead raises a
      // TypeInitializationException and this value is never reached.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor and never changed afterwards, so all callers share
    /// one descriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this body once, under its own lock, before any static member of the class is
    /// first used. A failure here leaves the class unusable for the lifetime of the application
    /// domain rather than half-initialized.
    /// </summary>
    static ExchangeOrderNotificationReflection() {
      // string.Concat joins the chunks strictly in source order before decoding, so reordering,
      // splitting differently or editing any chunk changes the decoded bytes. Text that is not
      // valid base64 makes FromBase64String throw FormatException, which surfaces through the
      // static-constructor failure described above.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiFleGNoYW5nZV9vcmRlcl9ub3RpZmljYXRpb24ucHJvdG8SA3J0aSK7GAoZ",
            "RXhjaGFuZ2VPcmRlck5vdGlmaWNhdGlvbhIVCgt0ZW1wbGF0ZV9pZBjjtgkg",
            "AigFEhIKCHVzZXJfdGFnGIe0CSABKAkSQAoLbm90aWZ5X3R5cGUYmbAJIAEo",
            "DjIpLnJ0aS5FeGNoYW5nZU9yZGVyTm90aWZpY2F0aW9uLk5vdGlmeVR5cGUS",
            "FQoLaXNfc25hcHNob3QYqdwGIAEoCBIhChdpc19yaXRobWljX2ludGVybmFs",
            "X21zZxj9jgkgASgIEhUKC2FwcGxpY2F0aW9uGNL3ByABKAkSEQoHdmVyc2lv",
            "bhjchQggASgJEiAKFm9yaWdpbmF0b3JfYXBwbGljYXRpb24Y/7YJIAEoCRIc",
            "ChJvcmlnaW5hdG9yX3ZlcnNpb24YgLcJIAEoCRIVCgtyZXBvcnRfdHlwZRjB",
            "qQcgASgJEhAKBnN0YXR1cxjf3QYgASgJEhMKCWJhc2tldF9pZBjc3QYgASgJ",
            "EhwKEm9yaWdpbmFsX2Jhc2tldF9pZBiBtwkgASgJEhsKEWxpbmtlZF9iYXNr",
            "ZXRfaWRzGJbeBiABKAkSEAoGZmNtX2lkGJ2zCSABKAkSDwoFaWJfaWQYnrMJ",
            "IAEoCRIRCgd1c2VyX2lkGLv/ByABKAkSFAoKYWNjb3VudF9pZBiYswkgASgJ",
            "EhAKBnN5bWJvbBiU3AYgASgJEhIKCGV4Y2hhbmdlGJXcBiABKAkSGAoOdHJh",
            "ZGVfZXhjaGFuZ2UYlesGIAEoCRIVCgt0cmFkZV9yb3V0ZRiQ6wYgASgJEhsK",
            "EWV4Y2hhbmdlX29yZGVyX2lkGPaNCSABKAkSHgoUdHBfZXhjaGFuZ2Vfb3Jk",
            "ZXJfaWQYr7AJIAEoCRIZCg9pbnN0cnVtZW50X3R5cGUYpNwGIAEoCRIeChRj",
            "b21taXNzaW9uX2ZpbGxfcmF0ZRipygkgASgJEhIKCHF1YW50aXR5GITrBiAB",
            "KAUSFQoLcXVhbnRpdHlfNjQYqdoJIAEoBBIPCgVwcmljZRji3QYgASgBEhcK",
            "DXRyaWdnZXJfcHJpY2UY/40JIAEoARJKChB0cmFuc2FjdGlvbl90eXBlGIPr",
            "BiABKA4yLi5ydGkuRXhjaGFuZ2VPcmRlck5vdGlmaWNhdGlvbi5UcmFuc2Fj",
            "dGlvblR5cGUSOwoIZHVyYXRpb24YhesGIAEoDjInLnJ0aS5FeGNoYW5nZU9y",
            "ZGVyTm90aWZpY2F0aW9uLkR1cmF0aW9uEj4KCnByaWNlX3R5cGUYiOsGIAEo",
            "DjIoLnJ0aS5FeGNoYW5nZU9yZGVyTm90aWZpY2F0aW9uLlByaWNlVHlwZRJD",
            "Cg9vcmlnX3ByaWNlX3R5cGUYkrkJIAEoDjIoLnJ0aS5FeGNoYW5nZU9yZGVy",
            "Tm90aWZpY2F0aW9uLlByaWNlVHlwZRJHCg5tYW51YWxfb3JfYXV0bxjWuAkg",
            "ASgOMi0ucnRpLkV4Y2hhbmdlT3JkZXJOb3RpZmljYXRpb24uT3JkZXJQbGFj",
            "ZW1lbnQSQgoMYnJhY2tldF90eXBlGJ/LCSABKA4yKi5ydGkuRXhjaGFuZ2VP",
            "cmRlck5vdGlmaWNhdGlvbi5CcmFja2V0VHlwZRIYCg5jb25maXJtZWRfc2l6",
            "ZRj53QYgASgFEhsKEWNvbmZpcm1lZF9zaXplXzY0GK3aCSABKAQSGAoOY29u",
            "ZmlybWVkX3RpbWUY9t0GIAEoCRIYCg5jb25maXJtZWRfZGF0ZRj33QYgASgJ",
            "EhYKDGNvbmZpcm1lZF9pZBj63QYgASgJEhcKDW1vZGlmaWVkX3NpemUYk44J",
            "IAEoBRIaChBtb2RpZmllZF9zaXplXzY0GK7aCSABKAQSFwoNbW9kaWZpZWRf",
            "dGltZRiUjgkgASgJEhcKDW1vZGlmaWVkX2RhdGUYlY4JIAEoCRITCgltb2Rp",
            "ZnlfaWQY/I0JIAEoCRIYCg5jYW5jZWxsZWRfc2l6ZRju3QYgASgFEhsKEWNh",
            "bmNlbGxlZF9zaXplXzY0GK/aCSABKAQSGAoOY2FuY2VsbGVkX3RpbWUY790G",
            "IAEoCRIYCg5jYW5jZWxsZWRfZGF0ZRjw3QYgASgJEhYKDGNhbmNlbGxlZF9p",
            "ZBjx3QYgASgJEhQKCmZpbGxfcHJpY2UY490GIAEoARITCglmaWxsX3NpemUY",
            "5N0GIAEoBRIWCgxmaWxsX3NpemVfNjQYsNoJIAEoBBITCglmaWxsX3RpbWUY",
            "5d0GIAEoCRITCglmaWxsX2RhdGUY5t0GIAEoCRIRCgdmaWxsX2lkGOfdBiAB",
            "KAkSGAoOYXZnX2ZpbGxfcHJpY2UY8t0GIAEoARITCgliaWRfcHJpY2UYto0G",
            "IAMoARISCghiaWRfc2l6ZRi+jQYgAygEEhMKCWFza19wcmljZRi5jQYgAygB",
            "EhIKCGFza19zaXplGL+NBiADKAQSGQoPdG90YWxfZmlsbF9zaXplGP+zCSAB",
            "KAUSHAoSdG90YWxfZmlsbF9zaXplXzY0GKvaCSABKAQSHQoTdG90YWxfdW5m",
            "aWxsZWRfc2l6ZRiAtAkgASgFEiAKFnRvdGFsX3VuZmlsbGVkX3NpemVfNjQY",
            "rNoJIAEoBBIUCgp0cmlnZ2VyX2lkGJKOCSABKAkSGAoOdHJhaWxfYnlfdGlj",
            "a3MYiMsJIAEoBRIbChF0cmFpbF9ieV9wcmljZV9pZBiJywkgASgFEhkKD3Nl",
            "cXVlbmNlX251bWJlchiC6wYgASgJEh4KFG9yaWdfc2VxdWVuY2VfbnVtYmVy",
            "GI+OCSABKAkSHQoTY29yX3NlcXVlbmNlX251bWJlchiQjgkgASgJEhIKCGN1",
            "cnJlbmN5GI62CSABKAkSFgoMY291bnRyeV9jb2RlGLy0CSABKAkSDgoEdGV4",
            "dBjIqQcgASgJEhUKC3JlcG9ydF90ZXh0GNypByABKAkSEQoHcmVtYXJrcxi2",
            "uQkgASgJEhUKC3dpbmRvd19uYW1lGIW4CSABKAkSIAoWb3JpZ2luYXRvcl93",
            "aW5kb3dfbmFtZRivuAkgASgJEhkKD2NhbmNlbF9hdF9zc2JvZRidywkgASgF",
            "EhkKD2NhbmNlbF9hdF91c2VjcxieywkgASgFEhsKEWNhbmNlbF9hZnRlcl9z",
            "ZWNzGPi2CSABKAUSDwoFc3Nib2UY1JQJIAEoBRIPCgV1c2VjcxjVlAkgASgF",
            "EhYKDHNvdXJjZV9zc2JvZRiAlwkgASgFEhYKDHNvdXJjZV91c2VjcxiBlwkg",
            "ASgFEhYKDHNvdXJjZV9uc2VjcxiElwkgASgFEhwKEmV4Y2hfcmVjZWlwdF9z",
            "c2JvZRiFlwkgASgFEhwKEmV4Y2hfcmVjZWlwdF9uc2VjcxiGlwkgASgFEh4K",
            "FHNpbXVsYXRvcl9yY3ZkX3NzYm9lGM25CSABKAUSHgoUc2ltdWxhdG9yX3Jj",
            "dmRfdXNlY3MYzrkJIAEoBRIfChVwcm90b19zcnZyX3JjdmRfc3Nib2UYyLAJ",
            "IAEoBRIfChVwcm90b19zcnZyX3JjdmRfdXNlY3MYybAJIAEoBSKFAQoKTm90",
            "aWZ5VHlwZRIKCgZTVEFUVVMQARIKCgZNT0RJRlkQAhIKCgZDQU5DRUwQAxIL",
            "CgdUUklHR0VSEAQSCAoERklMTBAFEgoKBlJFSkVDVBAGEhAKDE5PVF9NT0RJ",
            "RklFRBAHEhEKDU5PVF9DQU5DRUxMRUQQCBILCgdHRU5FUklDEAkiLAoPVHJh",
            "bnNhY3Rpb25UeXBlEgcKA0JVWRABEggKBFNFTEwQAhIGCgJTUxADIi4KCER1",
            "cmF0aW9uEgcKA0RBWRABEgcKA0dUQxACEgcKA0lPQxADEgcKA0ZPSxAEIkMK",
            "CVByaWNlVHlwZRIJCgVMSU1JVBABEgoKBk1BUktFVBACEg4KClNUT1BfTElN",
            "SVQQAxIPCgtTVE9QX01BUktFVBAEIowBCgtCcmFja2V0VHlwZRINCglTVE9Q",
            "X09OTFkQARIPCgtUQVJHRVRfT05MWRACEhMKD1RBUkdFVF9BTkRfU1RPUBAD",
            "EhQKEFNUT1BfT05MWV9TVEFUSUMQBBIWChJUQVJHRVRfT05MWV9TVEFUSUMQ",
            "BRIaChZUQVJHRVRfQU5EX1NUT1BfU1RBVElDEAYiJgoOT3JkZXJQbGFjZW1l",
            "bnQSCgoGTUFOVUFMEAESCAoEQVVUTxAC"));
      // The empty FileDescriptor array declares no imported proto files, so the bytes must
      // describe every type they use on their own. The outer GeneratedClrTypeInfo has null enums
      // and extensions at file level and holds exactly one message entry. For that entry the
      // arguments are the CLR type, its static Parser, the property names, null oneof names, the
      // nested enum types, null extensions and null nested messages. The runtime pairs property
      // names with the descriptor's fields, and enum types with its nested enums, by position
      // rather than by name. A field or enum added to the bytes therefore needs a matching entry
      // at the same position here, or reflection lookups will map to the wrong members.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Renlarex.ExchangeOrderNotification), global::Renlarex.ExchangeOrderNotification.Parser, new[]{ "TemplateId", "UserTag", "NotifyType", "IsSnapshot", "IsWeltenoInternalMsg", "Application", "Version", "OriginatorApplication", "OriginatorVersion", "ReportType", "Status", "BasketId", "OriginalBasketId", "LinkedBasketIds", "FcmId", "IbId", "UserId", "AccountId", "Symbol", "Exchange", "TradeExchange", "TradeRoute", "ExchangeOrderId", "TpExchangeOrderId", "InstrumentType", "CommissionFillRate", "Quantity", "Quantity64", "Price", "TriggerPrice", "TransactionType", "Duration", "PriceType", "OrigPriceType", "ManualOrAuto", "BracketType", "ConfirmedSize", "ConfirmedSize64", "ConfirmedTime", "ConfirmedDate", "ConfirmedId", "ModifiedSize", "ModifiedSize64", "ModifiedTime", "ModifiedDate", "ModifyId", "CancelledSize", "CancelledSize64", "CancelledTime", "CancelledDate", "CancelledId", "FillPrice", "FillSize", "FillSize64", "FillTime", "FillDate", "FillId", "AvgFillPrice", "BidPrice", "BidSize", "AskPrice", "AskSize", "TotalFillSize", "TotalFillSize64", "TotalUnfilledSize", "TotalUnfilledSize64", "TriggerId", "TrailByTicks", "TrailByPriceId", "SequenceNumber", "OrigSequenceNumber", "CorSequenceNumber", "Currency", "CountryCode", "Text", "ReportText", "Remarks", "WindowName", "OriginatorWindowName", "CancelAtSsboe", "CancelAtUsecs", "CancelAfterSecs", "Ssboe", "Usecs", "SourceSsboe", "SourceUsecs", "SourceNsecs", "ExchReceiptSsboe", "ExchReceiptNsecs", "SimulatorRcvdSsboe", "SimulatorRcvdUsecs", "ProtoSrvrRcvdSsboe", "ProtoSrvrRcvdUsecs" }, null, new[]{ typeof(global::Renlarex.ExchangeOrderNotification.Types.NotifyType), typeof(global::Renlarex.ExchangeOrderNotification.Types.TransactionType), typeof(global::Renlarex.ExchangeOrderNotification.Types.Duration), typeof(global::Renlarex.ExchangeOrderNotification.Types.PriceType), typeof(global::Renlarex.ExchangeOrderNotification.Types.BracketType), typeof(global::Renlarex.ExchangeOrderNotification.Types.OrderPlacement) }, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
