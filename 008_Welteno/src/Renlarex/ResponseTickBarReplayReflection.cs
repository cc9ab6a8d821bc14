/*
 * Builds the protobuf file descriptor for the tick-bar replay response once, then exposes it
 * through a static property. The static constructor decodes the embedded descriptor bytes and
 * links them with no dependency descriptors. It also registers the ResponseTickBarReplay type, its
 * parser, its property names and two nested enum types, so protobuf reflection can map descriptor
 * fields to C# properties.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Renlarex {

  /// <summary>Holder for reflection information generated from response_tick_bar_replay.proto</summary>
  public static class ResponseTickBarReplayReflection {

    #region Descriptor
    /// <summary>File descriptor for response_tick_bar_replay.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The runtime runs the static constructor before this getter is first used, so the field is
      // already assigned here.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per process; if decoding or building fails, every later access to this class
    /// throws a type-initialization error.
    /// </summary>
    static ResponseTickBarReplayReflection() {
      // The Base64 text is the serialized descriptor of the proto file; malformed text would throw
      // a FormatException here.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch5yZXNwb25zZV90aWNrX2Jhcl9yZXBsYXkucHJvdG8SA3J0aSK3BQoVUmVz",
            "cG9uc2VUaWNrQmFyUmVwbGF5EhUKC3RlbXBsYXRlX2lkGOO2CSACKAUSFQoL",
            "cmVxdWVzdF9rZXkYlo0IIAEoCRISCgh1c2VyX21zZxiYjQggAygJEhwKEnJx",
            "X2hhbmRsZXJfcnBfY29kZRicjQggAygJEhEKB3JwX2NvZGUYno0IIAMoCRIQ",
            "CgZzeW1ib2wYlNwGIAEoCRISCghleGNoYW5nZRiV3AYgASgJEjIKBHR5cGUY",
            "oKMHIAEoDjIiLnJ0aS5SZXNwb25zZVRpY2tCYXJSZXBsYXkuQmFyVHlwZRI5",
            "CghzdWJfdHlwZRioowcgASgOMiUucnRpLlJlc3BvbnNlVGlja0JhclJlcGxh",
            "eS5CYXJTdWJUeXBlEhgKDnR5cGVfc3BlY2lmaWVyGMKFCSABKAkSGgoQZGF0",
            "YV9iYXJfc2VxX251bRi5owcgAygJEhQKCm51bV90cmFkZXMYpKMHIAEoBBIQ",
            "CgZ2b2x1bWUYpaMHIAEoBBIUCgpiaWRfdm9sdW1lGK2jByABKAQSFAoKYXNr",
            "X3ZvbHVtZRiuowcgASgEEhQKCm9wZW5fcHJpY2UYs40GIAEoARIVCgtjbG9z",
            "ZV9wcmljZRi1jQYgASgBEhQKCmhpZ2hfcHJpY2UYrI0GIAEoARITCglsb3df",
            "cHJpY2UYrY0GIAEoARIhChdjdXN0b21fc2Vzc2lvbl9vcGVuX3NzbRipowcg",
            "ASgFEhgKDmRhdGFfYmFyX3NzYm9lGKKjByADKAUSGAoOZGF0YV9iYXJfdXNl",
            "Y3MYo6MHIAMoBSI2CgdCYXJUeXBlEgwKCFRJQ0tfQkFSEAESDQoJUkFOR0Vf",
            "QkFSEAISDgoKVk9MVU1FX0JBUhADIiUKCkJhclN1YlR5cGUSCwoHUkVHVUxB",
            "UhABEgoKBkNVU1RPTRAC"));
      // The empty dependency array means this descriptor resolves against no other files. The
      // property names are paired with the message's fields by position, so their order must
      // follow the field order in the descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Renlarex.ResponseTickBarReplay), global::Renlarex.ResponseTickBarReplay.Parser, new[]{ "TemplateId", "RequestKey", "UserMsg", "RqHandlerRpCode", "RpCode", "Symbol", "Exchange", "Type", "SubType", "TypeSpecifier", "DataBarSeqNum", "NumTrades", "Volume", "BidVolume", "AskVolume", "OpenPrice", "ClosePrice", "HighPrice", "LowPrice", "CustomSessionOpenSsm", "DataBarSsboe", "DataBarUsecs" }, null, new[]{ typeof(global::Renlarex.ResponseTickBarReplay.Types.BarType), typeof(global::Renlarex.ResponseTickBarReplay.Types.BarSubType) }, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
