#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

  /// <summary>Holder for reflection information generated from WebAPI/trade_routing_2.proto</summary>
  public static class TradeRouting2Reflection {

    #region Descriptor
    /// <summary>File descriptor for WebAPI/trade_routing_2.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Any access to this getter first runs the static constructor, which the runtime executes at
      // most once per application domain. After a successful run the getter always returns the
      // same fully linked instance. If the constructor throws, every later access fails with a
      // TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// The static constructor is the only code that assigns this field. No lock is needed because
    /// the runtime already serializes type initialization, so concurrent first readers all see one
    /// shared descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Initialization runs in a fixed order: decode the bytes, force the dependency descriptors to
    /// load, then build and link this descriptor. Reading each dependency's Descriptor property
    /// runs that class's own static constructor first. As a result the imported schemas (metadata,
    /// orders, the decimal type, shared text and the well-known Timestamp) exist before this file's
    /// message types refer to them.
    /// </summary>
    static TradeRouting2Reflection() {
      // The serialized descriptor is split into fixed-width chunks that string.Concat joins into
      // one base64 string, and Convert.FromBase64String then turns that string into the raw bytes.
      // Edit the chunks only by regenerating them together. A single changed character either
      // breaks the base64 decoding, which throws a FormatException, or produces bytes that no
      // longer describe the same messages. Either way the failure surfaces inside the static
      // constructor, so the class cannot be used afterwards.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxXZWJBUEkvdHJhZGVfcm91dGluZ18yLnByb3RvEg90cmFkZV9yb3V0aW5n",
            "XzIaF1dlYkFQSS9tZXRhZGF0YV8yLnByb3RvGhRXZWJBUEkvb3JkZXJfMi5w",
            "cm90bxoUY29tbW9uL2RlY2ltYWwucHJvdG8aFWNvbW1vbi9zaGFyZWRfMS5w",
            "cm90bxofZ29vZ2xlL3Byb3RvYnVmL3RpbWVzdGFtcC5wcm90byKfCQoRVHJh",
            "ZGVTdWJzY3JpcHRpb24SCgoCaWQYASACKA0SGwoTc3Vic2NyaXB0aW9uX3Nj",
            "b3BlcxgCIAMoDRIYChBwdWJsaWNhdGlvbl90eXBlGAMgASgNEhcKC2FjY291",
            "bnRfaWRzGAQgAygNQgIQARIbChNzYWxlc19zZXJpZXNfbnVtYmVyGAUgASgJ",
            "EhQKDGJyb2tlcmFnZV9pZBgGIAEoDRIRCglzdWJzY3JpYmUYByACKAgSJgoa",
            "bGFzdF9vcmRlcl91cGRhdGVfdXRjX3RpbWUYCCABKBJCAhgBEkMKH2xhc3Rf",
            "b3JkZXJfdXBkYXRlX3V0Y190aW1lc3RhbXAYDiABKAsyGi5nb29nbGUucHJv",
            "dG9idWYuVGltZXN0YW1wEhwKFHNraXBfb3JkZXJzX3NuYXBzaG90GAkgASgI",
            "EiAKGGNvbmZpcm1lZF9wb3NpdGlvbnNfb25seRgKIAEoCBIaChJtYXRjaGlu",
            "Z19hbGdvcml0aG0YCyABKA0SHAoUbWF0Y2hfaW50cmFkYXlfZmlyc3QYDCAB",
            "KAgSJQodaGlzdG9yaWNhbF9tYXRjaGluZ19hbGdvcml0aG0YDSABKA0SHAoU",
            "aW5jbHVkZV9jcm9zc19vcmRlcnMYDyABKAgSKgoiaW5jbHVkZV9hbGdvX3N0",
            "cmF0ZWd5X2NoaWxkX29yZGVycxgSIAEoCBJDChVvcmRlcl9zbmFwc2hvdF9m",
            "aWx0ZXIYECABKAsyJC50cmFkZV9yb3V0aW5nXzIuT3JkZXJTbmFwc2hvdEZp",
            "bHRlchJNChphY2NvdW50X3N1bW1hcnlfcGFyYW1ldGVycxgRIAEoCzIpLnRy",
            "YWRlX3JvdXRpbmdfMi5BY2NvdW50U3VtbWFyeVBhcmFtZXRlcnMi9AEKEVN1",
            "YnNjcmlwdGlvblNjb3BlEh0KGVNVQlNDUklQVElPTl9TQ09QRV9PUkRFUlMQ",
            "ARIgChxTVUJTQ1JJUFRJT05fU0NPUEVfUE9TSVRJT05TEAISIQodU1VCU0NS",
            "SVBUSU9OX1NDT1BFX0NPTExBVEVSQUwQAxImCiJTVUJTQ1JJUFRJT05fU0NP",
            "UEVfQUNDT1VOVF9TVU1NQVJZEAQSKQolU1VCU0NSSVBUSU9OX1NDT1BFX0VY",
            "Q0hBTkdFX1BPU0lUSU9OUxAFEigKJFNVQlNDUklQVElPTl9TQ09QRV9FWENI",
            "QU5HRV9CQUxBTkNFUxAGIpgBCg9QdWJsaWNhdGlvblR5cGUSHQoZUFVCTElD",
            "QVRJT05fVFlQRV9BQ0NPVU5UUxABEiEKHVBVQkxJQ0FUSU9OX1RZUEVfU0FM",
            "RVNfU0VSSUVTEAISHgoaUFVCTElDQVRJT05fVFlQRV9CUk9LRVJBR0UQAxIj",
            "Ch9QVUJMSUNBVElPTl9UWVBFX0FMTF9BVVRIT1JJWkVEEAQiagoRTWF0Y2hp",
            "bmdBbGdvcml0aG0SGwoXTUFUQ0hJTkdfQUxHT1JJVEhNX0ZJRk8QARIbChdN",
            "QVRDSElOR19BTEdPUklUSE1fSEJIUxACEhsKF01BVENISU5HX0FMR09SSVRI",
            "TV9MSUZPEAMi3wIKF1RyYWRlU3Vic2NyaXB0aW9uU3RhdHVzEgoKAmlkGAEg",
            "AigNEhMKC3N0YXR1c19jb2RlGAIgAigNEhgKDHRleHRfbWVzc2FnZRgDIAEo",
            "CUICGAESHwoHZGV0YWlscxgEIAEoCzIOLnNoYXJlZF8xLlRleHQi5wEKClN0",
            "YXR1c0NvZGUSFwoTU1RBVFVTX0NPREVfU1VDQ0VTUxAAEhwKGFNUQVRVU19D",
            "T0RFX0RJU0NPTk5FQ1RFRBABEhcKE1NUQVRVU19DT0RFX0ZBSUxVUkUQZRIs",
            "CihTVEFUVVNfQ09ERV9TVUJTQ1JJUFRJT05fTElNSVRfVklPTEFUSU9OEGYS",
            "JgoiU1RBVFVTX0NPREVfSU5WQUxJRF9QVUJMSUNBVElPTl9JRBBnEjMKL1NU",
            "QVRVU19DT0RFX1NVQlNDUklCRURfQUNDT1VOVFNfTElNSVRfVklPTEFUSU9O",
            "EGgiTwoXVHJhZGVTbmFwc2hvdENvbXBsZXRpb24SFwoPc3Vic2NyaXB0aW9u",
            "X2lkGAEgAigNEhsKE3N1YnNjcmlwdGlvbl9zY29wZXMYAiADKA0ibAoYQWNj",
            "b3VudFN1bW1hcnlQYXJhbWV0ZXJzEhgKEHJlcXVlc3RlZF9maWVsZHMYASAD",
            "KA0SNgoOYWNjb3VudF9maWx0ZXIYAiABKAsyHi50cmFkZV9yb3V0aW5nXzIu",
            "QWNjb3VudEZpbHRlciKPAQoTT3JkZXJTbmFwc2hvdEZpbHRlchIWCg5vcmRl",
            "cl9zdGF0dXNlcxgBIAMoDRJLChl0cmFuc2FjdGlvbl9zdGF0dXNfZmlsdGVy",
            "GAIgASgLMigudHJhZGVfcm91dGluZ18yLlRyYW5zYWN0aW9uU3RhdHVzRmls",
            "dGVyEhMKC29yZGVyX3R5cGVzGAMgAygNIlIKF1RyYW5zYWN0aW9uU3RhdHVz",
            "RmlsdGVyEhkKEXNraXBfdHJhbnNhY3Rpb25zGAEgASgIEhwKFHRyYW5zYWN0",
            "aW9uX3N0YXR1c2VzGAIgAygNIssCCg1BY2NvdW50RmlsdGVyEhcKD2V4Y2x1",
            "ZGVfb21uaWJ1cxgBIAEoCBIcChRleGNsdWRlX2dyb3VwX21lbWJlchgCIAEo",
            "CBIqCiJyZWluY2x1ZGVfYWNjdW11bGF0ZWRfZ3JvdXBfbWVtYmVyGAggASgI",
            "Eh4KFmV4Y2x1ZGVfbm9uX2Rlcml2YXRpdmUYAyABKAgSLQolZXhjbHVkZV9j",
            "bGVhcmVkX3dpdGhfemVyb2VkX3Bvc2l0aW9ucxgEIAEoCBIsCiRleGNsdWRl",
            "X2NsZWFyZWRfd2l0aF96ZXJvZWRfYmFsYW5jZXMYBSABKAgSFwoPZXhjbHVk",
            "ZV9tYW5hZ2VkGAcgASgIEkEKFGdyb3VwX2FjY291bnRfZmlsdGVyGAYgASgL",
            "MiMudHJhZGVfcm91dGluZ18yLkdyb3VwQWNjb3VudEZpbHRlciJOChJHcm91",
            "cEFjY291bnRGaWx0ZXISHAoUYWxsb3dlZF9hY2NvdW50X3JvbGUYASABKA0S",
            "GgoSYWxsb3dlZF9ncm91cF90eXBlGAIgASgNIvwCCg5Qb3NpdGlvblN0YXR1",
            "cxIYChBzdWJzY3JpcHRpb25faWRzGAEgAygNEhMKC2lzX3NuYXBzaG90GAIg",
            "ASgIEhIKCmFjY291bnRfaWQYAyACKBESEwoLY29udHJhY3RfaWQYBCACKA0S",
            "IgoWaXNfc2hvcnRfb3Blbl9wb3NpdGlvbhgFIAIoCEICGAESNQoOb3Blbl9w",
            "b3NpdGlvbnMYBiADKAsyHS50cmFkZV9yb3V0aW5nXzIuT3BlblBvc2l0aW9u",
            "EkkKGXB1cmNoYXNlX2FuZF9zYWxlc19ncm91cHMYByADKAsyJi50cmFkZV9y",
            "b3V0aW5nXzIuUHVyY2hhc2VBbmRTYWxlc0dyb3VwEjcKEWNvbnRyYWN0X21l",
            "dGFkYXRhGAggASgLMhwubWV0YWRhdGFfMi5Db250cmFjdE1ldGFkYXRhEjMK",
            "FnRvZGF5X2ZpbGxfY29tbWlzc2lvbnMYCSADKAsyEy5vcmRlcl8yLkNvbW1p",
            "c3Npb24i5gIKDE9wZW5Qb3NpdGlvbhIKCgJpZBgBIAIoERIWCgp1aW50MzJf",
            "cXR5GAIgASgNQgIYARIZCgNxdHkYDCABKAsyDC5jcWcuRGVjaW1hbBIVCg1w",
            "cmljZV9jb3JyZWN0GAMgAigBEhIKCnRyYWRlX2RhdGUYBCACKBISFgoOc3Rh",
            "dGVtZW50X2RhdGUYBSACKBISGgoOdHJhZGVfdXRjX3RpbWUYBiABKBJCAhgB",
            "EjcKE3RyYWRlX3V0Y190aW1lc3RhbXAYCCABKAsyGi5nb29nbGUucHJvdG9i",
            "dWYuVGltZXN0YW1wEhUKDWlzX2FnZ3JlZ2F0ZWQYByACKAgSEAoIaXNfc2hv",
            "cnQYCSACKAgSGwoMaXNfeWVzdGVyZGF5GAogASgIOgVmYWxzZRIYChBzcGVj",
            "dWxhdGlvbl90eXBlGAsgASgNEh8KF3Bvc2l0aW9uX2V4ZWN1dGlvbl90eXBl",
            "GA0gASgNIngKFVB1cmNoYXNlQW5kU2FsZXNHcm91cBIKCgJpZBgBIAIoERIc",
            "ChRyZWFsaXplZF9wcm9maXRfbG9zcxgCIAIoARI1Cg5tYXRjaGVkX3RyYWRl",
            "cxgDIAMoCzIdLnRyYWRlX3JvdXRpbmdfMi5NYXRjaGVkVHJhZGUi5AIKDE1h",
            "dGNoZWRUcmFkZRIWCgp1aW50MzJfcXR5GAEgASgNQgIYARIZCgNxdHkYDCAB",
            "KAsyDC5jcWcuRGVjaW1hbBIQCghpc19zaG9ydBgCIAEoCBINCgVwcmljZRgD",
            "IAIoARISCgp0cmFkZV9kYXRlGAQgAigSEhYKDnN0YXRlbWVudF9kYXRlGAUg",
            "AigSEhoKDnRyYWRlX3V0Y190aW1lGAYgASgSQgIYARI3ChN0cmFkZV91dGNf",
            "dGltZXN0YW1wGAggASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBIV",
            "Cg1pc19hZ2dyZWdhdGVkGAcgAigIEhsKDGlzX3llc3RlcmRheRgJIAEoCDoF",
            "ZmFsc2USEAoIaXNfY2xvc2UYCiABKAgSGAoQc3BlY3VsYXRpb25fdHlwZRgL",
            "IAEoDRIfChdwb3NpdGlvbl9leGVjdXRpb25fdHlwZRgNIAEoDSKoAgoQQ29s",
            "bGF0ZXJhbFN0YXR1cxIYChBzdWJzY3JpcHRpb25faWRzGAEgAygNEhMKC2lz",
            "X3NuYXBzaG90GAIgASgIEhIKCmFjY291bnRfaWQYAyACKBESEAoIY3VycmVu",
            "Y3kYBCACKAkSFAoMdG90YWxfbWFyZ2luGAUgAigBEhcKD3Bvc2l0aW9uX21h",
            "cmdpbhgLIAEoARIYChBwdXJjaGFzaW5nX3Bvd2VyGAYgAigBEgsKA290ZRgH",
            "IAEoARILCgNtdm8YCCABKAESCwoDbXZmGAogASgBEhUKDW1hcmdpbl9jcmVk",
            "aXQYCSABKAESOAoUc3RhdHVzX3V0Y190aW1lc3RhbXAYDCABKAsyGi5nb29n",
            "bGUucHJvdG9idWYuVGltZXN0YW1wIuYIChRBY2NvdW50U3VtbWFyeVN0YXR1",
            "cxIYChBzdWJzY3JpcHRpb25faWRzGAEgAygNEhMKC2lzX3NuYXBzaG90GAIg",
            "ASgIEhIKCmFjY291bnRfaWQYAyABKBESEAoIY3VycmVuY3kYBCABKAkSFgoO",
            "Y2xlYXJlZF9maWVsZHMYBSADKA0SFQoNZmFpbGVkX2ZpZWxkcxggIAMoDRIP",
            "CgdkZWxldGVkGB8gASgIEhQKDHRvdGFsX21hcmdpbhgGIAEoARIXCg9wb3Np",
            "dGlvbl9tYXJnaW4YByABKAESJQodbm9fbXVsdGlwbGllcl9wb3NpdGlvbl9t",
            "YXJnaW4YISABKAESGAoQcHVyY2hhc2luZ19wb3dlchgIIAEoARILCgNvdGUY",
            "CSABKAESCwoDbXZvGAogASgBEgsKA212ZhgLIAEoARIVCg1tYXJnaW5fY3Jl",
            "ZGl0GAwgASgBEhMKC2Nhc2hfZXhjZXNzGA0gASgBEhcKD2N1cnJlbnRfYmFs",
            "YW5jZRgPIAEoARITCgtwcm9maXRfbG9zcxgQIAEoARIeChZ1bnJlYWxpemVk",
            "X3Byb2ZpdF9sb3NzGBEgASgBEhkKEXllc3RlcmRheV9iYWxhbmNlGBIgASgB",
            "EicKH3llc3RlcmRheV9uZXRfbGlxdWlkYXRpb25fdmFsdWUYIiABKAESFQoN",
            "eWVzdGVyZGF5X290ZRgYIAEoARIVCg15ZXN0ZXJkYXlfbXZvGBkgASgBEhwK",
            "FHllc3RlcmRheV9jb2xsYXRlcmFsGA4gASgBEhUKDW5ldF9jaGFuZ2VfcGMY",
            "GiABKAESIAoYbmV0X2xpcXVpZGF0aW9uX3ZhbHVlX3BjGCMgASgBEiYKEHRv",
            "dGFsX2ZpbGxlZF9xdHkYEyABKAsyDC5jcWcuRGVjaW1hbBIbChN0b3RhbF9m",
            "aWxsZWRfb3JkZXJzGBQgASgNEhsKE3RvdGFsX3BhcmtlZF9vcmRlcnMYHCAB",
            "KA0SHAoUdG90YWxfd29ya2luZ19vcmRlcnMYHSABKA0SLQoXbG9uZ19vcGVu",
            "X3Bvc2l0aW9uc19xdHkYFSABKAsyDC5jcWcuRGVjaW1hbBIuChhzaG9ydF9v",
            "cGVuX3Bvc2l0aW9uc19xdHkYFiABKAsyDC5jcWcuRGVjaW1hbBIyCiptaW5f",
            "ZGF5c190aWxsX3Bvc2l0aW9uX2NvbnRyYWN0X2V4cGlyYXRpb24YFyABKA0S",
            "HgoWcHVyY2hhc2luZ19wb3dlcl9saW1pdBgbIAEoARIWCg5vcHRpb25fcHJl",
            "bWl1bRgeIAEoARItCiV5ZXN0ZXJkYXlfb2xkZXN0X21hcmdpbl9jYWxsX2Fn",
            "ZV9kYXlzGCQgASgNEjAKKHllc3RlcmRheV90b3RhbF9vdXRzdGFuZGluZ19t",
            "YXJnaW5fY2FsbHMYJSABKAESFwoPZ3Jvd3RoX2RyYXdkb3duGCYgASgBEhoK",
            "Emdyb3d0aF9kcmF3ZG93bl9wYxgnIAEoASKsAQoWRXhjaGFuZ2VQb3NpdGlv",
            "blN0YXR1cxIYChBzdWJzY3JpcHRpb25faWRzGAEgAygNEhMKC2lzX3NuYXBz",
            "aG90GAIgASgIEhkKC2lzX2NvbXBsZXRlGAMgASgIOgR0cnVlEhIKCmFjY291",
            "bnRfaWQYBCABKBESNAoJcG9zaXRpb25zGAUgAygLMiEudHJhZGVfcm91dGlu",
            "Z18yLkV4Y2hhbmdlUG9zaXRpb24i2wEKEEV4Y2hhbmdlUG9zaXRpb24SEwoL",
            "aXNfc25hcHNob3QYASABKAgSEwoLY29udHJhY3RfaWQYAiABKA0SHAoUcmVh",
            "bGl6ZWRfcHJvZml0X2xvc3MYAyABKAESPQoOb3Blbl9wb3NpdGlvbnMYBCAD",
            "KAsyJS50cmFkZV9yb3V0aW5nXzIuRXhjaGFuZ2VPcGVuUG9zaXRpb24SQAoQ",
            "ZXh0cmFfYXR0cmlidXRlcxgFIAMoCzImLnRyYWRlX3JvdXRpbmdfMi5BY2Nv",
            "dW50RXh0cmFBdHRyaWJ1dGUioAEKFEV4Y2hhbmdlT3BlblBvc2l0aW9uEgoK",
            "AmlkGAEgASgJEhAKCGlzX3Nob3J0GAIgASgIEhkKA3F0eRgDIAEoCzIMLmNx",
            "Zy5EZWNpbWFsEg0KBXByaWNlGAQgASgBEkAKEGV4dHJhX2F0dHJpYnV0ZXMY",
            "BSADKAsyJi50cmFkZV9yb3V0aW5nXzIuQWNjb3VudEV4dHJhQXR0cmlidXRl",
            "IpYBChVFeGNoYW5nZUJhbGFuY2VTdGF0dXMSGAoQc3Vic2NyaXB0aW9uX2lk",
            "cxgBIAMoDRITCgtpc19zbmFwc2hvdBgCIAEoCBISCgphY2NvdW50X2lkGAMg",
            "ASgREjoKCGJhbGFuY2VzGAQgAygLMigudHJhZGVfcm91dGluZ18yLkV4Y2hh",
            "bmdlQ3VycmVuY3lCYWxhbmNlIoMBChdFeGNoYW5nZUN1cnJlbmN5QmFsYW5j",
            "ZRIQCghjdXJyZW5jeRgBIAEoCRIUCgxjYXNoX2JhbGFuY2UYAiABKAESQAoQ",
            "ZXh0cmFfYXR0cmlidXRlcxgDIAMoCzImLnRyYWRlX3JvdXRpbmdfMi5BY2Nv",
            "dW50RXh0cmFBdHRyaWJ1dGUiSgoVQWNjb3VudEV4dHJhQXR0cmlidXRlEgwK",
            "BG5hbWUYASABKAkSFAoMZGlzcGxheV9uYW1lGAIgASgJEg0KBXZhbHVlGAMg",
            "ASgJIsYCChdIaXN0b3JpY2FsT3JkZXJzUmVxdWVzdBIRCglmcm9tX2RhdGUY",
            "ASACKBISDwoHdG9fZGF0ZRgCIAEoEhITCgthY2NvdW50X2lkcxgDIAMoERIc",
            "ChRpbmNsdWRlX2Nyb3NzX29yZGVycxgEIAEoCBJDChVvcmRlcl9zbmFwc2hv",
            "dF9maWx0ZXIYBSABKAsyJC50cmFkZV9yb3V0aW5nXzIuT3JkZXJTbmFwc2hv",
            "dEZpbHRlchIeChZtYXhfb3JkZXJfc3RhdHVzX2NvdW50GAYgASgNEiQKHG1h",
            "eF90cmFuc2FjdGlvbl9zdGF0dXNfY291bnQYByABKA0SHQoVcGFyZW50X2No",
            "YWluX29yZGVyX2lkGAggASgJEioKImluY2x1ZGVfYWxnb19zdHJhdGVneV9j",
            "aGlsZF9vcmRlcnMYCSABKAgilAEKFkhpc3RvcmljYWxPcmRlcnNSZXBvcnQS",
            "LAoOb3JkZXJfc3RhdHVzZXMYASADKAsyFC5vcmRlcl8yLk9yZGVyU3RhdHVz",
            "EiIKGm9yZGVyX3N0YXR1c19saW1pdF9yZWFjaGVkGAIgASgIEigKIHRyYW5z",
            "YWN0aW9uX3N0YXR1c19saW1pdF9yZWFjaGVkGAMgASgIIkAKKUJyb2tlcmFn",
            "ZVRyYWRpbmdGZWF0dXJlRW50aXRsZW1lbnRSZXF1ZXN0EhMKC2FjY291bnRf",
            "aWRzGAEgAygRIoEBCihCcm9rZXJhZ2VUcmFkaW5nRmVhdHVyZUVudGl0bGVt",
            "ZW50UmVwb3J0ElUKHHRyYWRpbmdfZmVhdHVyZV9lbnRpdGxlbWVudHMYASAD",
            "KAsyLy50cmFkZV9yb3V0aW5nXzIuVHJhZGluZ0ZlYXR1cmVFbnRpdGxlbWVu",
            "dEVudHJ5IkkKHlRyYWRpbmdGZWF0dXJlRW50aXRsZW1lbnRFbnRyeRISCgph",
            "Y2NvdW50X2lkGAEgASgREhMKC2VudGl0bGVtZW50GAIgASgNIiUKI0NhcmVB",
            "dXRvQWN0aXZhdGlvblBhcmFtZXRlcnNSZXF1ZXN0ImcKIkNhcmVBdXRvQWN0",
            "aXZhdGlvblBhcmFtZXRlcnNSZXBvcnQSQQoKcGFyYW1ldGVycxgBIAMoCzIt",
            "LnRyYWRlX3JvdXRpbmdfMi5DYXJlQXV0b0FjdGl2YXRpb25QYXJhbWV0ZXJz",
            "IoQBChxDYXJlQXV0b0FjdGl2YXRpb25QYXJhbWV0ZXJzEjcKL2lzX2N1cnJl",
            "bnRfdXNlcl9yZXNwb25zaWJsZV9mb3JfYXV0b19hY3RpdmF0aW9uGAEgASgI",
            "EhQKDGJyb2tlcmFnZV9pZBgCIAEoDRIVCg1tYXhfb3JkZXJfcXR5GAMgASgN",
            "Ih4KHEFjY291bnRSaXNrUGFyYW1ldGVyc1JlcXVlc3QiZgobQWNjb3VudFJp",
            "c2tQYXJhbWV0ZXJzUmVwb3J0EkcKF2FjY291bnRfcmlza19wYXJhbWV0ZXJz",
            "GAEgAygLMiYudHJhZGVfcm91dGluZ18yLkFjY291bnRSaXNrUGFyYW1ldGVy",
            "cyJQChVBY2NvdW50Umlza1BhcmFtZXRlcnMSEgoKYWNjb3VudF9pZBgBIAEo",
            "ERIjCht1c2VfcmVhbHRpbWVfY3VycmVuY3lfcmF0ZXMYAiABKAgqfwoQR3Jv",
            "dXBBY2NvdW50Um9sZRIiCh5HUk9VUF9BQ0NPVU5UX1JPTEVfVU5TUEVDSUZJ",
            "RUQQABIjCh9HUk9VUF9BQ0NPVU5UX1JPTEVfTUFJTl9BQ0NPVU5UEAESIgoe",
            "R1JPVVBfQUNDT1VOVF9ST0xFX1NVQl9BQ0NPVU5UEAIqYQoVUG9zaXRpb25F",
            "eGVjdXRpb25UeXBlEiMKH1BPU0lUSU9OX0VYRUNVVElPTl9UWVBFX1JFR1VM",
            "QVIQABIjCh9QT1NJVElPTl9FWEVDVVRJT05fVFlQRV9BU1NVTUVEEAEq7gQK",
            "GVRyYWRpbmdGZWF0dXJlRW50aXRsZW1lbnQSSgpGVFJBRElOR19GRUFUVVJF",
            "X0VOVElUTEVNRU5UX0RJU0FMTE9XX1NLSVBfTk9OX0ZBU1RfQ0xJQ0tfQ09O",
            "RklSTUFUSU9OUxADEk4KSlRSQURJTkdfRkVBVFVSRV9FTlRJVExFTUVOVF9E",
            "SVNBTExPV19TS0lQX05PTl9ERFRfRkFTVF9DTElDS19DT05GSVJNQVRJT05T",
            "EAQSMQotVFJBRElOR19GRUFUVVJFX0VOVElUTEVNRU5UX0RJU0FMTE9XX0hF",
            "QURTX1VQEAUSMwovVFJBRElOR19GRUFUVVJFX0VOVElUTEVNRU5UX0RJU0FM",
            "TE9XX09SREVSX1ZJRVcQBhI+CjpUUkFESU5HX0ZFQVRVUkVfRU5USVRMRU1F",
            "TlRfRElTQUxMT1dfUkVTUE9OU0lWRV9ET01fVFJBREVSEAgSOwo3VFJBRElO",
            "R19GRUFUVVJFX0VOVElUTEVNRU5UX0RJU0FMTE9XX0RZTkFNSUNfRE9NX1RS",
            "QURFUhAJEjwKOFRSQURJTkdfRkVBVFVSRV9FTlRJVExFTUVOVF9ESVNBTExP",
            "V19CVVlfU0VMTF9GQVNUX0NMSUNLEAsSSgpGVFJBRElOR19GRUFUVVJFX0VO",
            "VElUTEVNRU5UX0RJU0FMTE9XX1NLSVBfRERUX0ZBU1RfQ0xJQ0tfQ09ORklS",
            "TUFUSU9OUxAMEkYKQlRSQURJTkdfRkVBVFVSRV9FTlRJVExFTUVOVF9ESVNB",
            "TExPV19TS0lQX0ZPUkNFX09SREVSX0NPTkZJUk1BVElPThAN"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Metadata2.Metadata2Reflection.Descriptor, global::Order2.Order2Reflection.Descriptor, global::Quarevia.DecimalReflection.Descriptor, global::Shared1.Shared1Reflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::TradeRouting2.GroupAccountRole), typeof(global::TradeRouting2.PositionExecutionType), typeof(global::TradeRouting2.TradingFeatureEntitlement), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.TradeSubscription), global::TradeRouting2.TradeSubscription.Parser, new[]{ "Id", "SubscriptionScopes", "PublicationType", "AccountIds", "SalesSeriesNumber", "BrokerageId", "Subscribe", "LastOrderUpdateUtcTime", "LastOrderUpdateUtcTimestamp", "SkipOrdersSnapshot", "ConfirmedPositionsOnly", "MatchingAlgorithm", "MatchIntradayFirst", "HistoricalMatchingAlgorithm", "IncludeCrossOrders", "IncludeAlgoStrategyChildOrders", "OrderSnapshotFilter", "AccountSummaryParameters" }, null, new[]{ typeof(global::TradeRouting2.TradeSubscription.Types.SubscriptionScope), typeof(global::TradeRouting2.TradeSubscription.Types.PublicationType), typeof(global::TradeRouting2.TradeSubscription.Types.MatchingAlgorithm) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.TradeSubscriptionStatus), global::TradeRouting2.TradeSubscriptionStatus.Parser, new[]{ "Id", "StatusCode", "TextMessage", "Details" }, null, new[]{ typeof(global::TradeRouting2.TradeSubscriptionStatus.Types.StatusCode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.TradeSnapshotCompletion), global::TradeRouting2.TradeSnapshotCompletion.Parser, new[]{ "SubscriptionId", "SubscriptionScopes" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.AccountSummaryParameters), global::TradeRouting2.AccountSummaryParameters.Parser, new[]{ "RequestedFields", "AccountFilter" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.OrderSnapshotFilter), global::TradeRouting2.OrderSnapshotFilter.Parser, new[]{ "OrderStatuses", "TransactionStatusFilter", "OrderTypes" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.TransactionStatusFilter), global::TradeRouting2.TransactionStatusFilter.Parser, new[]{ "SkipTransactions", "TransactionStatuses" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.AccountFilter), global::TradeRouting2.AccountFilter.Parser, new[]{ "ExcludeOmnibus", "ExcludeGroupMember", "ReincludeAccumulatedGroupMember", "ExcludeNonDerivative", "ExcludeClearedWithZeroedPositions", "ExcludeClearedWithZeroedBalances", "ExcludeManaged", "GroupAccountFilter" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.GroupAccountFilter), global::TradeRouting2.GroupAccountFilter.Parser, new[]{ "AllowedAccountRole", "AllowedGroupType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.PositionStatus), global::TradeRouting2.PositionStatus.Parser, new[]{ "SubscriptionIds", "IsSnapshot", "AccountId", "ContractId", "IsShortOpenPosition", "OpenPositions", "PurchaseAndSalesGroups", "ContractMetadata", "TodayFillCommissions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.OpenPosition), global::TradeRouting2.OpenPosition.Parser, new[]{ "Id", "Uint32Qty", "Qty", "PriceCorrect", "TradeDate", "StatementDate", "TradeUtcTime", "TradeUtcTimestamp", "IsAggregated", "IsShort", "IsYesterday", "SpeculationType", "PositionExecutionType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.PurchaseAndSalesGroup), global::TradeRouting2.PurchaseAndSalesGroup.Parser, new[]{ "Id", "RealizedProfitLoss", "MatchedTrades" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.MatchedTrade), global::TradeRouting2.MatchedTrade.Parser, new[]{ "Uint32Qty", "Qty", "IsShort", "Price", "TradeDate", "StatementDate", "TradeUtcTime", "TradeUtcTimestamp", "IsAggregated", "IsYesterday", "IsClose", "SpeculationType", "PositionExecutionType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.CollateralStatus), global::TradeRouting2.CollateralStatus.Parser, new[]{ "SubscriptionIds", "IsSnapshot", "AccountId", "Currency", "TotalMargin", "PositionMargin", "PurchasingPower", "Ote", "Mvo", "Mvf", "MarginCredit", "StatusUtcTimestamp" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.AccountSummaryStatus), global::TradeRouting2.AccountSummaryStatus.Parser, new[]{ "SubscriptionIds", "IsSnapshot", "AccountId", "Currency", "ClearedFields", "FailedFields", "Deleted", "TotalMargin", "PositionMargin", "NoMultiplierPositionMargin", "PurchasingPower", "Ote", "Mvo", "Mvf", "MarginCredit", "CashExcess", "CurrentBalance", "ProfitLoss", "UnrealizedProfitLoss", "YesterdayBalance", "YesterdayNetLiquidationValue", "YesterdayOte", "YesterdayMvo", "YesterdayCollateral", "NetChangePc", "NetLiquidationValuePc", "TotalFilledQty", "TotalFilledOrders", "TotalParkedOrders", "TotalWorkingOrders", "LongOpenPositionsQty", "ShortOpenPositionsQty", "MinDaysTillPositionContractExpiration", "PurchasingPowerLimit", "OptionPremium", "YesterdayOldestMarginCallAgeDays", "YesterdayTotalOutstandingMarginCalls", "GrowthDrawdown", "GrowthDrawdownPc" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.ExchangePositionStatus), global::TradeRouting2.ExchangePositionStatus.Parser, new[]{ "SubscriptionIds", "IsSnapshot", "IsComplete", "AccountId", "Positions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.ExchangePosition), global::TradeRouting2.ExchangePosition.Parser, new[]{ "IsSnapshot", "ContractId", "RealizedProfitLoss", "OpenPositions", "ExtraAttributes" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.ExchangeOpenPosition), global::TradeRouting2.ExchangeOpenPosition.Parser, new[]{ "Id", "IsShort", "Qty", "Price", "ExtraAttributes" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.ExchangeBalanceStatus), global::TradeRouting2.ExchangeBalanceStatus.Parser, new[]{ "SubscriptionIds", "IsSnapshot", "AccountId", "Balances" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.ExchangeCurrencyBalance), global::TradeRouting2.ExchangeCurrencyBalance.Parser, new[]{ "Currency", "CashBalance", "ExtraAttributes" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.AccountExtraAttribute), global::TradeRouting2.AccountExtraAttribute.Parser, new[]{ "Name", "DisplayName", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.HistoricalOrdersRequest), global::TradeRouting2.HistoricalOrdersRequest.Parser, new[]{ "FromDate", "ToDate", "AccountIds", "IncludeCrossOrders", "OrderSnapshotFilter", "MaxOrderStatusCount", "MaxTransactionStatusCount", "ParentChainOrderId", "IncludeAlgoStrategyChildOrders" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.HistoricalOrdersReport), global::TradeRouting2.HistoricalOrdersReport.Parser, new[]{ "OrderStatuses", "OrderStatusLimitReached", "TransactionStatusLimitReached" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.BrokerageTradingFeatureEntitlementRequest), global::TradeRouting2.BrokerageTradingFeatureEntitlementRequest.Parser, new[]{ "AccountIds" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.BrokerageTradingFeatureEntitlementReport), global::TradeRouting2.BrokerageTradingFeatureEntitlementReport.Parser, new[]{ "TradingFeatureEntitlements" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.TradingFeatureEntitlementEntry), global::TradeRouting2.TradingFeatureEntitlementEntry.Parser, new[]{ "AccountId", "Entitlement" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.CareAutoActivationParametersRequest), global::TradeRouting2.CareAutoActivationParametersRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.CareAutoActivationParametersReport), global::TradeRouting2.CareAutoActivationParametersReport.Parser, new[]{ "Parameters" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.CareAutoActivationParameters), global::TradeRouting2.CareAutoActivationParameters.Parser, new[]{ "IsCurrentUserResponsibleForAutoActivation", "BrokerageId", "MaxOrderQty" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.AccountRiskParametersRequest), global::TradeRouting2.AccountRiskParametersRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.AccountRiskParametersReport), global::TradeRouting2.AccountRiskParametersReport.Parser, new[]{ "AccountRiskParameters" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::TradeRouting2.AccountRiskParameters), global::TradeRouting2.AccountRiskParameters.Parser, new[]{ "AccountId", "UseRealtimeCurrencyRates" }, null, null, null, null)
          }));
    }
    #endregion
  }
}
#endregion Designer generated code
