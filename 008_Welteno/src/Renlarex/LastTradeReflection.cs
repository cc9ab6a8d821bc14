/*
 * Builds and exposes the protobuf file descriptor for the LastTrade message. A static constructor
 * decodes embedded base64 descriptor bytes and passes them to FromGeneratedCode, which links them
 * to the LastTrade class, its parser, its property names and two nested enums.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Renlarex {

public static class LastTradeReflection {

  #region Descriptor
  /// <summary>
  /// Reading this property first runs the static constructor, so the descriptor is already built
  /// when it is returned.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The runtime runs this once, before the class is first used; any exception thrown here surfaces
  /// as a TypeInitializationException.
  /// </summary>
  static LastTradeReflection() {
    // The concatenated pieces form one base64 text whose decoded bytes are the serialized
    // descriptor; malformed text would throw FormatException.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChBsYXN0X3RyYWRlLnByb3RvEgNydGkiyQUKCUxhc3RUcmFkZRIVCgt0ZW1w",
          "bGF0ZV9pZBjjtgkgAigFEhAKBnN5bWJvbBiU3AYgASgJEhIKCGV4Y2hhbmdl",
          "GJXcBiABKAkSFwoNcHJlc2VuY2VfYml0cxiSjQkgASgNEhQKCmNsZWFyX2Jp",
          "dHMYy7cJIAEoDRIVCgtpc19zbmFwc2hvdBip3AYgASgIEhUKC3RyYWRlX3By",
          "aWNlGKaNBiABKAESFAoKdHJhZGVfc2l6ZRjSjgYgASgFEhcKDXRyYWRlX3Np",
          "emVfNjQYoNoJIAEoBBIzCglhZ2dyZXNzb3IYg+sGIAEoDjIeLnJ0aS5MYXN0",
          "VHJhZGUuVHJhbnNhY3Rpb25UeXBlEhsKEWV4Y2hhbmdlX29yZGVyX2lkGPaN",
          "CSABKAkSJQobYWdncmVzc29yX2V4Y2hhbmdlX29yZGVyX2lkGJG4CSABKAkS",
          "FAoKbmV0X2NoYW5nZRirjQYgASgBEhgKDnBlcmNlbnRfY2hhbmdlGNiNBiAB",
          "KAESEAoGdm9sdW1lGMCNBiABKAQSDgoEdndhcBiDmAYgASgBEhQKCnRyYWRl",
          "X3RpbWUYm5AGIAEoCRIPCgVzc2JvZRjUlAkgASgFEg8KBXVzZWNzGNWUCSAB",
          "KAUSFgoMc291cmNlX3NzYm9lGICXCSABKAUSFgoMc291cmNlX3VzZWNzGIGX",
          "CSABKAUSFgoMc291cmNlX25zZWNzGISXCSABKAUSEwoJam9wX3NzYm9lGMiY",
          "CSABKAUSEwoJam9wX25zZWNzGMyYCSABKAUiWAoMUHJlc2VuY2VCaXRzEg4K",
          "CkxBU1RfVFJBREUQARIOCgpORVRfQ0hBTkdFEAISEgoOUEVSQ0VOVF9DSEFO",
          "R0UQBBIKCgZWT0xVTUUQCBIICgRWV0FQEBAiJAoPVHJhbnNhY3Rpb25UeXBl",
          "EgcKA0JVWRABEggKBFNFTEwQAg=="));
    // The empty array declares no imported files. The 24 property names must follow the field
    // order inside the descriptor. The nulls mean the message has no oneofs, extensions or nested
    // messages.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Renlarex.LastTrade), global::Renlarex.LastTrade.Parser, new[]{ "TemplateId", "Symbol", "Exchange", "PresenceBits", "ClearBits", "IsSnapshot", "TradePrice", "TradeSize", "TradeSize64", "Aggressor", "ExchangeOrderId", "AggressorExchangeOrderId", "NetChange", "PercentChange", "Volume", "Vwap", "TradeTime", "Ssboe", "Usecs", "SourceSsboe", "SourceUsecs", "SourceNsecs", "JopSsboe", "JopNsecs" }, null, new[]{ typeof(global::Renlarex.LastTrade.Types.PresenceBits), typeof(global::Renlarex.LastTrade.Types.TransactionType) }, null, null)
        }));
  }
  #endregion
}
}
#endregion Designer generated code
