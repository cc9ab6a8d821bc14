/*
 * Builds the protobuf file descriptor for the BestBidOffer message once and exposes it through a
 * read-only property. The descriptor ties the message's CLR type, its parser, the property names
 * of its fields and its nested PresenceBits enum together, so Google.Protobuf reflection can map
 * fields to members.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Renlarex {

  public static partial class BestBidOfferReflection {

    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor, so Descriptor returns it already built.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The runtime runs this once, before the class is first used, so no locking is needed.
    /// </summary>
    static BestBidOfferReflection() {
      // The base64 text is decoded into serialized descriptor bytes, and the empty array declares
      // no dependency files. The property name list is matched to the message's fields by
      // position, so its order must follow the field order in the descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(global::System.Convert.FromBase64String(
          string.Concat(
            "ChRiZXN0X2JpZF9vZmZlci5wcm90bxIDcnRpIskECgxCZXN0QmlkT2ZmZXIS",
            "FQoLdGVtcGxhdGVfaWQY47YJIAIoBRIQCgZzeW1ib2wYlNwGIAEoCRISCghl",
            "eGNoYW5nZRiV3AYgASgJEhcKDXByZXNlbmNlX2JpdHMYko0JIAEoDRIUCgpj",
            "bGVhcl9iaXRzGMu3CSABKA0SFQoLaXNfc25hcHNob3QYqdwGIAEoCBITCgli",
            "aWRfcHJpY2UYto0GIAEoARISCghiaWRfc2l6ZRi+jQYgASgFEhUKC2JpZF9z",
            "aXplXzY0GJjaCSABKAQSFAoKYmlkX29yZGVycxijtgkgASgFEhsKEWJpZF9p",
            "bXBsaWNpdF9zaXplGPO5CSABKAUSHgoUYmlkX2ltcGxpY2l0X3NpemVfNjQY",
            "mdoJIAEoBBISCghiaWRfdGltZRiqjwYgASgJEhMKCWFza19wcmljZRi5jQYg",
            "ASgBEhIKCGFza19zaXplGL+NBiABKAUSFQoLYXNrX3NpemVfNjQYmtoJIAEo",
            "BBIUCgphc2tfb3JkZXJzGKS2CSABKAUSGwoRYXNrX2ltcGxpY2l0X3NpemUY",
            "9LkJIAEoBRIeChRhc2tfaW1wbGljaXRfc2l6ZV82NBib2gkgASgEEhIKCGFz",
            "a190aW1lGKuPBiABKAkSFAoKbGVhbl9wcmljZRidugkgASgBEg8KBXNzYm9l",
            "GNSUCSABKAUSDwoFdXNlY3MY1ZQJIAEoBSIwCgxQcmVzZW5jZUJpdHMSBwoD",
            "QklEEAESBwoDQVNLEAISDgoKTEVBTl9QUklDRRAE")),
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Renlarex.BestBidOffer), global::Renlarex.BestBidOffer.Parser, new[]{ "TemplateId", "Symbol", "Exchange", "PresenceBits", "ClearBits", "IsSnapshot", "BidPrice", "BidSize", "BidSize64", "BidOrders", "BidImplicitSize", "BidImplicitSize64", "BidTime", "AskPrice", "AskSize", "AskSize64", "AskOrders", "AskImplicitSize", "AskImplicitSize64", "AskTime", "LeanPrice", "Ssboe", "Usecs" }, null, new[]{ typeof(global::Renlarex.BestBidOffer.Types.PresenceBits) }, null, null)
          }));
    }
    #endregion

  }
}
