#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

  /// <summary>Holder for reflection information generated from WebAPI/metadata_2.proto</summary>
  public static class Metadata2Reflection {

    #region Descriptor
    /// <summary>File descriptor for WebAPI/metadata_2.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // No lazy building happens here: the runtime runs the static constructor before this body,
      // so the field is already set. If that constructor threw, for example on bad base64 or
      // mismatched dependencies, this access and every later one throws
      // TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Only the static constructor assigns this field, once, in this file. It is not readonly, so
    /// any new writer must keep the single-assignment pattern. Otherwise readers could see
    /// different descriptors.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this at most once per type and blocks other threads until it finishes, so
    /// the descriptor is built without explicit locking. The steps must stay in order: the bytes
    /// are decoded first because FromGeneratedCode parses them. Evaluating each dependency's
    /// Descriptor property also forces that class's own static constructor to run first.
    /// </summary>
    static Metadata2Reflection() {
      // string.Concat joins the fixed-width chunks into one base64 text before decoding.
      // Convert.FromBase64String throws FormatException if the joined text has invalid characters
      // or a bad length. Editing or reordering any chunk by hand therefore breaks type
      // initialization. The resulting bytes are the serialized descriptor that FromGeneratedCode
      // parses below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdXZWJBUEkvbWV0YWRhdGFfMi5wcm90bxIKbWV0YWRhdGFfMhodV2ViQVBJ",
            "L21ldGFkYXRhX2FkbWluXzIucHJvdG8aIldlYkFQSS9zdHJhdGVneV9kZWZp",
            "bml0aW9uXzIucHJvdG8aFGNvbW1vbi9kZWNpbWFsLnByb3RvGhVjb21tb24v",
            "c2hhcmVkXzEucHJvdG8aH2dvb2dsZS9wcm90b2J1Zi90aW1lc3RhbXAucHJv",
            "dG8irAEKF1N5bWJvbFJlc29sdXRpb25SZXF1ZXN0Eg4KBnN5bWJvbBgBIAEo",
            "CRIXCg9wcmVmZXJyZWRfdHlwZXMYAiABKAkSGwoTcHJlZmVycmVkX2NvdW50",
            "cmllcxgDIAEoCRIdChVyZXNvbHV0aW9uX2RpYWxlY3RfaWQYBCABKAkSJQod",
            "cHJlZmVycmVkX21ldGFkYXRhX2RpYWxlY3RfaWQYBSABKAkqBQhkEMgBImIK",
            "FlN5bWJvbFJlc29sdXRpb25SZXBvcnQSNwoRY29udHJhY3RfbWV0YWRhdGEY",
            "ASACKAsyHC5tZXRhZGF0YV8yLkNvbnRyYWN0TWV0YWRhdGESDwoHZGVsZXRl",
            "ZBgCIAEoCCIuChdDb250cmFjdE1ldGFkYXRhUmVxdWVzdBITCgtjb250cmFj",
            "dF9pZBgBIAIoDSJRChZDb250cmFjdE1ldGFkYXRhUmVwb3J0EjcKEWNvbnRy",
            "YWN0X21ldGFkYXRhGAEgASgLMhwubWV0YWRhdGFfMi5Db250cmFjdE1ldGFk",
            "YXRhIlAKD1RpY2tTaXplQnlQcmljZRIRCgl0aWNrX3NpemUYASACKAESEgoK",
            "dGlja192YWx1ZRgCIAIoARIWCg5ib3VuZGFyeV9wcmljZRgDIAIoASJbChJD",
            "b252ZXJzaW9uTWV0YWRhdGESIQoZY3VycmVuY3lfcmF0ZV9jb250cmFjdF9p",
            "ZBgBIAEoDRIiChpjdXJyZW5jeV9oZWRnZV9jb250cmFjdF9pZBgCIAEoDSI6",
            "ChNBbGxvd2VkRXh0ZW5kZWRTaWRlEgwKBHNpZGUYASABKA0SFQoNZXh0ZW5k",
            "ZWRfc2lkZRgCIAEoDSL+FQoQQ29udHJhY3RNZXRhZGF0YRITCgtjb250cmFj",
            "dF9pZBgBIAIoDRIXCg9jb250cmFjdF9zeW1ib2wYRiABKAkSGwoTY29ycmVj",
            "dF9wcmljZV9zY2FsZRgDIAIoARIbChNkaXNwbGF5X3ByaWNlX3NjYWxlGAQg",
            "AigNEhMKC2Rlc2NyaXB0aW9uGFkgASgJEiAKFGV4dGVuZGVkX2Rlc2NyaXB0",
            "aW9uGCsgASgJQgIYARINCgV0aXRsZRhaIAEoCRISCgpkaWFsZWN0X2lkGBwg",
            "ASgJEh8KF2RpYWxlY3RfY29udHJhY3Rfc3ltYm9sGAIgAigJEhsKE2RpYWxl",
            "Y3RfZGVzY3JpcHRpb24YBSACKAkSFQoNZGlhbGVjdF90aXRsZRgGIAIoCRIR",
            "Cgl0aWNrX3NpemUYByACKAESEAoIY3VycmVuY3kYCCACKAkSEgoKdGlja192",
            "YWx1ZRgJIAIoARIQCghjZmlfY29kZRgKIAIoCRIWCg5pc19tb3N0X2FjdGl2",
            "ZRgLIAEoCBIaChJmaXJzdF90cmFkaW5nX2RhdGUYXCABKBISGgoSbGFzdF90",
            "cmFkaW5nX2RhdGUyGF0gASgSEhcKD2V4cGlyYXRpb25fZGF0ZRgMIAEoEhI8",
            "ChhleHBpcmF0aW9uX3V0Y190aW1lc3RhbXAYXiABKAsyGi5nb29nbGUucHJv",
            "dG9idWYuVGltZXN0YW1wEhkKEWZpcnN0X25vdGljZV9kYXRlGA0gASgSEiIK",
            "GnVuZGVybHlpbmdfY29udHJhY3Rfc3ltYm9sGA4gASgJEhQKDG1hcmdpbl9z",
            "dHlsZRgPIAEoDRIdChVpbnN0cnVtZW50X2dyb3VwX25hbWUYECACKAkSJQod",
            "ZGlhbGVjdF9pbnN0cnVtZW50X2dyb3VwX25hbWUYWyABKAkSFwoPc2Vzc2lv",
            "bl9pbmZvX2lkGBEgAigREgsKA21pYxgSIAEoCRIXCg9taWNfZGVzY3JpcHRp",
            "b24YLCABKAkSGQoRbWFya2V0X2RhdGFfZGVsYXkYFCABKBISGAoQZW5kX29m",
            "X2RheV9kZWxheRg7IAEoEhIjChtzaG9ydF9pbnN0cnVtZW50X2dyb3VwX25h",
            "bWUYFSACKAkSJAocaW5zdHJ1bWVudF9ncm91cF9kZXNjcmlwdGlvbhgWIAIo",
            "CRI4ChN0aWNrX3NpemVzX2J5X3ByaWNlGBcgAygLMhsubWV0YWRhdGFfMi5U",
            "aWNrU2l6ZUJ5UHJpY2USDgoGc3RyaWtlGBogASgREhQKDHN0cmlrZV9wcmlj",
            "ZRgbIAEoARIaChJzdHJpa2VfcHJpY2Vfc2NhbGUYViABKA0SFAoMY291bnRy",
            "eV9jb2RlGB0gAigJEkYKE3N0cmF0ZWd5X2RlZmluaXRpb24YHiABKAsyKS5z",
            "dHJhdGVneV9kZWZpbml0aW9uXzIuU3RyYXRlZ3lEZWZpbml0aW9uEhUKDWNv",
            "bnRyYWN0X3NpemUYHyABKAkSGQoRcG9zaXRpb25fdHJhY2tpbmcYICABKA0S",
            "KAoZc3BlY3VsYXRpb25fdHlwZV9yZXF1aXJlZBghIAEoCDoFZmFsc2USGwoT",
            "bWF0dXJpdHlfbW9udGhfeWVhchgiIAEoCRIVCg1tYXR1cml0eV9kYXRlGDUg",
            "ASgSEjgKEnByaWNlX2Rpc3BsYXlfbW9kZRgjIAEoDjIcLm1ldGFkYXRhXzIu",
            "UHJpY2VEaXNwbGF5TW9kZRIYChBmb3JlaWduX2N1cnJlbmN5GCcgASgJEiYK",
            "DHZvbHVtZV9zY2FsZRgoIAEoCzIMLmNxZy5EZWNpbWFsQgIYARIiChd2b2x1",
            "bWVfZGlzcGxheV9leHBvbmVudBgpIAEoEToBMBIqChR0cmFkZV9zaXplX2lu",
            "Y3JlbWVudBgqIAEoCzIMLmNxZy5EZWNpbWFsEiEKGWhhc19pbnZlcnRlZF9w",
            "cmljZV9sYWRkZXIYPCABKAgSJAocZG9tX2xhZGRlcl9jb21wcmVzc2lvbl9y",
            "YXRpbxgtIAEoDRIlChZleHBlY3Rfb2ZmX3RpY2tfcHJpY2VzGC4gASgIOgVm",
            "YWxzZRIhChNoYXNfZXhjaGFuZ2Vfdm9sdW1lGC8gASgIOgR0cnVlEhIKCmhh",
            "c195aWVsZHMYPSABKAgSDAoEaXNpbhgwIAEoCRIWCg5pbml0aWFsX21hcmdp",
            "bhhSIAEoARIaChJtYWludGVuYW5jZV9tYXJnaW4YMSABKAESLAoWY29udHJh",
            "Y3Rfc2l6ZV9pbl91bml0cxgyIAEoCzIMLmNxZy5EZWNpbWFsEioKEmNvbnRy",
            "YWN0X3NpemVfdW5pdBgzIAEoCzIOLnNoYXJlZF8xLlRleHQSGgoSbGFzdF9k",
            "ZWxpdmVyeV9kYXRlGDQgASgSEkcKFmNvbnRyaWJ1dG9yX3BhcmFtZXRlcnMY",
            "NiADKAsyJy5tZXRhZGF0YV9hZG1pbl8yLkNvbnRyaWJ1dG9yUGFyYW1ldGVy",
            "cxIbChNsaXN0aW5nX3BlcmlvZF90eXBlGDcgASgNEhwKFGxpc3RpbmdfcGVy",
            "aW9kX3ZhbHVlGDggASgNEhEKCXN5bWJvbF9pZBg5IAEoCRIWCgdkZWxldGVk",
            "GDogASgIOgVmYWxzZRIcChRjb250cmlidXRvcl9ncm91cF9pZBg+IAEoERIa",
            "ChJzb3VyY2VfY29udHJhY3RfaWQYPyABKA0SDgoGaXNzdWVyGEIgASgJEhoK",
            "Em9wdGlvbl9tYXR1cml0eV9pZBhDIAEoCRI7ChNjb252ZXJzaW9uX21ldGFk",
            "YXRhGEQgASgLMh4ubWV0YWRhdGFfMi5Db252ZXJzaW9uTWV0YWRhdGESHQoV",
            "bWFya2V0X3N0YXRlX2dyb3VwX2lkGEUgASgREhkKEXNldHRsZW1lbnRfbWV0",
            "aG9kGEcgASgNEhYKDmV4ZXJjaXNlX3N0eWxlGEggASgNEhoKEnByaWNpbmdf",
            "Y29udmVudGlvbhhJIAEoDRIiChppc191c2VyX2RlZmluZWRfaW5zdHJ1bWVu",
            "dBhKIAEoCBIfChdiYXJfYnVpbGRpbmdfdGlja190eXBlcxhLIAMoDRIRCglx",
            "dW90ZWRfaW4YTCABKAkSGQoRcHJvZHVjdF9zeW1ib2xfaWQYTSABKAkSHgoW",
            "aGVkZ2Vfd2l0aF9jb250cmFjdF9pZBhOIAEoDRIhChlhY3R1YWxfZnV0dXJl",
            "X2NvbnRyYWN0X2lkGE8gASgNEhMKC2V4Y2hhbmdlX2lkGFAgASgREh0KFXN1",
            "cHBvcnRzX2NvbnRpbnVhdGlvbhhRIAEoCBIjChtpbnN0cnVtZW50X2J1c2lu",
            "ZXNzX3R5cGVfaWQYUyABKA0SFQoNY2xvc2Vfc291cmNlcxhUIAMoDRIXCg9v",
            "cGVuX2Nsb3NlX3R5cGUYVSABKA0SFAoMaXNfc3ludGhldGljGFcgASgIEg8K",
            "B21vbmlrZXIYWCABKAkSPwoWYWxsb3dlZF9leHRlbmRlZF9zaWRlcxhfIAMo",
            "CzIfLm1ldGFkYXRhXzIuQWxsb3dlZEV4dGVuZGVkU2lkZRIcChRpc19sb2Nh",
            "dGVfaWRfYWxsb3dlZBhgIAEoCCJACgtNYXJnaW5TdHlsZRIXChNNQVJHSU5f",
            "U1RZTEVfRlVUVVJFEAESGAoUTUFSR0lOX1NUWUxFX1BSRU1JVU0QAioGCKwC",
            "EK0CSgQIGBAZSgQIGRAaSgQIJBAnUhFsYXN0X3RyYWRpbmdfZGF0ZSI6ChpD",
            "b250cmlidXRvck1ldGFkYXRhUmVxdWVzdBIcChRjb250cmlidXRvcl9ncm91",
            "cF9pZBgBIAEoESJaChlDb250cmlidXRvck1ldGFkYXRhUmVwb3J0Ej0KFGNv",
            "bnRyaWJ1dG9yX21ldGFkYXRhGAEgAygLMh8ubWV0YWRhdGFfMi5Db250cmli",
            "dXRvck1ldGFkYXRhImEKE0NvbnRyaWJ1dG9yTWV0YWRhdGESFgoOY29udHJp",
            "YnV0b3JfaWQYASABKBESDAoEbmFtZRgCIAEoCRITCgtkZXNjcmlwdGlvbhgD",
            "IAEoCRIPCgdkZWxldGVkGAQgASgIIjsKGU9wdGlvbk1hdHVyaXR5TGlzdFJl",
            "cXVlc3QSHgoWdW5kZXJseWluZ19jb250cmFjdF9pZBgBIAIoDSJZChhPcHRp",
            "b25NYXR1cml0eUxpc3RSZXBvcnQSPQoRb3B0aW9uX21hdHVyaXRpZXMYASAD",
            "KAsyIi5tZXRhZGF0YV8yLk9wdGlvbk1hdHVyaXR5TWV0YWRhdGEi9wIKFk9w",
            "dGlvbk1hdHVyaXR5TWV0YWRhdGESCgoCaWQYASACKAkSDAoEbmFtZRgCIAIo",
            "CRITCgtkZXNjcmlwdGlvbhgDIAIoCRIQCghjZmlfY29kZRgEIAEoCRIPCgdk",
            "ZWxldGVkGAcgASgIEhcKD2V4cGlyYXRpb25fZGF0ZRgIIAEoEhI8ChhleHBp",
            "cmF0aW9uX3V0Y190aW1lc3RhbXAYFCABKAsyGi5nb29nbGUucHJvdG9idWYu",
            "VGltZXN0YW1wEhsKE21hdHVyaXR5X21vbnRoX3llYXIYCSABKAkSHQoVaW5z",
            "dHJ1bWVudF9ncm91cF9uYW1lGAogASgJEh4KFmluc3RydW1lbnRfZ3JvdXBf",
            "ZW1wdHkYESABKAgSGwoTbGlzdGluZ19wZXJpb2RfdHlwZRgSIAEoDRIcChRs",
            "aXN0aW5nX3BlcmlvZF92YWx1ZRgTIAEoDRIRCglyZXNlcnZlZDEYBSABKAhK",
            "BAgGEAdKBAgLEBEiNQoWSW5zdHJ1bWVudEdyb3VwUmVxdWVzdBIbChNpbnN0",
            "cnVtZW50X2dyb3VwX2lkGAEgAigJIk0KFUluc3RydW1lbnRHcm91cFJlcG9y",
            "dBI0CgtpbnN0cnVtZW50cxgBIAMoCzIfLm1ldGFkYXRhXzIuSW5zdHJ1bWVu",
            "dEdyb3VwSXRlbSKhAgoTSW5zdHJ1bWVudEdyb3VwSXRlbRIKCgJpZBgBIAIo",
            "CRIMCgRuYW1lGAIgAigJEhMKC2Rlc2NyaXB0aW9uGAMgAigJEhAKCGNmaV9j",
            "b2RlGAQgASgJEjcKEWNvbnRyYWN0X21ldGFkYXRhGAYgASgLMhwubWV0YWRh",
            "dGFfMi5Db250cmFjdE1ldGFkYXRhEg8KB2RlbGV0ZWQYByABKAgSFwoPZXhw",
            "aXJhdGlvbl9kYXRlGAggASgSEhsKE21hdHVyaXR5X21vbnRoX3llYXIYCSAB",
            "KAkSHQoVaW5zdHJ1bWVudF9ncm91cF9uYW1lGAogASgJEhEKCXJlc2VydmVk",
            "MRgFIAEoCBIRCglyZXNlcnZlZDIYCyABKAlKBAgMEBEiOwoaTWFya2V0U3Rh",
            "dGVNZXRhZGF0YVJlcXVlc3QSHQoVbWFya2V0X3N0YXRlX2dyb3VwX2lkGAEg",
            "AigRIm4KGU1hcmtldFN0YXRlTWV0YWRhdGFSZXBvcnQSUQofbWFya2V0X3N0",
            "YXRlX2F0dHJpYnV0ZV9tZXRhZGF0YRgBIAMoCzIoLm1ldGFkYXRhXzIuTWFy",
            "a2V0U3RhdGVBdHRyaWJ1dGVNZXRhZGF0YSKKAQocTWFya2V0U3RhdGVBdHRy",
            "aWJ1dGVNZXRhZGF0YRIMCgRuYW1lGAEgASgJEg0KBWxldmVsGAIgASgNEjwK",
            "DnZhbHVlX21ldGFkYXRhGAMgAygLMiQubWV0YWRhdGFfMi5NYXJrZXRTdGF0",
            "ZVZhbHVlTWV0YWRhdGESDwoHZGVsZXRlZBgEIAEoCCJPChhNYXJrZXRTdGF0",
            "ZVZhbHVlTWV0YWRhdGESDQoFdmFsdWUYASABKAkSEwoLZGVzY3JpcHRpb24Y",
            "AiABKAkSDwoHZGVsZXRlZBgDIAEoCCIZChdFeGNoYW5nZU1ldGFkYXRhUmVx",
            "dWVzdCJRChZFeGNoYW5nZU1ldGFkYXRhUmVwb3J0EjcKEWV4Y2hhbmdlX21l",
            "dGFkYXRhGAEgAygLMhwubWV0YWRhdGFfMi5FeGNoYW5nZU1ldGFkYXRhIqkC",
            "ChBFeGNoYW5nZU1ldGFkYXRhEhMKC2V4Y2hhbmdlX2lkGAEgASgREhgKEGNv",
            "bnRyaWJ1dG9yX3R5cGUYAiABKA0SFAoMYWJicmV2aWF0aW9uGAMgASgJEgwK",
            "BG5hbWUYBCABKAkSEwoLZGVzY3JpcHRpb24YBSABKAkSDwoHZGVsZXRlZBgG",
            "IAEoCCKbAQoPQ29udHJpYnV0b3JUeXBlEh4KGkNPTlRSSUJVVE9SX1RZUEVf",
            "VU5ERUZJTkVEEAASJAogQ09OVFJJQlVUT1JfVFlQRV9VU19FUVVJVFlfU1RZ",
            "TEUQARIeChpDT05UUklCVVRPUl9UWVBFX09UQ19TVFlMRRACEiIKHkNPTlRS",
            "SUJVVE9SX1RZUEVfQ0xVU1RFUl9TVFlMRRADIjoKIkluc3RydW1lbnRHcm91",
            "cEJ5U2VjdXJpdGllc1JlcXVlc3QSFAoMc2VjdXJpdHlfaWRzGAEgAygJIlkK",
            "IUluc3RydW1lbnRHcm91cEJ5U2VjdXJpdGllc1JlcG9ydBI0CgtpbnN0cnVt",
            "ZW50cxgBIAMoCzIfLm1ldGFkYXRhXzIuSW5zdHJ1bWVudEdyb3VwSXRlbSJW",
            "CiBJbnN0cnVtZW50R3JvdXBCeUV4Y2hhbmdlUmVxdWVzdBITCgtleGNoYW5n",
            "ZV9pZBgBIAEoERIdChVpbnN0cnVtZW50X2dyb3VwX3R5cGUYAiABKA0iVwof",
            "SW5zdHJ1bWVudEdyb3VwQnlFeGNoYW5nZVJlcG9ydBI0CgtpbnN0cnVtZW50",
            "cxgBIAMoCzIfLm1ldGFkYXRhXzIuSW5zdHJ1bWVudEdyb3VwSXRlbSJPChlF",
            "eGNoYW5nZVNlY3VyaXRpZXNSZXF1ZXN0EhMKC2V4Y2hhbmdlX2lkGAEgASgR",
            "Eh0KFWluc3RydW1lbnRfZ3JvdXBfdHlwZRgCIAEoDSJVChhFeGNoYW5nZVNl",
            "Y3VyaXRpZXNSZXBvcnQSOQoTZXhjaGFuZ2Vfc2VjdXJpdGllcxgBIAMoCzIc",
            "Lm1ldGFkYXRhXzIuU2VjdXJpdHlNZXRhZGF0YSKCAgoSUHJvY2Vzc2luZ01l",
            "dGFkYXRhEhAKCGN1cnJlbmN5GAEgASgJEhEKCXRpY2tfc2l6ZRgCIAEoARIS",
            "Cgp0aWNrX3ZhbHVlGAMgASgBEiwKFmNvbnRyYWN0X3NpemVfaW5fdW5pdHMY",
            "BCABKAsyDC5jcWcuRGVjaW1hbBIqChJjb250cmFjdF9zaXplX3VuaXQYBSAB",
            "KAsyDi5zaGFyZWRfMS5UZXh0EisKI2N1cnJlbmN5X3JhdGVfaW5zdHJ1bWVu",
            "dF9ncm91cF9uYW1lGAYgASgJEiwKJGN1cnJlbmN5X2hlZGdlX2luc3RydW1l",
            "bnRfZ3JvdXBfbmFtZRgHIAEoCSKGBAoQU2VjdXJpdHlNZXRhZGF0YRITCgtz",
            "ZWN1cml0eV9pZBgBIAEoCRIMCgRuYW1lGA4gASgJEhMKC2Rlc2NyaXB0aW9u",
            "GA8gASgJEhAKCGNmaV9jb2RlGAIgASgJEhQKCGN1cnJlbmN5GAMgASgJQgIY",
            "ARIVCgl0aWNrX3NpemUYBCABKAFCAhgBEhYKCnRpY2tfdmFsdWUYBSABKAFC",
            "AhgBEhcKC3BlcmlvZF90eXBlGAYgASgNQgIYARIYCgxwZXJpb2RfdmFsdWUY",
            "ByABKA1CAhgBEjAKFmNvbnRyYWN0X3NpemVfaW5fdW5pdHMYCCABKAsyDC5j",
            "cWcuRGVjaW1hbEICGAESLgoSY29udHJhY3Rfc2l6ZV91bml0GAkgASgLMg4u",
            "c2hhcmVkXzEuVGV4dEICGAESRwoWY29udHJpYnV0b3JfcGFyYW1ldGVycxgK",
            "IAMoCzInLm1ldGFkYXRhX2FkbWluXzIuQ29udHJpYnV0b3JQYXJhbWV0ZXJz",
            "EhEKCXN5bWJvbF9pZBgLIAEoCRIkChxzb3VyY2VfaW5zdHJ1bWVudF9ncm91",
            "cF9uYW1lGAwgASgJEjsKE3Byb2Nlc3NpbmdfbWV0YWRhdGEYDSADKAsyHi5t",
            "ZXRhZGF0YV8yLlByb2Nlc3NpbmdNZXRhZGF0YRIPCgdkZWxldGVkGBAgASgI",
            "IoUBCg9Db3VudHJ5TWV0YWRhdGESEgoKY291bnRyeV9pZBgBIAEoERIMCgRu",
            "YW1lGAIgASgJEhMKC2Rlc2NyaXB0aW9uGAMgASgJEhQKDGFiYnJldmlhdGlv",
            "bhgEIAEoCRIUCgxjb3VudHJ5X2NvZGUYBiABKAkSDwoHZGVsZXRlZBgFIAEo",
            "CCIUChJDb3VudHJ5TGlzdFJlcXVlc3QiQwoRQ291bnRyeUxpc3RSZXBvcnQS",
            "LgoJY291bnRyaWVzGAEgAygLMhsubWV0YWRhdGFfMi5Db3VudHJ5TWV0YWRh",
            "dGEiLAoWRGlhbGVjdE1ldGFkYXRhUmVxdWVzdBISCgpkaWFsZWN0X2lkGAEg",
            "ASgJIkcKFURpYWxlY3RNZXRhZGF0YVJlc3VsdBISCgpkaWFsZWN0X2lkGAEg",
            "ASgJEhoKEnJlZ3VsYXJfZXhwcmVzc2lvbhgCIAEoCSq0AQoUUG9zaXRpb25U",
            "cmFja2luZ1R5cGUSJwojUE9TSVRJT05fVFJBQ0tJTkdfVFlQRV9ORVRfUE9T",
            "SVRJT04QARI4CjRQT1NJVElPTl9UUkFDS0lOR19UWVBFX0xPTkdfU0hPUlRf",
            "V0lUSF9JTVBMSUVEX0NMT1NFEAISOQo1UE9TSVRJT05fVFJBQ0tJTkdfVFlQ",
            "RV9MT05HX1NIT1JUX1dJVEhfRVhQTElDSVRfQ0xPU0UQAyp2ChBQcmljZURp",
            "c3BsYXlNb2RlEiAKHFBSSUNFX0RJU1BMQVlfTU9ERV9OVU1FUkFUT1IQABIe",
            "ChpQUklDRV9ESVNQTEFZX01PREVfUk9VTkRFRBABEiAKHFBSSUNFX0RJU1BM",
            "QVlfTU9ERV9UUlVOQ0FURUQQAirgAgoKUGVyaW9kVHlwZRIVChFQRVJJT0Rf",
            "VFlQRV9NT05USBAAEhcKE1BFUklPRF9UWVBFX1FVQVJURVIQARIbChdQRVJJ",
            "T0RfVFlQRV9TRU1JX0FOTlVBTBACEhQKEFBFUklPRF9UWVBFX1lFQVIQAxIb",
            "ChdQRVJJT0RfVFlQRV9EQVlfT0ZfV0VFSxAEEhwKGFBFUklPRF9UWVBFX0RB",
            "WV9PRl9NT05USBAFEhsKF1BFUklPRF9UWVBFX0RBWV9PRl9ZRUFSEAYSHQoZ",
            "UEVSSU9EX1RZUEVfV0VFS19PRl9NT05USBAHEhwKGFBFUklPRF9UWVBFX1dF",
            "RUtfT0ZfWUVBUhAIEhYKElBFUklPRF9UWVBFX1NFQ09ORBAJEhYKElBFUklP",
            "RF9UWVBFX01JTlVURRAKEhQKEFBFUklPRF9UWVBFX0hPVVIQCxIUChBQRVJJ",
            "T0RfVFlQRV9EQVRFEAwqfAoRQ1FHSW5zdHJ1bWVudFR5cGUSHgoaQ1FHX0lO",
            "U1RSVU1FTlRfVFlQRV9GVVRVUkUQARIjCh9DUUdfSU5TVFJVTUVOVF9UWVBF",
            "X0NBTExfT1BUSU9OEAISIgoeQ1FHX0lOU1RSVU1FTlRfVFlQRV9QVVRfT1BU",
            "SU9OEAMqTgoQU2V0dGxlbWVudE1ldGhvZBIaChZTRVRUTEVNRU5UX01FVEhP",
            "RF9DQVNIEAESHgoaU0VUVExFTUVOVF9NRVRIT0RfUEhZU0lDQUwQAipJCg1F",
            "eGVyY2lzZVN0eWxlEhsKF0VYRVJDSVNFX1NUWUxFX0VVUk9QRUFOEAESGwoX",
            "RVhFUkNJU0VfU1RZTEVfQU1FUklDQU4QAiprChFQcmljaW5nQ29udmVudGlv",
            "bhIcChhQUklDSU5HX0NPTlZFTlRJT05fUFJJQ0UQARIcChhQUklDSU5HX0NP",
            "TlZFTlRJT05fR1JPU1MQAhIaChZQUklDSU5HX0NPTlZFTlRJT05fTkVUEAMq",
            "aAoLQ2xvc2VTb3VyY2USGwoXQ0xPU0VfU09VUkNFX0xBU1RfUVVPVEUQARIb",
            "ChdDTE9TRV9TT1VSQ0VfU0VUVExFTUVOVBACEh8KG0NMT1NFX1NPVVJDRV9F",
            "WENIQU5HRV9DTE9TRRADKmkKDU9wZW5DbG9zZVR5cGUSHAoYT1BFTl9DTE9T",
            "RV9UWVBFX05PVF9VU0VEEAASHAoYT1BFTl9DTE9TRV9UWVBFX09QVElPTkFM",
            "EAESHAoYT1BFTl9DTE9TRV9UWVBFX1JFUVVJUkVEEAIqQgoTSW5zdHJ1bWVu",
            "dEdyb3VwVHlwZRIrCidJTlNUUlVNRU5UX0dST1VQX1RZUEVfRVhDSEFOR0Vf",
            "U1RSQVRFR1kQAQ=="));
      // The dependency array must list the same files, in the same order, as the dependencies
      // recorded in the serialized bytes; the library rejects a mismatch. The first array names
      // the 10 top-level enums, and null means no extensions. Next come 37 message entries, which
      // the library pairs with the descriptor's messages by position. Each entry gives the CLR
      // type, its parser, property names in field order, null for oneofs, and nested enums (only
      // ContractMetadata and ExchangeMetadata have one). For example, TickSizeByPrice maps
      // TickSize, TickValue and BoundaryPrice to its three fields. ExchangeMetadataRequest and
      // CountryListRequest pass null because they have no fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::MetadataAdmin2.MetadataAdmin2Reflection.Descriptor, global::StrategyDefinition2.StrategyDefinition2Reflection.Descriptor, global::Quarevia.DecimalReflection.Descriptor, global::Shared1.Shared1Reflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Metadata2.PositionTrackingType), typeof(global::Metadata2.PriceDisplayMode), typeof(global::Metadata2.PeriodType), typeof(global::Metadata2.QUAREVIAInstrumentType), typeof(global::Metadata2.SettlementMethod), typeof(global::Metadata2.ExerciseStyle), typeof(global::Metadata2.PricingConvention), typeof(global::Metadata2.CloseSource), typeof(global::Metadata2.OpenCloseType), typeof(global::Metadata2.InstrumentGroupType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.SymbolResolutionRequest), global::Metadata2.SymbolResolutionRequest.Parser, new[]{ "Symbol", "PreferredTypes", "PreferredCountries", "ResolutionDialectId", "PreferredMetadataDialectId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.SymbolResolutionReport), global::Metadata2.SymbolResolutionReport.Parser, new[]{ "ContractMetadata", "Deleted" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.ContractMetadataRequest), global::Metadata2.ContractMetadataRequest.Parser, new[]{ "ContractId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.ContractMetadataReport), global::Metadata2.ContractMetadataReport.Parser, new[]{ "ContractMetadata" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.TickSizeByPrice), global::Metadata2.TickSizeByPrice.Parser, new[]{ "TickSize", "TickValue", "BoundaryPrice" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.ConversionMetadata), global::Metadata2.ConversionMetadata.Parser, new[]{ "CurrencyRateContractId", "CurrencyHedgeContractId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.AllowedExtendedSide), global::Metadata2.AllowedExtendedSide.Parser, new[]{ "Side", "ExtendedSide" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.ContractMetadata), global::Metadata2.ContractMetadata.Parser, new[]{ "ContractId", "ContractSymbol", "CorrectPriceScale", "DisplayPriceScale", "Description", "ExtendedDescription", "Title", "DialectId", "DialectContractSymbol", "DialectDescription", "DialectTitle", "TickSize", "Currency", "TickValue", "CfiCode", "IsMostActive", "FirstTradingDate", "LastTradingDate2", "ExpirationDate", "ExpirationUtcTimestamp", "FirstNoticeDate", "UnderlyingContractSymbol", "MarginStyle", "InstrumentGroupName", "DialectInstrumentGroupName", "SessionInfoId", "Mic", "MicDescription", "MarketDataDelay", "EndOfDayDelay", "ShortInstrumentGroupName", "InstrumentGroupDescription", "TickSizesByPrice", "Strike", "StrikePrice", "StrikePriceScale", "CountryCode", "StrategyDefinition", "ContractSize", "PositionTracking", "SpeculationTypeRequired", "MaturityMonthYear", "MaturityDate", "PriceDisplayMode", "ForeignCurrency", "VolumeScale", "VolumeDisplayExponent", "TradeSizeIncrement", "HasInvertedPriceLadder", "DomLadderCompressionRatio", "ExpectOffTickPrices", "HasExchangeVolume", "HasYields", "Isin", "InitialMargin", "MaintenanceMargin", "ContractSizeInUnits", "ContractSizeUnit", "LastDeliveryDate", "ContributorParameters", "ListingPeriodType", "ListingPeriodValue", "SymbolId", "Deleted", "ContributorGroupId", "SourceContractId", "Issuer", "OptionMaturityId", "ConversionMetadata", "MarketStateGroupId", "SettlementMethod", "ExerciseStyle", "PricingConvention", "IsUserDefinedInstrument", "BarBuildingTickTypes", "QuotedIn", "ProductSymbolId", "HedgeWithContractId", "ActualFutureContractId", "ExchangeId", "SupportsContinuation", "InstrumentBusinessTypeId", "CloseSources", "OpenCloseType", "IsSynthetic", "Moniker", "AllowedExtendedSides", "IsLocateIdAllowed" }, null, new[]{ typeof(global::Metadata2.ContractMetadata.Types.MarginStyle) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.ContributorMetadataRequest), global::Metadata2.ContributorMetadataRequest.Parser, new[]{ "ContributorGroupId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.ContributorMetadataReport), global::Metadata2.ContributorMetadataReport.Parser, new[]{ "ContributorMetadata" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.ContributorMetadata), global::Metadata2.ContributorMetadata.Parser, new[]{ "ContributorId", "Name", "Description", "Deleted" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.OptionMaturityListRequest), global::Metadata2.OptionMaturityListRequest.Parser, new[]{ "UnderlyingContractId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.OptionMaturityListReport), global::Metadata2.OptionMaturityListReport.Parser, new[]{ "OptionMaturities" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.OptionMaturityMetadata), global::Metadata2.OptionMaturityMetadata.Parser, new[]{ "Id", "Name", "Description", "CfiCode", "Deleted", "ExpirationDate", "ExpirationUtcTimestamp", "MaturityMonthYear", "InstrumentGroupName", "InstrumentGroupEmpty", "ListingPeriodType", "ListingPeriodValue", "Reserved1" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.InstrumentGroupRequest), global::Metadata2.InstrumentGroupRequest.Parser, new[]{ "InstrumentGroupId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.InstrumentGroupReport), global::Metadata2.InstrumentGroupReport.Parser, new[]{ "Instruments" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.InstrumentGroupItem), global::Metadata2.InstrumentGroupItem.Parser, new[]{ "Id", "Name", "Description", "CfiCode", "ContractMetadata", "Deleted", "ExpirationDate", "MaturityMonthYear", "InstrumentGroupName", "Reserved1", "Reserved2" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.MarketStateMetadataRequest), global::Metadata2.MarketStateMetadataRequest.Parser, new[]{ "MarketStateGroupId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.MarketStateMetadataReport), global::Metadata2.MarketStateMetadataReport.Parser, new[]{ "MarketStateAttributeMetadata" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.MarketStateAttributeMetadata), global::Metadata2.MarketStateAttributeMetadata.Parser, new[]{ "Name", "Level", "ValueMetadata", "Deleted" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.MarketStateValueMetadata), global::Metadata2.MarketStateValueMetadata.Parser, new[]{ "Value", "Description", "Deleted" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.ExchangeMetadataRequest), global::Metadata2.ExchangeMetadataRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.ExchangeMetadataReport), global::Metadata2.ExchangeMetadataReport.Parser, new[]{ "ExchangeMetadata" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.ExchangeMetadata), global::Metadata2.ExchangeMetadata.Parser, new[]{ "ExchangeId", "ContributorType", "Abbreviation", "Name", "Description", "Deleted" }, null, new[]{ typeof(global::Metadata2.ExchangeMetadata.Types.ContributorType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.InstrumentGroupBySecuritiesRequest), global::Metadata2.InstrumentGroupBySecuritiesRequest.Parser, new[]{ "SecurityIds" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.InstrumentGroupBySecuritiesReport), global::Metadata2.InstrumentGroupBySecuritiesReport.Parser, new[]{ "Instruments" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.InstrumentGroupByExchangeRequest), global::Metadata2.InstrumentGroupByExchangeRequest.Parser, new[]{ "ExchangeId", "InstrumentGroupType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.InstrumentGroupByExchangeReport), global::Metadata2.InstrumentGroupByExchangeReport.Parser, new[]{ "Instruments" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.ExchangeSecuritiesRequest), global::Metadata2.ExchangeSecuritiesRequest.Parser, new[]{ "ExchangeId", "InstrumentGroupType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.ExchangeSecuritiesReport), global::Metadata2.ExchangeSecuritiesReport.Parser, new[]{ "ExchangeSecurities" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.ProcessingMetadata), global::Metadata2.ProcessingMetadata.Parser, new[]{ "Currency", "TickSize", "TickValue", "ContractSizeInUnits", "ContractSizeUnit", "CurrencyRateInstrumentGroupName", "CurrencyHedgeInstrumentGroupName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.SecurityMetadata), global::Metadata2.SecurityMetadata.Parser, new[]{ "SecurityId", "Name", "Description", "CfiCode", "Currency", "TickSize", "TickValue", "PeriodType", "PeriodValue", "ContractSizeInUnits", "ContractSizeUnit", "ContributorParameters", "SymbolId", "SourceInstrumentGroupName", "ProcessingMetadata", "Deleted" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.CountryMetadata), global::Metadata2.CountryMetadata.Parser, new[]{ "CountryId", "Name", "Description", "Abbreviation", "CountryCode", "Deleted" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.CountryListRequest), global::Metadata2.CountryListRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.CountryListReport), global::Metadata2.CountryListReport.Parser, new[]{ "Countries" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.DialectMetadataRequest), global::Metadata2.DialectMetadataRequest.Parser, new[]{ "DialectId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metadata2.DialectMetadataResult), global::Metadata2.DialectMetadataResult.Parser, new[]{ "DialectId", "RegularExpression" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
