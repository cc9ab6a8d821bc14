#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

  /// <summary>Holder for reflection information generated from WebAPI/historical_2.proto</summary>
  public static class Historical2Reflection {

    #region Descriptor
    /// <summary>
    /// Backing store for the finished descriptor. Only the static constructor assigns it, and it
    /// does so once, so every reader sees the same instance. Because the CLR runs the static
    /// constructor before any static member is read, no caller can observe it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Public entry point for runtime reflection over these messages: fields, enums, nested types
    /// and the imported dependency files. The first read from any thread triggers the static
    /// constructor. The CLR runs that constructor exactly once and makes other threads wait for it
    /// to finish. If construction threw, every later read rethrows a TypeInitializationException
    /// instead of returning null.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // Plain read of the field, with no lazy building or locking here. All the one-time work and
      // its thread safety come from the static constructor.
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once per application domain, before the first use of Descriptor. The order inside
    /// matters: the bytes must be decoded before they can be parsed, and each dependency descriptor
    /// must exist before this one can resolve the types it refers to. Reading the three dependency
    /// Descriptor properties runs their own static constructors first, so the imported files are
    /// always built before this file is linked to them.
    /// </summary>
    static Historical2Reflection() {
      // The Base64 chunks are joined with no separators, so the result is one continuous Base64
      // string. Any edited, dropped or reordered character breaks it. An invalid character or bad
      // length makes FromBase64String throw FormatException. A text that still decodes gives
      // different bytes, which then fail to parse or describe a different schema. Either failure
      // surfaces as a TypeInitializationException the first time Descriptor is read.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlXZWJBUEkvaGlzdG9yaWNhbF8yLnByb3RvEgxoaXN0b3JpY2FsXzIaGldl",
            "YkFQSS9tYXJrZXRfZGF0YV8yLnByb3RvGhRjb21tb24vZGVjaW1hbC5wcm90",
            "bxoVY29tbW9uL3NoYXJlZF8xLnByb3RvIuYBChZUaW1lQW5kU2FsZXNQYXJh",
            "bWV0ZXJzEhMKC2NvbnRyYWN0X2lkGAEgAigNEg0KBWxldmVsGAIgAigNEhUK",
            "DWZyb21fdXRjX3RpbWUYAyACKBISEwoLdG9fdXRjX3RpbWUYBCABKBISIQoZ",
            "aW5jbHVkZV9vZmZfbWFya2V0X3RyYWRlcxgFIAEoCBIgChhpbmNsdWRlX3Ry",
            "YWRlX2F0dHJpYnV0ZXMYBiABKAgiNwoFTGV2ZWwSEAoMTEVWRUxfVFJBREVT",
            "EAESHAoYTEVWRUxfVFJBREVTX0JCQV9WT0xVTUVTEAMixAEKE1RpbWVBbmRT",
            "YWxlc1JlcXVlc3QSEgoKcmVxdWVzdF9pZBgBIAIoDRJHChl0aW1lX2FuZF9z",
            "YWxlc19wYXJhbWV0ZXJzGAIgASgLMiQuaGlzdG9yaWNhbF8yLlRpbWVBbmRT",
            "YWxlc1BhcmFtZXRlcnMSFAoMcmVxdWVzdF90eXBlGAMgASgNIjoKC1JlcXVl",
            "c3RUeXBlEhQKEFJFUVVFU1RfVFlQRV9HRVQQARIVChFSRVFVRVNUX1RZUEVf",
            "RFJPUBADItQFChJUaW1lQW5kU2FsZXNSZXBvcnQSEgoKcmVxdWVzdF9pZBgB",
            "IAIoDRITCgtyZXN1bHRfY29kZRgCIAIoDRIkCgZxdW90ZXMYAyADKAsyFC5t",
            "YXJrZXRfZGF0YV8yLlF1b3RlEikKC2NvcnJlY3Rpb25zGAogAygLMhQubWFy",
            "a2V0X2RhdGFfMi5RdW90ZRIWCg51cF90b191dGNfdGltZRgEIAEoAxIgChJp",
            "c19yZXBvcnRfY29tcGxldGUYBSABKAg6BHRydWUSGAoMdGV4dF9tZXNzYWdl",
            "GAYgASgJQgIYARIfCgdkZXRhaWxzGAsgASgLMg4uc2hhcmVkXzEuVGV4dBIR",
            "Cgl0cnVuY2F0ZWQYByABKAgSIgoab2ZmX21hcmtldF90cmFkZXNfaW5jbHVk",
            "ZWQYCCABKAgSIQoZdHJhZGVfYXR0cmlidXRlc19pbmNsdWRlZBgJIAEoCCL0",
            "AgoKUmVzdWx0Q29kZRIXChNSRVNVTFRfQ09ERV9TVUNDRVNTEAASFwoTUkVT",
            "VUxUX0NPREVfRFJPUFBFRBACEhwKGFJFU1VMVF9DT0RFX0RJU0NPTk5FQ1RF",
            "RBAEEhcKE1JFU1VMVF9DT0RFX0ZBSUxVUkUQZRIdChlSRVNVTFRfQ09ERV9B",
            "Q0NFU1NfREVOSUVEEGcSGQoVUkVTVUxUX0NPREVfTk9UX0ZPVU5EEGgSJQoh",
            "UkVTVUxUX0NPREVfT1VUU0lERV9BTExPV0VEX1JBTkdFEGkSLworUkVTVUxU",
            "X0NPREVfQUNUSVZFX1JFUVVFU1RTX0xJTUlUX1ZJT0xBVElPThBqEiwKKFJF",
            "U1VMVF9DT0RFX1JFUVVFU1RfUkFURV9MSU1JVF9WSU9MQVRJT04QaxIdChlS",
            "RVNVTFRfQ09ERV9OT1RfU1VQUE9SVEVEEG4SHgoaUkVTVUxUX0NPREVfSU5W",
            "QUxJRF9QQVJBTVMQbyKeAQoWQ29udGludWF0aW9uUGFyYW1ldGVycxIZChFj",
            "b250aW51YXRpb25fdHlwZRgBIAIoDRIXCghlcXVhbGl6ZRgCIAEoCDoFZmFs",
            "c2UiUAoQQ29udGludWF0aW9uVHlwZRIcChhDT05USU5VQVRJT05fVFlQRV9B",
            "Q1RJVkUQARIeChpDT05USU5VQVRJT05fVFlQRV9TVEFOREFSRBACIqwDChFU",
            "aW1lQmFyUGFyYW1ldGVycxITCgtjb250cmFjdF9pZBgBIAIoDRIQCghiYXJf",
            "dW5pdBgCIAIoDRITCgt1bml0X251bWJlchgDIAEoDRIUCgxsZWdfYmFyX3Vu",
            "aXQYDSABKA0SFwoPbGVnX3VuaXRfbnVtYmVyGA4gASgNEi0KJWxhc3RfYmFy",
            "X3NwYW5zX3RvX2VuZF9vZl9hbGxfc2Vzc2lvbnMYDyABKAgSFQoNZnJvbV91",
            "dGNfdGltZRgEIAEoEhIRCgliYXJfY291bnQYDCABKA0SEwoLdG9fdXRjX3Rp",
            "bWUYBSABKBISLQohZGVwcmVjYXRlZF9jbG9zZV9wcmljZV9wcmVmZXJlbmNl",
            "GAogASgNQgIYARIVCg1jbG9zZV9zb3VyY2VzGAsgAygNEkUKF2NvbnRpbnVh",
            "dGlvbl9wYXJhbWV0ZXJzGAcgASgLMiQuaGlzdG9yaWNhbF8yLkNvbnRpbnVh",
            "dGlvblBhcmFtZXRlcnMSEgoKdGlja190eXBlcxgIIAMoDRIXCg91cGRhdGVf",
            "aW50ZXJ2YWwYCSABKA1KBAgGEAci0AEKDlRpbWVCYXJSZXF1ZXN0EhIKCnJl",
            "cXVlc3RfaWQYASACKA0SPAoTdGltZV9iYXJfcGFyYW1ldGVycxgCIAEoCzIf",
            "Lmhpc3RvcmljYWxfMi5UaW1lQmFyUGFyYW1ldGVycxIUCgxyZXF1ZXN0X3R5",
            "cGUYAyABKA0iVgoLUmVxdWVzdFR5cGUSFAoQUkVRVUVTVF9UWVBFX0dFVBAB",
            "EhoKFlJFUVVFU1RfVFlQRV9TVUJTQ1JJQkUQAhIVChFSRVFVRVNUX1RZUEVf",
            "RFJPUBADIoMBChNDb250aW51YXRpb25TZWdtZW50Eh0KFXNob3J0X2NvbnRy",
            "YWN0X3N5bWJvbBgBIAEoCRITCgtjb250cmFjdF9pZBgCIAEoDRIXCg9jb250",
            "cmFjdF9zeW1ib2wYAyABKAkSHwoXZGlhbGVjdF9jb250cmFjdF9zeW1ib2wY",
            "BCABKAkigwUKB1RpbWVCYXISFAoMYmFyX3V0Y190aW1lGAEgAigSEhkKEXNj",
            "YWxlZF9vcGVuX3ByaWNlGAIgASgSEhkKEXNjYWxlZF9oaWdoX3ByaWNlGAMg",
            "ASgSEhgKEHNjYWxlZF9sb3dfcHJpY2UYBCABKBISGgoSc2NhbGVkX2Nsb3Nl",
            "X3ByaWNlGAUgASgSEhkKDXNjYWxlZF92b2x1bWUYBiABKARCAhgBEhwKBnZv",
            "bHVtZRgPIAEoCzIMLmNxZy5EZWNpbWFsEhIKCnRyYWRlX2RhdGUYByABKBIS",
            "IwoXc2NhbGVkX2NvbW1vZGl0eV92b2x1bWUYCCABKARCAhgBEiYKEGNvbW1v",
            "ZGl0eV92b2x1bWUYECABKAsyDC5jcWcuRGVjaW1hbBIgChRzY2FsZWRfb3Bl",
            "bl9pbnRlcmVzdBgJIAEoBEICGAESIwoNb3Blbl9pbnRlcmVzdBgRIAEoCzIM",
            "LmNxZy5EZWNpbWFsEioKHnNjYWxlZF9jb21tb2RpdHlfb3Blbl9pbnRlcmVz",
            "dBgKIAEoBEICGAESLQoXY29tbW9kaXR5X29wZW5faW50ZXJlc3QYEiABKAsy",
            "DC5jcWcuRGVjaW1hbBIfChdzY2FsZWRfc2V0dGxlbWVudF9wcmljZRgLIAEo",
            "EhIjChtzY2FsZWRfZXhjaGFuZ2VfY2xvc2VfcHJpY2UYEyABKBISEwoLdGlj",
            "a192b2x1bWUYDCABKAQSHQoVY29tbW9kaXR5X3RpY2tfdm9sdW1lGA0gASgE",
            "EkAKFWNvbnRpbnVhdGlvbl9zZWdtZW50cxgOIAMoCzIhLmhpc3RvcmljYWxf",
            "Mi5Db250aW51YXRpb25TZWdtZW50IokCCg1UaW1lQmFyUmVwb3J0EhIKCnJl",
            "cXVlc3RfaWQYASACKA0SEwoLc3RhdHVzX2NvZGUYAiACKA0SKAoJdGltZV9i",
            "YXJzGAMgAygLMhUuaGlzdG9yaWNhbF8yLlRpbWVCYXISFgoOdXBfdG9fdXRj",
            "X3RpbWUYBCABKAMSIAoSaXNfcmVwb3J0X2NvbXBsZXRlGAUgASgIOgR0cnVl",
            "EhgKDHRleHRfbWVzc2FnZRgGIAEoCUICGAESEQoJdHJ1bmNhdGVkGAcgASgI",
            "Eh8KB2RldGFpbHMYCCABKAsyDi5zaGFyZWRfMS5UZXh0Eh0KFXJlYWNoZWRf",
            "c3RhcnRfb2ZfZGF0YRgJIAEoCCKAAQoIQmFyUmFuZ2USEAoIdXRjX3RpbWUY",
            "ASABKBISDQoFY291bnQYAiACKA0SDQoFaW5kZXgYAyABKBESFgoOdGltZV9k",
            "aXJlY3Rpb24YBCABKA0iLAoNVGltZURpcmVjdGlvbhIbChdUSU1FX0RJUkVD",
            "VElPTl9CQUNLV0FSRBABIo8FChJOb25UaW1lZEJhclJlcXVlc3QSEgoKcmVx",
            "dWVzdF9pZBgBIAIoDRIUCgxyZXF1ZXN0X3R5cGUYAiABKA0SRQoXY29udGlu",
            "dWF0aW9uX3BhcmFtZXRlcnMYAyABKAsyJC5oaXN0b3JpY2FsXzIuQ29udGlu",
            "dWF0aW9uUGFyYW1ldGVycxITCgtjb250cmFjdF9pZBgEIAEoDRIpCgliYXJf",
            "cmFuZ2UYBSABKAsyFi5oaXN0b3JpY2FsXzIuQmFyUmFuZ2USEgoKdGlja190",
            "eXBlcxgKIAMoDRJRCh5jb25zdGFudF92b2x1bWVfYmFyX3BhcmFtZXRlcnMY",
            "BiABKAsyKS5oaXN0b3JpY2FsXzIuQ29uc3RhbnRWb2x1bWVCYXJQYXJhbWV0",
            "ZXJzEksKG3BvaW50X2FuZF9maWd1cmVfcGFyYW1ldGVycxgHIAEoCzImLmhp",
            "c3RvcmljYWxfMi5Qb2ludEFuZEZpZ3VyZVBhcmFtZXRlcnMSPgoUcmVua29f",
            "YmFyX3BhcmFtZXRlcnMYCCABKAsyIC5oaXN0b3JpY2FsXzIuUmVua29CYXJQ",
            "YXJhbWV0ZXJzEj4KFHJhbmdlX2Jhcl9wYXJhbWV0ZXJzGAkgASgLMiAuaGlz",
            "dG9yaWNhbF8yLlJhbmdlQmFyUGFyYW1ldGVycxI8ChN0aWNrX2Jhcl9wYXJh",
            "bWV0ZXJzGAsgASgLMh8uaGlzdG9yaWNhbF8yLlRpY2tCYXJQYXJhbWV0ZXJz",
            "IlYKC1JlcXVlc3RUeXBlEhQKEFJFUVVFU1RfVFlQRV9HRVQQARIaChZSRVFV",
            "RVNUX1RZUEVfU1VCU0NSSUJFEAISFQoRUkVRVUVTVF9UWVBFX0RST1AQAyKq",
            "AQoSUmVua29CYXJQYXJhbWV0ZXJzEhIKCmJyaWNrX3NpemUYASACKA0SFwoP",
            "bWF4X251bGxfYnJpY2tzGAIgASgNEhMKC3N0YXJ0X3BvaW50GAMgASgNIlIK",
            "ClN0YXJ0UG9pbnQSFwoTU1RBUlRfUE9JTlRfU0VTU0lPThAAEhQKEFNUQVJU",
            "X1BPSU5UX1dFRUsQARIVChFTVEFSVF9QT0lOVF9NT05USBACIpcBChJSYW5n",
            "ZUJhclBhcmFtZXRlcnMSEgoKcmFuZ2Vfc2l6ZRgBIAIoDRITCgtzdGFydF9w",
            "b2ludBgDIAEoDSJSCgpTdGFydFBvaW50EhcKE1NUQVJUX1BPSU5UX1NFU1NJ",
            "T04QABIUChBTVEFSVF9QT0lOVF9XRUVLEAESFQoRU1RBUlRfUE9JTlRfTU9O",
            "VEgQAkoECAIQAyIrChFUaWNrQmFyUGFyYW1ldGVycxIWCg51c2VfZmxhdF90",
            "aWNrcxgBIAEoCCKbBAoRTm9uVGltZWRCYXJSZXBvcnQSEgoKcmVxdWVzdF9p",
            "ZBgBIAIoDRITCgtzdGF0dXNfY29kZRgCIAIoDRIfCgdkZXRhaWxzGAMgASgL",
            "Mg4uc2hhcmVkXzEuVGV4dBIhChlpbnZhbGlkYXRlZF9mcm9tX3V0Y190aW1l",
            "GAQgASgSEh8KF2ludmFsaWRhdGVkX3RvX3V0Y190aW1lGAUgASgSEhYKDnVw",
            "X3RvX3V0Y190aW1lGAYgASgDEh4KFnRydW5jYXRlZF9ieV9iYXJfY291bnQY",
            "ByABKAgSIAoSaXNfcmVwb3J0X2NvbXBsZXRlGAggASgIOgR0cnVlEh0KFXJl",
            "YWNoZWRfc3RhcnRfb2ZfZGF0YRgOIAEoCBI9ChRjb25zdGFudF92b2x1bWVf",
            "YmFycxgJIAMoCzIfLmhpc3RvcmljYWxfMi5Db25zdGFudFZvbHVtZUJhchI+",
            "ChVwb2ludF9hbmRfZmlndXJlX2JhcnMYCiADKAsyHy5oaXN0b3JpY2FsXzIu",
            "UG9pbnRBbmRGaWd1cmVCYXISKgoKcmVua29fYmFycxgLIAMoCzIWLmhpc3Rv",
            "cmljYWxfMi5SZW5rb0JhchIqCgpyYW5nZV9iYXJzGAwgAygLMhYuaGlzdG9y",
            "aWNhbF8yLlJhbmdlQmFyEigKCXRpY2tfYmFycxgNIAMoCzIVLmhpc3Rvcmlj",
            "YWxfMi5UaWNrQmFyIpUBChtDb25zdGFudFZvbHVtZUJhclBhcmFtZXRlcnMS",
            "IQoVb2Jzb2xldGVfdm9sdW1lX2xldmVsGAEgASgNQgIYARIiCgx2b2x1bWVf",
            "bGV2ZWwYBCABKAsyDC5jcWcuRGVjaW1hbBIXCg91c2VfdGlja192b2x1bWUY",
            "AiABKAgSFgoOdXNlX2ZsYXRfdGlja3MYAyABKAgiPgoYUG9pbnRBbmRGaWd1",
            "cmVQYXJhbWV0ZXJzEhAKCGJveF9zaXplGAEgAigNEhAKCHJldmVyc2FsGAIg",
            "AigNIscCChFDb25zdGFudFZvbHVtZUJhchIUCgxiYXJfdXRjX3RpbWUYASAB",
            "KBISDQoFaW5kZXgYAiABKBESEgoKdHJhZGVfZGF0ZRgDIAEoEhIZChFzY2Fs",
            "ZWRfb3Blbl9wcmljZRgEIAEoEhIZChFzY2FsZWRfaGlnaF9wcmljZRgFIAEo",
            "EhIYChBzY2FsZWRfbG93X3ByaWNlGAYgASgSEhoKEnNjYWxlZF9jbG9zZV9w",
            "cmljZRgHIAEoEhIZCg1zY2FsZWRfdm9sdW1lGAggASgEQgIYARIcCgZ2b2x1",
            "bWUYCyABKAsyDC5jcWcuRGVjaW1hbBITCgt0aWNrX3ZvbHVtZRgJIAEoBBI/",
            "ChRjb250aW51YXRpb25fc2VnbWVudBgKIAEoCzIhLmhpc3RvcmljYWxfMi5D",
            "b250aW51YXRpb25TZWdtZW50IpQDChFQb2ludEFuZEZpZ3VyZUJhchIUCgxi",
            "YXJfdXRjX3RpbWUYASABKBISDQoFaW5kZXgYAiABKBESEgoKdHJhZGVfZGF0",
            "ZRgDIAEoEhIcChRwZl9zY2FsZWRfb3Blbl9wcmljZRgEIAEoEhIcChRwZl9z",
            "Y2FsZWRfaGlnaF9wcmljZRgFIAEoEhIbChNwZl9zY2FsZWRfbG93X3ByaWNl",
            "GAYgASgSEh0KFXBmX3NjYWxlZF9jbG9zZV9wcmljZRgHIAEoEhIZChFzY2Fs",
            "ZWRfaGlnaF9wcmljZRgIIAEoEhIYChBzY2FsZWRfbG93X3ByaWNlGAkgASgS",
            "EhkKDXNjYWxlZF92b2x1bWUYCiABKARCAhgBEhwKBnZvbHVtZRgOIAEoCzIM",
            "LmNxZy5EZWNpbWFsEhMKC3RpY2tfdm9sdW1lGAsgASgEEgoKAnVwGAwgASgI",
            "Ej8KFGNvbnRpbnVhdGlvbl9zZWdtZW50GA0gASgLMiEuaGlzdG9yaWNhbF8y",
            "LkNvbnRpbnVhdGlvblNlZ21lbnQisAMKCFJlbmtvQmFyEhQKDGJhcl91dGNf",
            "dGltZRgBIAEoEhINCgVpbmRleBgCIAEoERISCgp0cmFkZV9kYXRlGAMgASgS",
            "EhkKEXNjYWxlZF9vcGVuX3ByaWNlGAQgASgSEhkKEXNjYWxlZF9oaWdoX3By",
            "aWNlGAUgASgSEhgKEHNjYWxlZF9sb3dfcHJpY2UYBiABKBISGgoSc2NhbGVk",
            "X2Nsb3NlX3ByaWNlGAcgASgSEh8KF3NjYWxlZF9yZW5rb19oaWdoX3ByaWNl",
            "GAggASgSEh4KFnNjYWxlZF9yZW5rb19sb3dfcHJpY2UYCSABKBISCgoCdXAY",
            "CiABKAgSGQoNc2NhbGVkX3ZvbHVtZRgLIAEoBEICGAESHAoGdm9sdW1lGA8g",
            "ASgLMgwuY3FnLkRlY2ltYWwSEwoLdGlja192b2x1bWUYDCABKAQSIwobZmly",
            "c3RfYmFyX2FmdGVyX3N0YXJ0X3BvaW50GA0gASgIEj8KFGNvbnRpbnVhdGlv",
            "bl9zZWdtZW50GA4gASgLMiEuaGlzdG9yaWNhbF8yLkNvbnRpbnVhdGlvblNl",
            "Z21lbnQivgIKCFJhbmdlQmFyEhQKDGJhcl91dGNfdGltZRgBIAEoEhINCgVp",
            "bmRleBgCIAEoERISCgp0cmFkZV9kYXRlGAMgASgSEhkKEXNjYWxlZF9vcGVu",
            "X3ByaWNlGAQgASgSEhkKEXNjYWxlZF9oaWdoX3ByaWNlGAUgASgSEhgKEHNj",
            "YWxlZF9sb3dfcHJpY2UYBiABKBISGgoSc2NhbGVkX2Nsb3NlX3ByaWNlGAcg",
            "ASgSEhkKDXNjYWxlZF92b2x1bWUYCCABKARCAhgBEhwKBnZvbHVtZRgLIAEo",
            "CzIMLmNxZy5EZWNpbWFsEhMKC3RpY2tfdm9sdW1lGAkgASgEEj8KFGNvbnRp",
            "bnVhdGlvbl9zZWdtZW50GAogASgLMiEuaGlzdG9yaWNhbF8yLkNvbnRpbnVh",
            "dGlvblNlZ21lbnQi2AEKB1RpY2tCYXISFAoMYmFyX3V0Y190aW1lGAEgASgS",
            "Eg0KBWluZGV4GAIgASgREhIKCnRyYWRlX2RhdGUYAyABKBISGgoSc2NhbGVk",
            "X2Nsb3NlX3ByaWNlGAQgASgSEhkKDXNjYWxlZF92b2x1bWUYBSABKARCAhgB",
            "EhwKBnZvbHVtZRgHIAEoCzIMLmNxZy5EZWNpbWFsEj8KFGNvbnRpbnVhdGlv",
            "bl9zZWdtZW50GAYgASgLMiEuaGlzdG9yaWNhbF8yLkNvbnRpbnVhdGlvblNl",
            "Z21lbnQixgEKFFZvbHVtZVByb2ZpbGVSZXF1ZXN0EhIKCnJlcXVlc3RfaWQY",
            "ASACKA0SSAoZdm9sdW1lX3Byb2ZpbGVfcGFyYW1ldGVycxgCIAEoCzIlLmhp",
            "c3RvcmljYWxfMi5Wb2x1bWVQcm9maWxlUGFyYW1ldGVycxIUCgxyZXF1ZXN0",
            "X3R5cGUYAyABKA0iOgoLUmVxdWVzdFR5cGUSFAoQUkVRVUVTVF9UWVBFX0dF",
            "VBABEhUKEVJFUVVFU1RfVFlQRV9EUk9QEAMiXAoXVm9sdW1lUHJvZmlsZVBh",
            "cmFtZXRlcnMSEwoLY29udHJhY3RfaWQYASACKA0SFgoOc3RhcnRfdXRjX3Rp",
            "bWUYAiABKBISFAoMZW5kX3V0Y190aW1lGAMgASgSIrQFChNWb2x1bWVQcm9m",
            "aWxlUmVwb3J0EhIKCnJlcXVlc3RfaWQYASACKA0SEwoLcmVzdWx0X2NvZGUY",
            "AiACKA0SPQoUdm9sdW1lX3Byb2ZpbGVfaXRlbXMYAyADKAsyHy5oaXN0b3Jp",
            "Y2FsXzIuVm9sdW1lUHJvZmlsZUl0ZW0SZAohbGFzdF9xdW90ZXNfY3VtdWxh",
            "dGl2ZV9zdGF0aXN0aWNzGAggASgLMjkuaGlzdG9yaWNhbF8yLlZvbHVtZVBy",
            "b2ZpbGVMYXN0UXVvdGVzQ3VtdWxhdGl2ZVN0YXRpc3RpY3MSFgoOdXBfdG9f",
            "dXRjX3RpbWUYBCABKAMSGAoMdGV4dF9tZXNzYWdlGAUgASgJQgIYARIfCgdk",
            "ZXRhaWxzGAkgASgLMg4uc2hhcmVkXzEuVGV4dBIRCgl0cnVuY2F0ZWQYBiAB",
            "KAgSIAoSaXNfcmVwb3J0X2NvbXBsZXRlGAcgASgIOgR0cnVlIsYCCgpSZXN1",
            "bHRDb2RlEhcKE1JFU1VMVF9DT0RFX1NVQ0NFU1MQABIXChNSRVNVTFRfQ09E",
            "RV9EUk9QUEVEEAISHAoYUkVTVUxUX0NPREVfRElTQ09OTkVDVEVEEAQSFwoT",
            "UkVTVUxUX0NPREVfRkFJTFVSRRBlEh0KGVJFU1VMVF9DT0RFX0FDQ0VTU19E",
            "RU5JRUQQZxIZChVSRVNVTFRfQ09ERV9OT1RfRk9VTkQQaBIlCiFSRVNVTFRf",
            "Q09ERV9PVVRTSURFX0FMTE9XRURfUkFOR0UQaRIvCitSRVNVTFRfQ09ERV9B",
            "Q1RJVkVfUkVRVUVTVFNfTElNSVRfVklPTEFUSU9OEGoSHQoZUkVTVUxUX0NP",
            "REVfTk9UX1NVUFBPUlRFRBBuEh4KGlJFU1VMVF9DT0RFX0lOVkFMSURfUEFS",
            "QU1TEG8i6QEKK1ZvbHVtZVByb2ZpbGVMYXN0UXVvdGVzQ3VtdWxhdGl2ZVN0",
            "YXRpc3RpY3MSHQoVc2NhbGVkX2xhc3RfYXNrX3ByaWNlGAEgASgSEh0KFXNj",
            "YWxlZF9sYXN0X2JpZF9wcmljZRgCIAEoEhIjChdzY2FsZWRfYXNrX3RyYWRl",
            "X3ZvbHVtZRgDIAEoAUICGAESGAoQYXNrX3RyYWRlX3ZvbHVtZRgFIAEoARIj",
            "ChdzY2FsZWRfYmlkX3RyYWRlX3ZvbHVtZRgEIAEoAUICGAESGAoQYmlkX3Ry",
            "YWRlX3ZvbHVtZRgGIAEoASKJAgoRVm9sdW1lUHJvZmlsZUl0ZW0SFAoMc2Nh",
            "bGVkX3ByaWNlGAEgAigSEhkKDXNjYWxlZF92b2x1bWUYAiABKARCAhgBEhwK",
            "BnZvbHVtZRgDIAEoCzIMLmNxZy5EZWNpbWFsEiAKCmFza192b2x1bWUYBCAB",
            "KAsyDC5jcWcuRGVjaW1hbBIgCgpiaWRfdm9sdW1lGAUgASgLMgwuY3FnLkRl",
            "Y2ltYWwSEwoLdGlja192b2x1bWUYBiABKA0SJQoPYXNrX3RpY2tfdm9sdW1l",
            "GAcgASgLMgwuY3FnLkRlY2ltYWwSJQoPYmlkX3RpY2tfdm9sdW1lGAggASgL",
            "MgwuY3FnLkRlY2ltYWwqngEKE0JhckJ1aWxkaW5nVGlja1R5cGUSHgoaQkFS",
            "X0JVSUxESU5HX1RJQ0tfVFlQRV9CSUQQARIeChpCQVJfQlVJTERJTkdfVElD",
            "S19UWVBFX0FTSxACEiAKHEJBUl9CVUlMRElOR19USUNLX1RZUEVfVFJBREUQ",
            "AxIlCiFCQVJfQlVJTERJTkdfVElDS19UWVBFX1NFVFRMRU1FTlQQBCqqAQoH",
            "QmFyVW5pdBIRCg1CQVJfVU5JVF9ZRUFSEAESGAoUQkFSX1VOSVRfU0VNSV9B",
            "Tk5VQUwQAhIUChBCQVJfVU5JVF9RVUFSVEVSEAMSEgoOQkFSX1VOSVRfTU9O",
            "VEgQBBIRCg1CQVJfVU5JVF9XRUVLEAUSEAoMQkFSX1VOSVRfREFZEAYSEQoN",
            "QkFSX1VOSVRfSE9VUhAHEhAKDEJBUl9VTklUX01JThAIKuMFChNCYXJSZXBv",
            "cnRTdGF0dXNDb2RlEiIKHkJBUl9SRVBPUlRfU1RBVFVTX0NPREVfU1VDQ0VT",
            "UxAAEiUKIUJBUl9SRVBPUlRfU1RBVFVTX0NPREVfU1VCU0NSSUJFRBABEiIK",
            "HkJBUl9SRVBPUlRfU1RBVFVTX0NPREVfRFJPUFBFRBACEiEKHUJBUl9SRVBP",
            "UlRfU1RBVFVTX0NPREVfVVBEQVRFEAMSJwojQkFSX1JFUE9SVF9TVEFUVVNf",
            "Q09ERV9ESVNDT05ORUNURUQQBBImCiJCQVJfUkVQT1JUX1NUQVRVU19DT0RF",
            "X0lOVkFMSURBVEVEEAUSIgoeQkFSX1JFUE9SVF9TVEFUVVNfQ09ERV9GQUlM",
            "VVJFEGUSKAokQkFSX1JFUE9SVF9TVEFUVVNfQ09ERV9BQ0NFU1NfREVOSUVE",
            "EGcSJAogQkFSX1JFUE9SVF9TVEFUVVNfQ09ERV9OT1RfRk9VTkQQaBIwCixC",
            "QVJfUkVQT1JUX1NUQVRVU19DT0RFX09VVFNJREVfQUxMT1dFRF9SQU5HRRBp",
            "EikKJUJBUl9SRVBPUlRfU1RBVFVTX0NPREVfSU5WQUxJRF9QQVJBTVMQahI6",
            "CjZCQVJfUkVQT1JUX1NUQVRVU19DT0RFX0FDVElWRV9SRVFVRVNUU19MSU1J",
            "VF9WSU9MQVRJT04QaxI3CjNCQVJfUkVQT1JUX1NUQVRVU19DT0RFX1NVQlND",
            "UklQVElPTl9MSU1JVF9WSU9MQVRJT04QbBI3CjNCQVJfUkVQT1JUX1NUQVRV",
            "U19DT0RFX1JFUVVFU1RfUkFURV9MSU1JVF9WSU9MQVRJT04QbRIoCiRCQVJf",
            "UkVQT1JUX1NUQVRVU19DT0RFX05PVF9TVVBQT1JURUQQbhJACjxCQVJfUkVQ",
            "T1JUX1NUQVRVU19DT0RFX1VQREFURV9JTlRFUlZBTF9PVVRTSURFX0FMTE9X",
            "RURfUkFOR0UQbw=="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::MarketData2.MarketData2Reflection.Descriptor, global::Quarevia.DecimalReflection.Descriptor, global::Shared1.Shared1Reflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Historical2.BarBuildingTickType), typeof(global::Historical2.BarUnit), typeof(global::Historical2.BarReportStatusCode), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.TimeAndSalesParameters), global::Historical2.TimeAndSalesParameters.Parser, new[]{ "ContractId", "Level", "FromUtcTime", "ToUtcTime", "IncludeOffMarketTrades", "IncludeTradeAttributes" }, null, new[]{ typeof(global::Historical2.TimeAndSalesParameters.Types.Level) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.TimeAndSalesRequest), global::Historical2.TimeAndSalesRequest.Parser, new[]{ "RequestId", "TimeAndSalesParameters", "RequestType" }, null, new[]{ typeof(global::Historical2.TimeAndSalesRequest.Types.RequestType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.TimeAndSalesReport), global::Historical2.TimeAndSalesReport.Parser, new[]{ "RequestId", "ResultCode", "Quotes", "Corrections", "UpToUtcTime", "IsReportComplete", "TextMessage", "Details", "Truncated", "OffMarketTradesIncluded", "TradeAttributesIncluded" }, null, new[]{ typeof(global::Historical2.TimeAndSalesReport.Types.ResultCode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.ContinuationParameters), global::Historical2.ContinuationParameters.Parser, new[]{ "ContinuationType", "Equalize" }, null, new[]{ typeof(global::Historical2.ContinuationParameters.Types.ContinuationType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.TimeBarParameters), global::Historical2.TimeBarParameters.Parser, new[]{ "ContractId", "BarUnit", "UnitNumber", "LegBarUnit", "LegUnitNumber", "LastBarSpansToEndOfAllSessions", "FromUtcTime", "BarCount", "ToUtcTime", "DeprecatedClosePricePreference", "CloseSources", "ContinuationParameters", "TickTypes", "UpdateInterval" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.TimeBarRequest), global::Historical2.TimeBarRequest.Parser, new[]{ "RequestId", "TimeBarParameters", "RequestType" }, null, new[]{ typeof(global::Historical2.TimeBarRequest.Types.RequestType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.ContinuationSegment), global::Historical2.ContinuationSegment.Parser, new[]{ "ShortContractSymbol", "ContractId", "ContractSymbol", "DialectContractSymbol" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.TimeBar), global::Historical2.TimeBar.Parser, new[]{ "BarUtcTime", "ScaledOpenPrice", "ScaledHighPrice", "ScaledLowPrice", "ScaledClosePrice", "ScaledVolume", "Volume", "TradeDate", "ScaledCommodityVolume", "CommodityVolume", "ScaledOpenInterest", "OpenInterest", "ScaledCommodityOpenInterest", "CommodityOpenInterest", "ScaledSettlementPrice", "ScaledExchangeClosePrice", "TickVolume", "CommodityTickVolume", "ContinuationSegments" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.TimeBarReport), global::Historical2.TimeBarReport.Parser, new[]{ "RequestId", "StatusCode", "TimeBars", "UpToUtcTime", "IsReportComplete", "TextMessage", "Truncated", "Details", "ReachedStartOfData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.BarRange), global::Historical2.BarRange.Parser, new[]{ "UtcTime", "Count", "Index", "TimeDirection" }, null, new[]{ typeof(global::Historical2.BarRange.Types.TimeDirection) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.NonTimedBarRequest), global::Historical2.NonTimedBarRequest.Parser, new[]{ "RequestId", "RequestType", "ContinuationParameters", "ContractId", "BarRange", "TickTypes", "ConstantVolumeBarParameters", "PointAndFigureParameters", "RenkoBarParameters", "RangeBarParameters", "TickBarParameters" }, null, new[]{ typeof(global::Historical2.NonTimedBarRequest.Types.RequestType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.RenkoBarParameters), global::Historical2.RenkoBarParameters.Parser, new[]{ "BrickSize", "MaxNullBricks", "StartPoint" }, null, new[]{ typeof(global::Historical2.RenkoBarParameters.Types.StartPoint) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.RangeBarParameters), global::Historical2.RangeBarParameters.Parser, new[]{ "RangeSize", "StartPoint" }, null, new[]{ typeof(global::Historical2.RangeBarParameters.Types.StartPoint) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.TickBarParameters), global::Historical2.TickBarParameters.Parser, new[]{ "UseFlatTicks" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.NonTimedBarReport), global::Historical2.NonTimedBarReport.Parser, new[]{ "RequestId", "StatusCode", "Details", "InvalidatedFromUtcTime", "InvalidatedToUtcTime", "UpToUtcTime", "TruncatedByBarCount", "IsReportComplete", "ReachedStartOfData", "ConstantVolumeBars", "PointAndFigureBars", "RenkoBars", "RangeBars", "TickBars" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.ConstantVolumeBarParameters), global::Historical2.ConstantVolumeBarParameters.Parser, new[]{ "ObsoleteVolumeLevel", "VolumeLevel", "UseTickVolume", "UseFlatTicks" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.PointAndFigureParameters), global::Historical2.PointAndFigureParameters.Parser, new[]{ "BoxSize", "Reversal" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.ConstantVolumeBar), global::Historical2.ConstantVolumeBar.Parser, new[]{ "BarUtcTime", "Index", "TradeDate", "ScaledOpenPrice", "ScaledHighPrice", "ScaledLowPrice", "ScaledClosePrice", "ScaledVolume", "Volume", "TickVolume", "ContinuationSegment" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.PointAndFigureBar), global::Historical2.PointAndFigureBar.Parser, new[]{ "BarUtcTime", "Index", "TradeDate", "PfScaledOpenPrice", "PfScaledHighPrice", "PfScaledLowPrice", "PfScaledClosePrice", "ScaledHighPrice", "ScaledLowPrice", "ScaledVolume", "Volume", "TickVolume", "Up", "ContinuationSegment" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.RenkoBar), global::Historical2.RenkoBar.Parser, new[]{ "BarUtcTime", "Index", "TradeDate", "ScaledOpenPrice", "ScaledHighPrice", "ScaledLowPrice", "ScaledClosePrice", "ScaledRenkoHighPrice", "ScaledRenkoLowPrice", "Up", "ScaledVolume", "Volume", "TickVolume", "FirstBarAfterStartPoint", "ContinuationSegment" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.RangeBar), global::Historical2.RangeBar.Parser, new[]{ "BarUtcTime", "Index", "TradeDate", "ScaledOpenPrice", "ScaledHighPrice", "ScaledLowPrice", "ScaledClosePrice", "ScaledVolume", "Volume", "TickVolume", "ContinuationSegment" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.TickBar), global::Historical2.TickBar.Parser, new[]{ "BarUtcTime", "Index", "TradeDate", "ScaledClosePrice", "ScaledVolume", "Volume", "ContinuationSegment" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.VolumeProfileRequest), global::Historical2.VolumeProfileRequest.Parser, new[]{ "RequestId", "VolumeProfileParameters", "RequestType" }, null, new[]{ typeof(global::Historical2.VolumeProfileRequest.Types.RequestType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.VolumeProfileParameters), global::Historical2.VolumeProfileParameters.Parser, new[]{ "ContractId", "StartUtcTime", "EndUtcTime" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.VolumeProfileReport), global::Historical2.VolumeProfileReport.Parser, new[]{ "RequestId", "ResultCode", "VolumeProfileItems", "LastQuotesCumulativeStatistics", "UpToUtcTime", "TextMessage", "Details", "Truncated", "IsReportComplete" }, null, new[]{ typeof(global::Historical2.VolumeProfileReport.Types.ResultCode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.VolumeProfileLastQuotesCumulativeStatistics), global::Historical2.VolumeProfileLastQuotesCumulativeStatistics.Parser, new[]{ "ScaledLastAskPrice", "ScaledLastBidPrice", "ScaledAskTradeVolume", "AskTradeVolume", "ScaledBidTradeVolume", "BidTradeVolume" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Historical2.VolumeProfileItem), global::Historical2.VolumeProfileItem.Parser, new[]{ "ScaledPrice", "ScaledVolume", "Volume", "AskVolume", "BidVolume", "TickVolume", "AskTickVolume", "BidTickVolume" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
