/*
 * Builds, once per process, the protobuf file descriptor for the ResponseTimeBarReplay message and
 * exposes it through a read-only static property. The static constructor decodes an embedded
 * base64 block into descriptor bytes and passes them to FromGeneratedCode, together with type info
 * that links the message class, its Parser, its property names and its nested BarType enum.
 * Reading Descriptor runs the static constructor first, so callers never see the field unset.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Renlarex {

  /// <summary>Holder for reflection information generated from response_time_bar_replay.proto</summary>
  public static class ResponseTimeBarReplayReflection {

    #region Descriptor
    /// <summary>File descriptor for response_time_bar_replay.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The CLR runs the static constructor before this getter's first use, so the returned field
      // is already assigned.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;
    #endregion

    /// <summary>
    /// Runs at most once per process, under the runtime's type-initialization lock.
    /// </summary>
    static ResponseTimeBarReplayReflection() {
      // An exception here, for example from malformed base64, surfaces to callers as a
      // TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch5yZXNwb25zZV90aW1lX2Jhcl9yZXBsYXkucHJvdG8SA3J0aSLiBAoVUmVz",
            "cG9uc2VUaW1lQmFyUmVwbGF5EhUKC3RlbXBsYXRlX2lkGOO2CSACKAUSFQoL",
            "cmVxdWVzdF9rZXkYlo0IIAEoCRISCgh1c2VyX21zZxiYjQggAygJEhwKEnJx",
            "X2hhbmRsZXJfcnBfY29kZRicjQggAygJEhEKB3JwX2NvZGUYno0IIAMoCRIQ",
            "CgZzeW1ib2wYlNwGIAEoCRISCghleGNoYW5nZRiV3AYgASgJEjIKBHR5cGUY",
            "oKMHIAEoDjIiLnJ0aS5SZXNwb25zZVRpbWVCYXJSZXBsYXkuQmFyVHlwZRIQ",
            "CgZwZXJpb2QYyKIHIAEoCRIQCgZtYXJrZXIYvKIHIAEoBRIUCgpudW1fdHJh",
            "ZGVzGMWiByABKAQSEAoGdm9sdW1lGMaiByABKAQSFAoKYmlkX3ZvbHVtZRjN",
            "ogcgASgEEhQKCmFza192b2x1bWUYzqIHIAEoBBIUCgpvcGVuX3ByaWNlGLON",
            "BiABKAESFQoLY2xvc2VfcHJpY2UYtY0GIAEoARIUCgpoaWdoX3ByaWNlGKyN",
            "BiABKAESEwoJbG93X3ByaWNlGK2NBiABKAESGgoQc2V0dGxlbWVudF9wcmlj",
            "ZRjmjQYgASgBEh8KFXNldHRsZW1lbnRfcHJpY2VfZmxhZxiSjQkgASgIEiUK",
            "G211c3RfY2xlYXJfc2V0dGxlbWVudF9wcmljZRjLtwkgASgIIkgKB0JhclR5",
            "cGUSDgoKU0VDT05EX0JBUhABEg4KCk1JTlVURV9CQVIQAhINCglEQUlMWV9C",
            "QVIQAxIOCgpXRUVLTFlfQkFSEAQ="));
      // The empty array means the descriptor depends on no other files. The nulls mean no oneofs,
      // extensions or nested message types. Property names are matched to the descriptor's fields
      // by position, so their order must follow the field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Renlarex.ResponseTimeBarReplay), global::Renlarex.ResponseTimeBarReplay.Parser, new[]{ "TemplateId", "RequestKey", "UserMsg", "RqHandlerRpCode", "RpCode", "Symbol", "Exchange", "Type", "Period", "Marker", "NumTrades", "Volume", "BidVolume", "AskVolume", "OpenPrice", "ClosePrice", "HighPrice", "LowPrice", "SettlementPrice", "SettlementPriceFlag", "MustClearSettlementPrice" }, null, new[]{ typeof(global::Renlarex.ResponseTimeBarReplay.Types.BarType) }, null, null)
          }));
    }
  }
}

#endregion
