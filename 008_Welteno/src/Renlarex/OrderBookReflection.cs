/*
 * Builds the protobuf file descriptor for the OrderBook message and its two nested enums, and
 * exposes it through the static Descriptor property. The static constructor decodes embedded
 * base64 bytes and passes them to the protobuf runtime, along with CLR type info that links the
 * message to its parser, property names and enum types. Because static constructors run before
 * first member access, any read of Descriptor sees the built value.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Renlarex {

  /// <summary>Holder for reflection information generated from order_book.proto</summary>
  public static class OrderBookReflection {
    #region Descriptor
    /// <summary>File descriptor for order_book.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor below, so it is set once per type load and shared by
    /// all callers.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static OrderBookReflection() {
      // The concatenated text is a serialized descriptor; if it is edited into invalid base64,
      // decoding throws FormatException and type initialization fails.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBvcmRlcl9ib29rLnByb3RvEgNydGki3AQKCU9yZGVyQm9vaxIVCgt0ZW1w",
            "bGF0ZV9pZBjjtgkgAigFEhAKBnN5bWJvbBiU3AYgASgJEhIKCGV4Y2hhbmdl",
            "GJXcBiABKAkSFwoNcHJlc2VuY2VfYml0cxiSjQkgASgNEjAKC3VwZGF0ZV90",
            "eXBlGKjPCSABKA4yGS5ydGkuT3JkZXJCb29rLlVwZGF0ZVR5cGUSEwoJYmlk",
            "X3ByaWNlGKq1CSADKAESEgoIYmlkX3NpemUYq7UJIAMoBRIVCgtiaWRfc2l6",
            "ZV82NBic2gkgAygEEhQKCmJpZF9vcmRlcnMYobYJIAMoBRIXCg1pbXBsX2Jp",
            "ZF9zaXplGKy2CSADKAUSGgoQaW1wbF9iaWRfc2l6ZV82NBid2gkgAygEEhMK",
            "CWFza19wcmljZRistQkgAygBEhIKCGFza19zaXplGK21CSADKAUSFQoLYXNr",
            "X3NpemVfNjQYntoJIAMoBBIUCgphc2tfb3JkZXJzGKK2CSADKAUSFwoNaW1w",
            "bF9hc2tfc2l6ZRivtgkgAygFEhoKEGltcGxfYXNrX3NpemVfNjQYn9oJIAMo",
            "BBIPCgVzc2JvZRjUlAkgASgFEg8KBXVzZWNzGNWUCSABKAUiIAoMUHJlc2Vu",
            "Y2VCaXRzEgcKA0JJRBABEgcKA0FTSxACIm0KClVwZGF0ZVR5cGUSFAoQQ0xF",
            "QVJfT1JERVJfQk9PSxABEgsKB05PX0JPT0sQAhISCg5TTkFQU0hPVF9JTUFH",
            "RRADEgkKBUJFR0lOEAQSCgoGTUlERExFEAUSBwoDRU5EEAYSCAoEU09MTxAH"));
      // The empty dependency array means no other descriptors are referenced. The property names
      // are matched in order to the message's fields, and the enum types are listed as
      // PresenceBits then UpdateType, so renaming a generated property without regenerating breaks
      // reflection lookup.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Renlarex.OrderBook), global::Renlarex.OrderBook.Parser, new[]{ "TemplateId", "Symbol", "Exchange", "PresenceBits", "UpdateType", "BidPrice", "BidSize", "BidSize64", "BidOrders", "ImplBidSize", "ImplBidSize64", "AskPrice", "AskSize", "AskSize64", "AskOrders", "ImplAskSize", "ImplAskSize64", "Ssboe", "Usecs" }, null, new[]{ typeof(global::Renlarex.OrderBook.Types.PresenceBits), typeof(global::Renlarex.OrderBook.Types.UpdateType) }, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
