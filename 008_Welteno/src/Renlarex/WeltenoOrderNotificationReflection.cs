/*
 * Builds, once per process, the Protocol Buffers file descriptor that lets
 * WeltenoOrderNotification messages be inspected through reflection, and exposes it through a
 * read-only property. The static constructor base64-decodes an embedded serialized descriptor. It
 * then passes those bytes to FileDescriptor.FromGeneratedCode, together with the CLR types that
 * the descriptor's message and enums bind to. The CLR runs that constructor before the first
 * access to Descriptor, so readers never see the field before it is set. If decoding or building
 * fails, the type initializer throws, and every later access to the class throws
 * TypeInitializationException.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Renlarex {
/// <summary>
/// Static holder with no instances; its only public member is the Descriptor property, and all
/// state lives in one static field.
/// </summary>
public static class WeltenoOrderNotificationReflection {

  #region Descriptor
  /// <summary>
  /// Assigned only inside the static constructor and never reassigned afterwards, so every reader
  /// shares the same descriptor instance.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Returns the field without locking, because the CLR's type-initialization rules already make
  /// the static constructor finish before any thread reads this property.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Order matters here: the bytes must be fully decoded before FromGeneratedCode can parse them,
  /// and both steps run inside type initialization, exactly once.
  /// </summary>
  static WeltenoOrderNotificationReflection() {
    // string.Concat joins the chunks into a single base64 text before decoding, so how the text is
    // split across lines has no effect on the resulting bytes; malformed base64 would throw
    // FormatException here.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CiByaXRobWljX29yZGVyX25vdGlmaWNhdGlvbi5wcm90bxIDcnRpItEUChhS",
          "aXRobWljT3JkZXJOb3RpZmljYXRpb24SFQoLdGVtcGxhdGVfaWQY47YJIAIo",
          "BRISCgh1c2VyX3RhZxiHtAkgASgJEj8KC25vdGlmeV90eXBlGJmwCSABKA4y",
          "KC5ydGkuUml0aG1pY09yZGVyTm90aWZpY2F0aW9uLk5vdGlmeVR5cGUSFQoL",
          "aXNfc25hcHNob3QYqdwGIAEoCBIVCgthcHBsaWNhdGlvbhjS9wcgASgJEhEK",
          "B3ZlcnNpb24Y3IUIIAEoCRIgChZvcmlnaW5hdG9yX2FwcGxpY2F0aW9uGP+2",
          "CSABKAkSHAoSb3JpZ2luYXRvcl92ZXJzaW9uGIC3CSABKAkSEAoGc3RhdHVz",
          "GN/dBiABKAkSEwoJYmFza2V0X2lkGNzdBiABKAkSHAoSb3JpZ2luYWxfYmFz",
          "a2V0X2lkGIG3CSABKAkSGwoRbGlua2VkX2Jhc2tldF9pZHMYlt4GIAEoCRIQ",
          "CgZmY21faWQYnbMJIAEoCRIPCgVpYl9pZBieswkgASgJEhEKB3VzZXJfaWQY",
          "u/8HIAEoCRIUCgphY2NvdW50X2lkGJizCSABKAkSEAoGc3ltYm9sGJTcBiAB",
          "KAkSEgoIZXhjaGFuZ2UYldwGIAEoCRIYCg50cmFkZV9leGNoYW5nZRiV6wYg",
          "ASgJEhUKC3RyYWRlX3JvdXRlGJDrBiABKAkSGwoRZXhjaGFuZ2Vfb3JkZXJf",
          "aWQY9o0JIAEoCRIZCg9pbnN0cnVtZW50X3R5cGUYpNwGIAEoCRIbChFjb21w",
          "bGV0aW9uX3JlYXNvbhiZjgkgASgJEh4KFGNvbW1pc3Npb25fZmlsbF9yYXRl",
          "GKnKCSABKAkSEgoIcXVhbnRpdHkYhOsGIAEoBRIVCgtxdWFudGl0eV82NBip",
          "2gkgASgEEh4KFHF1YW5fcmVsZWFzZV9wZW5kaW5nGJvrBiABKAUSIQoXcXVh",
          "bl9yZWxlYXNlX3BlbmRpbmdfNjQYqtoJIAEoBBIPCgVwcmljZRji3QYgASgB",
          "EhcKDXRyaWdnZXJfcHJpY2UY/40JIAEoARJJChB0cmFuc2FjdGlvbl90eXBl",
          "GIPrBiABKA4yLS5ydGkuUml0aG1pY09yZGVyTm90aWZpY2F0aW9uLlRyYW5z",
          "YWN0aW9uVHlwZRI6CghkdXJhdGlvbhiF6wYgASgOMiYucnRpLlJpdGhtaWNP",
          "cmRlck5vdGlmaWNhdGlvbi5EdXJhdGlvbhI9CgpwcmljZV90eXBlGIjrBiAB",
          "KA4yJy5ydGkuUml0aG1pY09yZGVyTm90aWZpY2F0aW9uLlByaWNlVHlwZRJC",
          "Cg9vcmlnX3ByaWNlX3R5cGUYkrkJIAEoDjInLnJ0aS5SaXRobWljT3JkZXJO",
          "b3RpZmljYXRpb24uUHJpY2VUeXBlEkYKDm1hbnVhbF9vcl9hdXRvGNa4CSAB",
          "KA4yLC5ydGkuUml0aG1pY09yZGVyTm90aWZpY2F0aW9uLk9yZGVyUGxhY2Vt",
          "ZW50EkEKDGJyYWNrZXRfdHlwZRifywkgASgOMikucnRpLlJpdGhtaWNPcmRl",
          "ck5vdGlmaWNhdGlvbi5CcmFja2V0VHlwZRIYCg5hdmdfZmlsbF9wcmljZRjy",
          "3QYgASgBEhkKD3RvdGFsX2ZpbGxfc2l6ZRj/swkgASgFEhwKEnRvdGFsX2Zp",
          "bGxfc2l6ZV82NBir2gkgASgEEh0KE3RvdGFsX3VuZmlsbGVkX3NpemUYgLQJ",
          "IAEoBRIgChZ0b3RhbF91bmZpbGxlZF9zaXplXzY0GKzaCSABKAQSGAoOdHJh",
          "aWxfYnlfdGlja3MYiMsJIAEoBRIbChF0cmFpbF9ieV9wcmljZV9pZBiJywkg",
          "ASgFEhkKD3NlcXVlbmNlX251bWJlchiC6wYgASgJEh4KFG9yaWdfc2VxdWVu",
          "Y2VfbnVtYmVyGI+OCSABKAkSHQoTY29yX3NlcXVlbmNlX251bWJlchiQjgkg",
          "ASgJEhIKCGN1cnJlbmN5GI62CSABKAkSFgoMY291bnRyeV9jb2RlGLy0CSAB",
          "KAkSDgoEdGV4dBjIqQcgASgJEhUKC3JlcG9ydF90ZXh0GNypByABKAkSEQoH",
          "cmVtYXJrcxi2uQkgASgJEhUKC3dpbmRvd19uYW1lGIW4CSABKAkSIAoWb3Jp",
          "Z2luYXRvcl93aW5kb3dfbmFtZRivuAkgASgJEhkKD2NhbmNlbF9hdF9zc2Jv",
          "ZRidywkgASgFEhkKD2NhbmNlbF9hdF91c2VjcxieywkgASgFEhsKEWNhbmNl",
          "bF9hZnRlcl9zZWNzGPi2CSABKAUSDwoFc3Nib2UY1JQJIAEoBRIPCgV1c2Vj",
          "cxjVlAkgASgFEh8KFXByb3RvX3NydnJfcmN2ZF9zc2JvZRjIsAkgASgFEh8K",
          "FXByb3RvX3NydnJfcmN2ZF91c2VjcxjJsAkgASgFIssDCgpOb3RpZnlUeXBl",
          "EhgKFE9SREVSX1JDVkRfRlJPTV9DTE5UEAESGQoVTU9ESUZZX1JDVkRfRlJP",
          "TV9DTE5UEAISGQoVQ0FOQ0VMX1JDVkRfRlJPTV9DTE5UEAMSEAoMT1BFTl9Q",
          "RU5ESU5HEAQSEgoOTU9ESUZZX1BFTkRJTkcQBRISCg5DQU5DRUxfUEVORElO",
          "RxAGEhsKF09SREVSX1JDVkRfQllfRVhDSF9HVFdZEAcSHAoYTU9ESUZZX1JD",
          "VkRfQllfRVhDSF9HVFdZEAgSHAoYQ0FOQ0VMX1JDVkRfQllfRVhDSF9HVFdZ",
          "EAkSFgoST1JERVJfU0VOVF9UT19FWENIEAoSFwoTTU9ESUZZX1NFTlRfVE9f",
          "RVhDSBALEhcKE0NBTkNFTF9TRU5UX1RPX0VYQ0gQDBIICgRPUEVOEA0SDAoI",
          "TU9ESUZJRUQQDhIMCghDT01QTEVURRAPEhcKE01PRElGSUNBVElPTl9GQUlM",
          "RUQQEBIXChNDQU5DRUxMQVRJT05fRkFJTEVEEBESEwoPVFJJR0dFUl9QRU5E",
          "SU5HEBISCwoHR0VORVJJQxATEhYKEkxJTktfT1JERVJTX0ZBSUxFRBAUIiwK",
          "D1RyYW5zYWN0aW9uVHlwZRIHCgNCVVkQARIICgRTRUxMEAISBgoCU1MQAyIu",
          "CghEdXJhdGlvbhIHCgNEQVkQARIHCgNHVEMQAhIHCgNJT0MQAxIHCgNGT0sQ",
          "BCJDCglQcmljZVR5cGUSCQoFTElNSVQQARIKCgZNQVJLRVQQAhIOCgpTVE9Q",
          "X0xJTUlUEAMSDwoLU1RPUF9NQVJLRVQQBCKMAQoLQnJhY2tldFR5cGUSDQoJ",
          "U1RPUF9PTkxZEAESDwoLVEFSR0VUX09OTFkQAhITCg9UQVJHRVRfQU5EX1NU",
          "T1AQAxIUChBTVE9QX09OTFlfU1RBVElDEAQSFgoSVEFSR0VUX09OTFlfU1RB",
          "VElDEAUSGgoWVEFSR0VUX0FORF9TVE9QX1NUQVRJQxAGIiYKDk9yZGVyUGxh",
          "Y2VtZW50EgoKBk1BTlVBTBABEggKBEFVVE8QAg=="));
    // The empty FileDescriptor array declares no dependency files to resolve against. The outer
    // GeneratedClrTypeInfo passes null for file-level enums and extensions and lists only one
    // top-level message type. In the inner entry, the sixty property names map by position onto
    // the message's fields in declaration order, so "TemplateId" binds to the first field and
    // "ProtoSrvrRcvdUsecs" to the sixtieth. The six enum types bind by position in the same way.
    // The null arguments mean the message declares no oneofs, no extensions and no nested message
    // types.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Renlarex.WeltenoOrderNotification), global::Renlarex.WeltenoOrderNotification.Parser, new[]{ "TemplateId", "UserTag", "NotifyType", "IsSnapshot", "Application", "Version", "OriginatorApplication", "OriginatorVersion", "Status", "BasketId", "OriginalBasketId", "LinkedBasketIds", "FcmId", "IbId", "UserId", "AccountId", "Symbol", "Exchange", "TradeExchange", "TradeRoute", "ExchangeOrderId", "InstrumentType", "CompletionReason", "CommissionFillRate", "Quantity", "Quantity64", "QuanReleasePending", "QuanReleasePending64", "Price", "TriggerPrice", "TransactionType", "Duration", "PriceType", "OrigPriceType", "ManualOrAuto", "BracketType", "AvgFillPrice", "TotalFillSize", "TotalFillSize64", "TotalUnfilledSize", "TotalUnfilledSize64", "TrailByTicks", "TrailByPriceId", "SequenceNumber", "OrigSequenceNumber", "CorSequenceNumber", "Currency", "CountryCode", "Text", "ReportText", "Remarks", "WindowName", "OriginatorWindowName", "CancelAtSsboe", "CancelAtUsecs", "CancelAfterSecs", "Ssboe", "Usecs", "ProtoSrvrRcvdSsboe", "ProtoSrvrRcvdUsecs" }, null, new[]{ typeof(global::Renlarex.WeltenoOrderNotification.Types.NotifyType), typeof(global::Renlarex.WeltenoOrderNotification.Types.TransactionType), typeof(global::Renlarex.WeltenoOrderNotification.Types.Duration), typeof(global::Renlarex.WeltenoOrderNotification.Types.PriceType), typeof(global::Renlarex.WeltenoOrderNotification.Types.BracketType), typeof(global::Renlarex.WeltenoOrderNotification.Types.OrderPlacement) }, null, null)
        }));
  }
  #endregion

}
}
#endregion Designer generated code
