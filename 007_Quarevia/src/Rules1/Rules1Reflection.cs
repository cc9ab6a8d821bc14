#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

  /// <summary>Holder for reflection information generated from WebAPI/rules_1.proto</summary>
  public static class Rules1Reflection {

    #region Descriptor
    /// <summary>File descriptor for WebAPI/rules_1.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The getter only returns the cached field and never builds anything itself. C# runs the
      // static constructor before the first access to any static member, so by the time this
      // getter runs the field has already been assigned. Every read therefore returns the same
      // FileDescriptor instance, and callers may compare descriptors by reference. If the
      // constructor failed, this getter is never reached: the type initializer exception surfaces
      // instead.
      get { return descriptor; }
    }
    /// <summary>
    /// This is the single shared descriptor for the file. The static constructor assigns it exactly
    /// once, and no shown code writes it again. It is private, so outside code reaches it only
    /// through the read-only Descriptor property and cannot replace it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this static constructor at most once per application domain. Other threads
    /// that touch the class while it runs block until it finishes, so initialization needs no
    /// explicit locking. If anything inside throws, for example a malformed base64 chunk or a
    /// dependency that fails to load, the runtime wraps the error in a TypeInitializationException.
    /// After that, every later access to this class throws again rather than retrying, so a mistake
    /// here disables all Rules1 reflection for the life of the process.
    /// </summary>
    static Rules1Reflection() {
      // The quoted pieces mean something only once joined. string.Concat glues them into one
      // base64 string, and the chunk boundaries carry no meaning, so an edit must keep the full
      // joined text valid rather than any single piece. Convert.FromBase64String throws a
      // FormatException when the joined length is not a multiple of four or when it meets a
      // character outside the base64 alphabet. The decoded bytes must form a complete serialized
      // file descriptor, because the next step parses them as one.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRXZWJBUEkvcnVsZXNfMS5wcm90bxIHcnVsZXNfMRoVY29tbW9uL3NoYXJl",
            "ZF8xLnByb3RvGh9nb29nbGUvcHJvdG9idWYvdGltZXN0YW1wLnByb3RvIrIF",
            "CgtSdWxlUmVxdWVzdBISCgpyZXF1ZXN0X2lkGAEgAigJEhEKCXN1YnNjcmli",
            "ZRgKIAEoCBIxChBzZXRfcnVsZV9yZXF1ZXN0GAIgASgLMhcucnVsZXNfMS5T",
            "ZXRSdWxlUmVxdWVzdBI3ChNtb2RpZnlfcnVsZV9yZXF1ZXN0GAwgASgLMhou",
            "cnVsZXNfMS5Nb2RpZnlSdWxlUmVxdWVzdBI3ChNkZWxldGVfcnVsZV9yZXF1",
            "ZXN0GAMgASgLMhoucnVsZXNfMS5EZWxldGVSdWxlUmVxdWVzdBIzChFydWxl",
            "X2xpc3RfcmVxdWVzdBgEIAEoCzIYLnJ1bGVzXzEuUnVsZUxpc3RSZXF1ZXN0",
            "EkQKGnJ1bGVfZXZlbnRfaGlzdG9yeV9yZXF1ZXN0GAUgASgLMiAucnVsZXNf",
            "MS5SdWxlRXZlbnRIaXN0b3J5UmVxdWVzdBI/ChdydWxlX2V2ZW50X3N1YnNj",
            "cmlwdGlvbhgJIAEoCzIeLnJ1bGVzXzEuUnVsZUV2ZW50U3Vic2NyaXB0aW9u",
            "EmIKKmNyZWF0ZV9vcl9tb2RpZnlfZGVzdGluYXRpb25fZ3JvdXBfcmVxdWVz",
            "dBgGIAEoCzIuLnJ1bGVzXzEuQ3JlYXRlT3JNb2RpZnlEZXN0aW5hdGlvbkdy",
            "b3VwUmVxdWVzdBJMCh5kZXN0aW5hdGlvbl9ncm91cF9saXN0X3JlcXVlc3QY",
            "CCABKAsyJC5ydWxlc18xLkRlc3RpbmF0aW9uR3JvdXBMaXN0UmVxdWVzdBJj",
            "Cip1cGRhdGVfZGVzdGluYXRpb25fZXhwaXJhdGlvbl90aW1lX3JlcXVlc3QY",
            "CyABKAsyLy5ydWxlc18xLlVwZGF0ZURlc3RpbmF0aW9uRXhwaXJhdGlvblRp",
            "bWVSZXF1ZXN0SgQIBxAIIv0GCgpSdWxlUmVzdWx0EhIKCnJlcXVlc3RfaWQY",
            "ASACKAkSEwoLcmVzdWx0X2NvZGUYAiACKA0SHwoHZGV0YWlscxgDIAEoCzIO",
            "LnNoYXJlZF8xLlRleHQSLwoPc2V0X3J1bGVfcmVzdWx0GAQgASgLMhYucnVs",
            "ZXNfMS5TZXRSdWxlUmVzdWx0EjUKEm1vZGlmeV9ydWxlX3Jlc3VsdBgNIAEo",
            "CzIZLnJ1bGVzXzEuTW9kaWZ5UnVsZVJlc3VsdBI1ChJkZWxldGVfcnVsZV9y",
            "ZXN1bHQYBSABKAsyGS5ydWxlc18xLkRlbGV0ZVJ1bGVSZXN1bHQSMQoQcnVs",
            "ZV9saXN0X3Jlc3VsdBgGIAEoCzIXLnJ1bGVzXzEuUnVsZUxpc3RSZXN1bHQS",
            "QgoZcnVsZV9ldmVudF9oaXN0b3J5X3Jlc3VsdBgHIAEoCzIfLnJ1bGVzXzEu",
            "UnVsZUV2ZW50SGlzdG9yeVJlc3VsdBJMCh5ydWxlX2V2ZW50X3N1YnNjcmlw",
            "dGlvbl9zdGF0dXMYCyABKAsyJC5ydWxlc18xLlJ1bGVFdmVudFN1YnNjcmlw",
            "dGlvblN0YXR1cxJgCiljcmVhdGVfb3JfbW9kaWZ5X2Rlc3RpbmF0aW9uX2dy",
            "b3VwX3Jlc3VsdBgIIAEoCzItLnJ1bGVzXzEuQ3JlYXRlT3JNb2RpZnlEZXN0",
            "aW5hdGlvbkdyb3VwUmVzdWx0EkoKHWRlc3RpbmF0aW9uX2dyb3VwX2xpc3Rf",
            "cmVzdWx0GAogASgLMiMucnVsZXNfMS5EZXN0aW5hdGlvbkdyb3VwTGlzdFJl",
            "c3VsdBJhCil1cGRhdGVfZGVzdGluYXRpb25fZXhwaXJhdGlvbl90aW1lX3Jl",
            "c3VsdBgMIAEoCzIuLnJ1bGVzXzEuVXBkYXRlRGVzdGluYXRpb25FeHBpcmF0",
            "aW9uVGltZVJlc3VsdCKpAQoKUmVzdWx0Q29kZRIXChNSRVNVTFRfQ09ERV9T",
            "VUNDRVNTEAASGgoWUkVTVUxUX0NPREVfU1VCU0NSSUJFRBABEhcKE1JFU1VM",
            "VF9DT0RFX0RST1BQRUQQAhIWChJSRVNVTFRfQ09ERV9VUERBVEUQAxIcChhS",
            "RVNVTFRfQ09ERV9ESVNDT05ORUNURUQQBBIXChNSRVNVTFRfQ09ERV9GQUlM",
            "VVJFEGVKBAgJEAoixgIKDlJ1bGVEZWZpbml0aW9uEg8KB3J1bGVfaWQYASAC",
            "KAkSEQoJcnVsZV90YWdzGAIgAygJEiAKB2FjdGlvbnMYBCADKAsyDy5ydWxl",
            "c18xLkFjdGlvbhIxChBvcmRlcl9ldmVudF9ydWxlGAUgASgLMhcucnVsZXNf",
            "MS5PcmRlckV2ZW50UnVsZRIuCg5jb25kaXRpb25fcnVsZRgHIAEoCzIWLnJ1",
            "bGVzXzEuQ29uZGl0aW9uUnVsZRIVCgdlbmFibGVkGAYgASgIOgR0cnVlEigK",
            "CmF0dHJpYnV0ZXMYCCADKAsyFC5zaGFyZWRfMS5OYW1lZFZhbHVlEg8KB2Rl",
            "bGV0ZWQYCSABKAgSMwoPZXhwaXJhdGlvbl90aW1lGAogASgLMhouZ29vZ2xl",
            "LnByb3RvYnVmLlRpbWVzdGFtcEoECAMQBCJ7CgZBY3Rpb24SKwoMZGVzdGlu",
            "YXRpb25zGAQgAygLMhUuc2hhcmVkXzEuRGVzdGluYXRpb24SHAoUZGVzdGlu",
            "YXRpb25fZ3JvdXBfaWQYBSABKAkSJgoHZ29fZmxhdBgGIAEoCzIVLnJ1bGVz",
            "XzEuR29GbGF0QWN0aW9uIg4KDEdvRmxhdEFjdGlvbiKfAQoOT3JkZXJFdmVu",
            "dFJ1bGUSFwoLYWNjb3VudF9pZHMYASADKBFCAhgBEhYKDm9yZGVyX3N0YXR1",
            "c2VzGAIgAygNEhwKFHRyYW5zYWN0aW9uX3N0YXR1c2VzGAMgAygNEioKB2Zp",
            "bHRlcnMYBCADKAsyGS5ydWxlc18xLk9yZGVyRXZlbnRGaWx0ZXISEgoKZGlh",
            "bGVjdF9pZBgFIAEoCSLdAgoNQ29uZGl0aW9uUnVsZRIXCg90cmlnZ2VyaW5n",
            "X3R5cGUYASABKA0SJwoKZXhwcmVzc2lvbhgCIAIoCzITLnJ1bGVzXzEuRXhw",
            "cmVzc2lvbhIxChJub3RpZmljYXRpb25fdGl0bGUYAyABKAsyFS5ydWxlc18x",
            "LlRlbXBsYXRlVGV4dBIwChFub3RpZmljYXRpb25fYm9keRgEIAEoCzIVLnJ1",
            "bGVzXzEuVGVtcGxhdGVUZXh0EhoKEnN1cHByZXNzaW9uX3BlcmlvZBgFIAEo",
            "DRI/ChdhY2NvdW50X3J1bGVfcGFyYW1ldGVycxgGIAEoCzIeLnJ1bGVzXzEu",
            "QWNjb3VudFJ1bGVQYXJhbWV0ZXJzIkgKDlRyaWdnZXJpbmdUeXBlEhwKGFRS",
            "SUdHRVJJTkdfVFlQRV9PTkVfVElNRRAAEhgKFFRSSUdHRVJJTkdfVFlQRV9B",
            "VVRPEAEiUwoVQWNjb3VudFJ1bGVQYXJhbWV0ZXJzEjoKMnJlc3RyaWN0X3J1",
            "bGVfdG9fbWFpbl9hY2NvdW50c19vZl9jb19tYXJnaW5fZ3JvdXBzGAEgASgI",
            "IhwKDFRlbXBsYXRlVGV4dBIMCgR0ZXh0GAEgASgJIt4DCgpFeHByZXNzaW9u",
            "EhIKCG9wZXJhdG9yGAEgASgNSAASEgoIZnVuY3Rpb24YBCABKAlIABImCgxs",
            "ZWZ0X29wZXJhbmQYAiABKAsyEC5ydWxlc18xLk9wZXJhbmQSJwoNcmlnaHRf",
            "b3BlcmFuZBgDIAEoCzIQLnJ1bGVzXzEuT3BlcmFuZBIjCglhcmd1bWVudHMY",
            "BSADKAsyEC5ydWxlc18xLk9wZXJhbmQingIKCE9wZXJhdG9yEhAKDE9QRVJB",
            "VE9SX0FERBAAEhUKEU9QRVJBVE9SX1NVQlRSQUNUEAESFQoRT1BFUkFUT1Jf",
            "TVVMVElQTFkQAhITCg9PUEVSQVRPUl9ESVZJREUQAxIRCg1PUEVSQVRPUl9M",
            "RVNTEAoSFwoTT1BFUkFUT1JfTEVTU19FUVVBTBALEhIKDk9QRVJBVE9SX0VR",
            "VUFMEAwSFgoST1BFUkFUT1JfTk9UX0VRVUFMEBISGgoWT1BFUkFUT1JfR1JF",
            "QVRFUl9FUVVBTBANEhQKEE9QRVJBVE9SX0dSRUFURVIQDhIQCgxPUEVSQVRP",
            "Ul9OT1QQDxIQCgxPUEVSQVRPUl9BTkQQEBIPCgtPUEVSQVRPUl9PUhARQhEK",
            "D2V4cHJlc3Npb25fdHlwZSLpAQoHT3BlcmFuZBInCgpleHByZXNzaW9uGAEg",
            "ASgLMhMucnVsZXNfMS5FeHByZXNzaW9uEiMKCGNvbnN0YW50GAIgASgLMhEu",
            "cnVsZXNfMS5Db25zdGFudBIwCg9tYXJrZXRfdmFyaWFibGUYAyABKAsyFy5y",
            "dWxlc18xLk1hcmtldFZhcmlhYmxlEjIKEGFjY291bnRfdmFyaWFibGUYBCAB",
            "KAsyGC5ydWxlc18xLkFjY291bnRWYXJpYWJsZRIqCgxzdHVkeV9zeW1ib2wY",
            "BSABKAsyFC5ydWxlc18xLlN0dWR5U3ltYm9sIjYKCENvbnN0YW50EhQKDGRv",
            "dWJsZV92YWx1ZRgBIAEoARIUCgxzdHJpbmdfdmFsdWUYAiABKAkilQIKDk1h",
            "cmtldFZhcmlhYmxlEg4KBnN5bWJvbBgBIAEoCRIMCgR0eXBlGAIgASgNIuQB",
            "CgRUeXBlEh4KGlRZUEVfTEFTVF9UUkFERV9ORVRfQ0hBTkdFEAESIQodVFlQ",
            "RV9MQVNUX1RSQURFX05FVF9DSEFOR0VfUEMQAhIZChVUWVBFX0xBU1RfVFJB",
            "REVfUFJJQ0UQAxIaChZUWVBFX0xBU1RfVFJBREVfVk9MVU1FEAQSHgoaVFlQ",
            "RV9DT05UUkFDVF9UT1RBTF9WT0xVTUUQBRIXChNUWVBFX0JJRF9BU0tfU1BS",
            "RUFEEAYSFAoQVFlQRV9UT0RBWVNfSElHSBAHEhMKD1RZUEVfVE9EQVlTX0xP",
            "VxAIIvkHCg9BY2NvdW50VmFyaWFibGUSDAoEdHlwZRgBIAEoDSLRBwoEVHlw",
            "ZRIUChBUWVBFX1VOU1BFQ0lGSUVEEAASFQoRVFlQRV9UT1RBTF9NQVJHSU4Q",
            "ARIYChRUWVBFX1BPU0lUSU9OX01BUkdJThACEiYKIlRZUEVfTk9fTVVMVElQ",
            "TElFUl9QT1NJVElPTl9NQVJHSU4QGxIZChVUWVBFX1BVUkNIQVNJTkdfUE9X",
            "RVIQAxIMCghUWVBFX09URRAEEhAKDFRZUEVfT1RFX1VQTBAaEigKJFRZUEVf",
            "T1BFTl9UUkFERV9MT1NTX1VOUkVBTElaRURfTE9TUxAFEgwKCFRZUEVfTVZP",
            "EAYSDAoIVFlQRV9OTFYQBxIMCghUWVBFX01WRhAIEhYKElRZUEVfTUFSR0lO",
            "X0NSRURJVBAJEhYKElRZUEVfTUFSR0lOX0VYQ0VTUxAKEhQKEFRZUEVfQ0FT",
            "SF9FWENFU1MQCxIYChRUWVBFX0NVUlJFTlRfQkFMQU5DRRANEhQKEFRZUEVf",
            "UFJPRklUX0xPU1MQDhIfChtUWVBFX1VOUkVBTElaRURfUFJPRklUX0xPU1MQ",
            "DxIXChNUWVBFX09URV9VUExfQU5EX1BMEBASGgoWVFlQRV9ZRVNURVJEQVlf",
            "QkFMQU5DRRAREigKJFRZUEVfWUVTVEVSREFZX05FVF9MSVFVSURBVElPTl9W",
            "QUxVRRAcEhYKElRZUEVfWUVTVEVSREFZX09URRAXEhYKElRZUEVfWUVTVEVS",
            "REFZX01WTxAYEh0KGVRZUEVfWUVTVEVSREFZX0NPTExBVEVSQUwQDBIWChJU",
            "WVBFX05FVF9DSEFOR0VfUEMQGRIhCh1UWVBFX05FVF9MSVFVSURBVElPTl9W",
            "QUxVRV9QQxAdEhkKFVRZUEVfVE9UQUxfRklMTEVEX1FUWRASEhwKGFRZUEVf",
            "VE9UQUxfRklMTEVEX09SREVSUxATEiAKHFRZUEVfTE9OR19PUEVOX1BPU0lU",
            "SU9OU19RVFkQFBIhCh1UWVBFX1NIT1JUX09QRU5fUE9TSVRJT05TX1FUWRAV",
            "EjMKL1RZUEVfTUlOX0RBWVNfVElMTF9QT1NJVElPTl9DT05UUkFDVF9FWFBJ",
            "UkFUSU9OEBYSLgoqVFlQRV9ZRVNURVJEQVlfT0xERVNUX01BUkdJTl9DQUxM",
            "X0FHRV9EQVlTEB4SMQotVFlQRV9ZRVNURVJEQVlfVE9UQUxfT1VUU1RBTkRJ",
            "TkdfTUFSR0lOX0NBTExTEB8SGAoUVFlQRV9HUk9XVEhfRFJBV0RPV04QIBIb",
            "ChdUWVBFX0dST1dUSF9EUkFXRE9XTl9QQxAhSgQIAhADIh0KC1N0dWR5U3lt",
            "Ym9sEg4KBnN5bWJvbBgBIAEoCSKMAgoJUnVsZUV2ZW50Eh0KBXRpdGxlGAEg",
            "ASgLMg4uc2hhcmVkXzEuVGV4dBIcCgRib2R5GAIgASgLMg4uc2hhcmVkXzEu",
            "VGV4dBIPCgdydWxlX2lkGAMgASgJEj8KF25vdGlmaWNhdGlvbl9wcm9wZXJ0",
            "aWVzGAQgAygLMh4uc2hhcmVkXzEuTm90aWZpY2F0aW9uUHJvcGVydHkSNgoS",
            "d2hlbl91dGNfdGltZXN0YW1wGAUgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRp",
            "bWVzdGFtcBIlCg1lcnJvcl9kZXRhaWxzGAYgASgLMg4uc2hhcmVkXzEuVGV4",
            "dBIRCglydWxlX3RhZ3MYByADKAkiNgoQT3JkZXJFdmVudEZpbHRlchITCgtm",
            "aWx0ZXJfdHlwZRgBIAEoDRINCgV2YWx1ZRgCIAEoCSJCCg5TZXRSdWxlUmVx",
            "dWVzdBIwCg9ydWxlX2RlZmluaXRpb24YASACKAsyFy5ydWxlc18xLlJ1bGVE",
            "ZWZpbml0aW9uIg8KDVNldFJ1bGVSZXN1bHQiXQoRTW9kaWZ5UnVsZVJlcXVl",
            "c3QSDwoHcnVsZV9pZBgBIAIoCRIgCgdhY3Rpb25zGAIgAygLMg8ucnVsZXNf",
            "MS5BY3Rpb24SFQoNcnVsZV9yZXZpc2lvbhgDIAEoBCISChBNb2RpZnlSdWxl",
            "UmVzdWx0IjsKEURlbGV0ZVJ1bGVSZXF1ZXN0Eg8KB3J1bGVfaWQYASACKAkS",
            "FQoNcnVsZV9yZXZpc2lvbhgCIAEoBCISChBEZWxldGVSdWxlUmVzdWx0IhcK",
            "D1J1bGVMaXN0UmVxdWVzdEoECAEQAiJYCg5SdWxlTGlzdFJlc3VsdBIxChBy",
            "dWxlX2RlZmluaXRpb25zGAEgAygLMhcucnVsZXNfMS5SdWxlRGVmaW5pdGlv",
            "bhITCgtpc19zbmFwc2hvdBgCIAEoCCKaAQoXUnVsZUV2ZW50SGlzdG9yeVJl",
            "cXVlc3QSNgoSZnJvbV91dGNfdGltZXN0YW1wGAEgASgLMhouZ29vZ2xlLnBy",
            "b3RvYnVmLlRpbWVzdGFtcBI0ChB0b191dGNfdGltZXN0YW1wGAIgASgLMhou",
            "Z29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBIRCglydWxlX3RhZ3MYAyADKAki",
            "UwoWUnVsZUV2ZW50SGlzdG9yeVJlc3VsdBInCgtydWxlX2V2ZW50cxgBIAMo",
            "CzISLnJ1bGVzXzEuUnVsZUV2ZW50EhAKCGNvbXBsZXRlGAIgASgIIioKFVJ1",
            "bGVFdmVudFN1YnNjcmlwdGlvbhIRCglydWxlX3RhZ3MYASADKAkiRgobUnVs",
            "ZUV2ZW50U3Vic2NyaXB0aW9uU3RhdHVzEicKC3J1bGVfZXZlbnRzGAEgAygL",
            "MhIucnVsZXNfMS5SdWxlRXZlbnQiuAEKJUNyZWF0ZU9yTW9kaWZ5RGVzdGlu",
            "YXRpb25Hcm91cFJlcXVlc3QSHAoUZGVzdGluYXRpb25fZ3JvdXBfaWQYASAC",
            "KAkSNAoVZGVzdGluYXRpb25fdG9fcmVtb3ZlGAIgASgLMhUuc2hhcmVkXzEu",
            "RGVzdGluYXRpb24SOwocZGVzdGluYXRpb25fdG9fYWRkX29yX3VwZGF0ZRgD",
            "IAEoCzIVLnNoYXJlZF8xLkRlc3RpbmF0aW9uIiYKJENyZWF0ZU9yTW9kaWZ5",
            "RGVzdGluYXRpb25Hcm91cFJlc3VsdCIdChtEZXN0aW5hdGlvbkdyb3VwTGlz",
            "dFJlcXVlc3QiUwoaRGVzdGluYXRpb25Hcm91cExpc3RSZXN1bHQSNQoSZGVz",
            "dGluYXRpb25fZ3JvdXBzGAEgAygLMhkucnVsZXNfMS5EZXN0aW5hdGlvbkdy",
            "b3VwIl0KEERlc3RpbmF0aW9uR3JvdXASHAoUZGVzdGluYXRpb25fZ3JvdXBf",
            "aWQYASACKAkSKwoMZGVzdGluYXRpb25zGAIgAygLMhUuc2hhcmVkXzEuRGVz",
            "dGluYXRpb24ipQEKJlVwZGF0ZURlc3RpbmF0aW9uRXhwaXJhdGlvblRpbWVS",
            "ZXF1ZXN0EjQKEGFwcGxlX3B1c2hfbm90aWYYASABKAsyGC5zaGFyZWRfMS5B",
            "cHBsZVB1c2hOb3RpZkgAEjYKEWdvb2dsZV9wdXNoX25vdGlmGAIgASgLMhku",
            "c2hhcmVkXzEuR29vZ2xlUHVzaE5vdGlmSABCDQoLZGVzdGluYXRpb24iJwol",
            "VXBkYXRlRGVzdGluYXRpb25FeHBpcmF0aW9uVGltZVJlc3VsdCpCChRPcmRl",
            "ckV2ZW50RmlsdGVyVHlwZRIqCiZPUkRFUl9FVkVOVF9GSUxURVJfVFlQRV9D",
            "T05UUklCVVRPUl9JRBAB"));
      // The dependency array is evaluated first, which triggers the Shared1 and Timestamp
      // reflection static constructors before this descriptor is built; their descriptors must
      // exist for cross-file message references to resolve. The outer GeneratedClrTypeInfo takes
      // the file's top-level enums (here only OrderEventFilterType), null for extensions, and one
      // entry per top-level message. Entries are matched to described messages by position, and
      // property names are matched to fields in declaration order. For example, the Expression
      // entry binds "Operator" to its first declared field and "Arguments" to its fifth, and it
      // names oneof "ExpressionType". Field-less messages such as GoFlatAction pass null for
      // property names.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Shared1.Shared1Reflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Rules1.OrderEventFilterType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.RuleRequest), global::Rules1.RuleRequest.Parser, new[]{ "RequestId", "Subscribe", "SetRuleRequest", "ModifyRuleRequest", "DeleteRuleRequest", "RuleListRequest", "RuleEventHistoryRequest", "RuleEventSubscription", "CreateOrModifyDestinationGroupRequest", "DestinationGroupListRequest", "UpdateDestinationExpirationTimeRequest" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.RuleResult), global::Rules1.RuleResult.Parser, new[]{ "RequestId", "ResultCode", "Details", "SetRuleResult", "ModifyRuleResult", "DeleteRuleResult", "RuleListResult", "RuleEventHistoryResult", "RuleEventSubscriptionStatus", "CreateOrModifyDestinationGroupResult", "DestinationGroupListResult", "UpdateDestinationExpirationTimeResult" }, null, new[]{ typeof(global::Rules1.RuleResult.Types.ResultCode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.RuleDefinition), global::Rules1.RuleDefinition.Parser, new[]{ "RuleId", "RuleTags", "Actions", "OrderEventRule", "ConditionRule", "Enabled", "Attributes", "Deleted", "ExpirationTime" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.Action), global::Rules1.Action.Parser, new[]{ "Destinations", "DestinationGroupId", "GoFlat" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.GoFlatAction), global::Rules1.GoFlatAction.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.OrderEventRule), global::Rules1.OrderEventRule.Parser, new[]{ "AccountIds", "OrderStatuses", "TransactionStatuses", "Filters", "DialectId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.ConditionRule), global::Rules1.ConditionRule.Parser, new[]{ "TriggeringType", "Expression", "NotificationTitle", "NotificationBody", "SuppressionPeriod", "AccountRuleParameters" }, null, new[]{ typeof(global::Rules1.ConditionRule.Types.TriggeringType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.AccountRuleParameters), global::Rules1.AccountRuleParameters.Parser, new[]{ "RestrictRuleToMainAccountsOfCoMarginGroups" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.TemplateText), global::Rules1.TemplateText.Parser, new[]{ "Text" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.Expression), global::Rules1.Expression.Parser, new[]{ "Operator", "Function", "LeftOperand", "RightOperand", "Arguments" }, new[]{ "ExpressionType" }, new[]{ typeof(global::Rules1.Expression.Types.Operator) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.Operand), global::Rules1.Operand.Parser, new[]{ "Expression", "Constant", "MarketVariable", "AccountVariable", "StudySymbol" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.Constant), global::Rules1.Constant.Parser, new[]{ "DoubleValue", "StringValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.MarketVariable), global::Rules1.MarketVariable.Parser, new[]{ "Symbol", "Type" }, null, new[]{ typeof(global::Rules1.MarketVariable.Types.Type) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.AccountVariable), global::Rules1.AccountVariable.Parser, new[]{ "Type" }, null, new[]{ typeof(global::Rules1.AccountVariable.Types.Type) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.StudySymbol), global::Rules1.StudySymbol.Parser, new[]{ "Symbol" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.RuleEvent), global::Rules1.RuleEvent.Parser, new[]{ "Title", "Body", "RuleId", "NotificationProperties", "WhenUtcTimestamp", "ErrorDetails", "RuleTags" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.OrderEventFilter), global::Rules1.OrderEventFilter.Parser, new[]{ "FilterType", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.SetRuleRequest), global::Rules1.SetRuleRequest.Parser, new[]{ "RuleDefinition" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.SetRuleResult), global::Rules1.SetRuleResult.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.ModifyRuleRequest), global::Rules1.ModifyRuleRequest.Parser, new[]{ "RuleId", "Actions", "RuleRevision" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.ModifyRuleResult), global::Rules1.ModifyRuleResult.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.DeleteRuleRequest), global::Rules1.DeleteRuleRequest.Parser, new[]{ "RuleId", "RuleRevision" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.DeleteRuleResult), global::Rules1.DeleteRuleResult.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.RuleListRequest), global::Rules1.RuleListRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.RuleListResult), global::Rules1.RuleListResult.Parser, new[]{ "RuleDefinitions", "IsSnapshot" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.RuleEventHistoryRequest), global::Rules1.RuleEventHistoryRequest.Parser, new[]{ "FromUtcTimestamp", "ToUtcTimestamp", "RuleTags" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.RuleEventHistoryResult), global::Rules1.RuleEventHistoryResult.Parser, new[]{ "RuleEvents", "Complete" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.RuleEventSubscription), global::Rules1.RuleEventSubscription.Parser, new[]{ "RuleTags" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.RuleEventSubscriptionStatus), global::Rules1.RuleEventSubscriptionStatus.Parser, new[]{ "RuleEvents" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.CreateOrModifyDestinationGroupRequest), global::Rules1.CreateOrModifyDestinationGroupRequest.Parser, new[]{ "DestinationGroupId", "DestinationToRemove", "DestinationToAddOrUpdate" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.CreateOrModifyDestinationGroupResult), global::Rules1.CreateOrModifyDestinationGroupResult.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.DestinationGroupListRequest), global::Rules1.DestinationGroupListRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.DestinationGroupListResult), global::Rules1.DestinationGroupListResult.Parser, new[]{ "DestinationGroups" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.DestinationGroup), global::Rules1.DestinationGroup.Parser, new[]{ "DestinationGroupId", "Destinations" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.UpdateDestinationExpirationTimeRequest), global::Rules1.UpdateDestinationExpirationTimeRequest.Parser, new[]{ "ApplePushNotif", "GooglePushNotif" }, new[]{ "Destination" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Rules1.UpdateDestinationExpirationTimeResult), global::Rules1.UpdateDestinationExpirationTimeResult.Parser, null, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
