#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

  /// <summary>Holder for reflection information generated from WebAPI/user_session_2.proto</summary>
  public static partial class UserSession2Reflection {

    #region Descriptor
    /// <summary>File descriptor for WebAPI/user_session_2.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the cached field with no work or locking, because the static constructor runs
      // before any static member of the class can be read and assigns the field there. If that
      // constructor threw, for example on a malformed descriptor string or a property name that
      // does not fit the descriptor, the runtime raises TypeInitializationException here on this
      // access and every later one rather than returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Holds the descriptor instance that Descriptor returns. The static constructor below assigns
    /// it as its last step, so the field is set before any caller can reach the getter. Code that
    /// reads Descriptor twice receives the same object each time, and message and field descriptors
    /// taken from it stay tied to that single instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once, before the first access to any static member of this class, and ends by
    /// assigning descriptor. The steps depend on each other in this order: decode the bytes, fetch
    /// the dependency descriptor, then build the file descriptor from both.
    /// Shared1Reflection.Descriptor is read while the argument list is built, which triggers the
    /// Shared1 static constructor first, so the shared types this descriptor refers to can already
    /// be resolved when parsing begins.
    /// </summary>
    static UserSession2Reflection() {
      // Rebuilds the serialized descriptor bytes by joining the string pieces in their listed
      // order and decoding the whole result as base64. Only the joined string has to be valid
      // base64, and the split into pieces just keeps each source line short. Reordering, dropping
      // or editing a piece changes the bytes. Convert.FromBase64String throws FormatException on
      // invalid input, which then surfaces as TypeInitializationException from Descriptor. The
      // bytes must describe the same messages, fields and enums, in the same order, that the type
      // table below names.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtXZWJBUEkvdXNlcl9zZXNzaW9uXzIucHJvdG8SDnVzZXJfc2Vzc2lvbl8y",
            "GhVjb21tb24vc2hhcmVkXzEucHJvdG8iyQQKBUxvZ29uEhEKCXVzZXJfbmFt",
            "ZRgBIAEoCRIQCghwYXNzd29yZBgCIAEoCRIZChFvbmVfdGltZV9wYXNzd29y",
            "ZBgDIAEoCRIUCgxhY2Nlc3NfdG9rZW4YDiABKAkSFQoNcGFydG5lcl90b2tl",
            "bhgTIAEoCRIVCg1wcml2YXRlX2xhYmVsGAQgASgJEhUKDWNsaWVudF9hcHBf",
            "aWQYBSABKAkSFgoOY2xpZW50X3ZlcnNpb24YBiACKAkSHwoXZHJvcF9jb25j",
            "dXJyZW50X3Nlc3Npb24YByABKAgSHAoUbWF4X2NvbGxhcHNpbmdfbGV2ZWwY",
            "CCABKA0SHQoVbWFya2V0X2RhdGFfYmFuZHdpZHRoGAwgASgNEh4KFnByb3Rv",
            "Y29sX3ZlcnNpb25fbWlub3IYCSABKA0SHgoWcHJvdG9jb2xfdmVyc2lvbl9t",
            "YWpvchgKIAEoDRIYChBzZXNzaW9uX3NldHRpbmdzGAsgAygNEhIKCmRpYWxl",
            "Y3RfaWQYDSABKAkSEwoLZmluZ2VycHJpbnQYDyABKAkSGAoQb3BlcmF0aW5n",
            "X3N5c3RlbRgQIAEoCRIPCgdicm93c2VyGBEgASgJEhQKDGRldmljZV9tb2Rl",
            "bBgSIAEoCSJjCg5TZXNzaW9uU2V0dGluZxIpCiVTRVNTSU9OX1NFVFRJTkdf",
            "QUxMT1dfU0VTU0lPTl9SRVNUT1JFEAESJgoiU0VTU0lPTl9TRVRUSU5HX0FM",
            "TE9XX1NFU1NJT05fSk9JThACKgYIrAIQrQIihwQKC0xvZ29uUmVzdWx0EhMK",
            "C3Jlc3VsdF9jb2RlGAEgAigNEhEKCWJhc2VfdGltZRgCIAIoCRIVCg1zZXNz",
            "aW9uX3Rva2VuGAMgASgJEhQKDHRleHRfbWVzc2FnZRgEIAEoCRIUCgxyZWRp",
            "cmVjdF91cmwYBSABKAkSHgoWcHJvdG9jb2xfdmVyc2lvbl9taW5vchgGIAIo",
            "DRIeChZwcm90b2NvbF92ZXJzaW9uX21ham9yGAcgAigNEg8KB3VzZXJfaWQY",
            "CCABKBESEwoLc2VydmVyX3RpbWUYCSACKBISGgoSaW5hY3Rpdml0eV90aW1l",
            "b3V0GAogASgNIooCCgpSZXN1bHRDb2RlEhcKE1JFU1VMVF9DT0RFX1NVQ0NF",
            "U1MQABIXChNSRVNVTFRfQ09ERV9GQUlMVVJFEGUSIwofUkVTVUxUX0NPREVf",
            "Tk9fT05FVElNRV9QQVNTV09SRBBnEiAKHFJFU1VMVF9DT0RFX1BBU1NXT1JE",
            "X0VYUElSRUQQaBIiCh5SRVNVTFRfQ09ERV9DT05DVVJSRU5UX1NFU1NJT04Q",
            "aRIaChZSRVNVTFRfQ09ERV9SRURJUkVDVEVEEGoSHQoZUkVTVUxUX0NPREVf",
            "Uk9VVElORV9FUlJPUhBrEiQKIFJFU1VMVF9DT0RFX0FDQ0VTU19UT0tFTl9F",
            "WFBJUkVEEGwi1wEKEkxvZ29uUm91dGluZUNsaWVudBItCgpsb2dvbl9pbml0",
            "GAEgASgLMhkudXNlcl9zZXNzaW9uXzIuTG9nb25Jbml0EjwKEnBhc3N3b3Jk",
            "X3Jlc3BvbnNlcxgCIAMoCzIgLnVzZXJfc2Vzc2lvbl8yLlBhc3N3b3JkUmVz",
            "cG9uc2USIQoZdHJhZGVyX2FncmVlbWVudF9hY2NlcHRlZBgDIAEoCBIxCgth",
            "Ym9ydF9sb2dvbhgEIAEoCzIcLnVzZXJfc2Vzc2lvbl8yLkFib3J0Um91dGlu",
            "ZSKhAQoSTG9nb25Sb3V0aW5lU2VydmVyEjEKDGxvZ29uX3Jlc3VsdBgBIAEo",
            "CzIbLnVzZXJfc2Vzc2lvbl8yLkxvZ29uUmVzdWx0EjoKEXBhc3N3b3JkX3Jl",
            "cXVlc3RzGAIgAygLMh8udXNlcl9zZXNzaW9uXzIuUGFzc3dvcmRSZXF1ZXN0",
            "EhwKFHRyYWRlcl9hZ3JlZW1lbnRfdXJsGAMgASgJIrYBChtQYXNzd29yZENo",
            "YW5nZVJvdXRpbmVDbGllbnQSHAoUaW5pdF9wYXNzd29yZF9jaGFuZ2UYASAB",
            "KAgSPAoScGFzc3dvcmRfcmVzcG9uc2VzGAIgAygLMiAudXNlcl9zZXNzaW9u",
            "XzIuUGFzc3dvcmRSZXNwb25zZRI7ChVhYm9ydF9wYXNzd29yZF9jaGFuZ2UY",
            "AyABKAsyHC51c2VyX3Nlc3Npb25fMi5BYm9ydFJvdXRpbmUinwEKG1Bhc3N3",
            "b3JkQ2hhbmdlUm91dGluZVNlcnZlchI6ChFwYXNzd29yZF9yZXF1ZXN0cxgB",
            "IAMoCzIfLnVzZXJfc2Vzc2lvbl8yLlBhc3N3b3JkUmVxdWVzdBJEChZwYXNz",
            "d29yZF9jaGFuZ2VfcmVzdWx0GAIgASgLMiQudXNlcl9zZXNzaW9uXzIuUGFz",
            "c3dvcmRDaGFuZ2VSZXN1bHQiHwoMQWJvcnRSb3V0aW5lEg8KB2NvbW1lbnQY",
            "ASABKAkihgMKCUxvZ29uSW5pdBIRCgl1c2VyX25hbWUYASACKAkSFQoNcHJp",
            "dmF0ZV9sYWJlbBgCIAEoCRIVCg1jbGllbnRfYXBwX2lkGAMgAigJEhYKDmNs",
            "aWVudF92ZXJzaW9uGAQgAigJEh8KF2Ryb3BfY29uY3VycmVudF9zZXNzaW9u",
            "GAUgASgIEhwKFG1heF9jb2xsYXBzaW5nX2xldmVsGAYgASgNEh4KFnByb3Rv",
            "Y29sX3ZlcnNpb25fbWlub3IYByABKA0SHgoWcHJvdG9jb2xfdmVyc2lvbl9t",
            "YWpvchgIIAEoDRIYChBzZXNzaW9uX3NldHRpbmdzGAkgAygNEh0KFW1hcmtl",
            "dF9kYXRhX2JhbmR3aWR0aBgKIAEoDRISCgpkaWFsZWN0X2lkGAsgASgJEhMK",
            "C2ZpbmdlcnByaW50GAwgASgJEhgKEG9wZXJhdGluZ19zeXN0ZW0YDSABKAkS",
            "DwoHYnJvd3NlchgOIAEoCRIUCgxkZXZpY2VfbW9kZWwYDyABKAki8QIKD1Bh",
            "c3N3b3JkUmVxdWVzdBISCgpyZXF1ZXN0X2lkGAEgAigNEhUKDXBhc3N3b3Jk",
            "X3R5cGUYAiACKA0SGAoQdXNlcl9wcm9tcHRfdHlwZRgDIAEoCRIcChR1c2Vy",
            "X3Byb21wdF90eXBlX2FsdBgEIAEoCRITCgt1c2VyX3Byb21wdBgFIAEoCRIr",
            "CgllbmNvZGluZ3MYBiADKAsyGC51c2VyX3Nlc3Npb25fMi5FbmNvZGluZxIa",
            "ChJjYW5fc3RvcmVfcGFzc3dvcmQYByABKAgSGgoScGFzc3dvcmRfaXNfc3Rv",
            "cmVkGAggASgIIoABCgxQYXNzd29yZFR5cGUSGAoUUEFTU1dPUkRfVFlQRV9T",
            "VEFUSUMQARIaChZQQVNTV09SRF9UWVBFX09ORV9USU1FEAISHAoYUEFTU1dP",
            "UkRfVFlQRV9ORVdfU1RBVElDEAMSFgoSUEFTU1dPUkRfVFlQRV9URVhUEAUi",
            "BAgEEAQicgoQUGFzc3dvcmRSZXNwb25zZRISCgpyZXF1ZXN0X2lkGAEgAigN",
            "EhUKDWVuY29kaW5nX3R5cGUYAiACKAkSEAoIcGFzc3dvcmQYAyABKAkSEgoK",
            "dXNlX3N0b3JlZBgEIAEoCBINCgVzdG9yZRgFIAEoCCJ4CghFbmNvZGluZxIV",
            "Cg1lbmNvZGluZ190eXBlGAEgAigJEhUKDXByaW9yaXR5X3JhbmsYAiACKA0S",
            "PgoTZW5jb2RpbmdfcGFyYW1ldGVycxgDIAMoCzIhLnVzZXJfc2Vzc2lvbl8y",
            "LkVuY29kaW5nUGFyYW1ldGVyIjAKEUVuY29kaW5nUGFyYW1ldGVyEgwKBG5h",
            "bWUYASACKAkSDQoFdmFsdWUYAiACKAki2AEKFFJlc3RvcmVPckpvaW5TZXNz",
            "aW9uEhUKDXNlc3Npb25fdG9rZW4YASACKAkSFQoNcHJpdmF0ZV9sYWJlbBgC",
            "IAEoCRIVCg1jbGllbnRfYXBwX2lkGAMgASgJEhwKFG1heF9jb2xsYXBzaW5n",
            "X2xldmVsGAQgASgNEh0KFW1hcmtldF9kYXRhX2JhbmR3aWR0aBgHIAEoDRIe",
            "ChZwcm90b2NvbF92ZXJzaW9uX21pbm9yGAUgASgNEh4KFnByb3RvY29sX3Zl",
            "cnNpb25fbWFqb3IYBiABKA0iwAIKGlJlc3RvcmVPckpvaW5TZXNzaW9uUmVz",
            "dWx0EhMKC3Jlc3VsdF9jb2RlGAEgAigNEhEKCWJhc2VfdGltZRgCIAIoCRIU",
            "Cgx0ZXh0X21lc3NhZ2UYAyABKAkSEwoLc2VydmVyX3RpbWUYBCACKBISEgoK",
            "ZGlhbGVjdF9pZBgFIAEoCRIaChJpbmFjdGl2aXR5X3RpbWVvdXQYBiABKA0i",
            "ngEKClJlc3VsdENvZGUSFwoTUkVTVUxUX0NPREVfU1VDQ0VTUxAAEhcKE1JF",
            "U1VMVF9DT0RFX0ZBSUxVUkUQaBIfChtSRVNVTFRfQ09ERV9VTktOT1dOX1NF",
            "U1NJT04QZRIdChlSRVNVTFRfQ09ERV9BQ0NFU1NfREVOSUVEEGYSHgoaUkVT",
            "VUxUX0NPREVfSU5WQUxJRF9QQVJBTVMQZyI0ChhDb25jdXJyZW50Q29ubmVj",
            "dGlvbkpvaW4SGAoQaXNfc2FtZV9hcHBfdHlwZRgBIAIoCCIeCgZMb2dvZmYS",
            "FAoMdGV4dF9tZXNzYWdlGAEgASgJIqwDCglMb2dnZWRPZmYSFQoNbG9nb2Zm",
            "X3JlYXNvbhgBIAIoDRIcChRmb3JjZWRfbG9nb2ZmX3JlYXNvbhgEIAEoDRIU",
            "Cgx0ZXh0X21lc3NhZ2UYAiABKAkSFAoMcmVkaXJlY3RfdXJsGAMgASgJIoIB",
            "CgxMb2dvZmZSZWFzb24SHAoYTE9HT0ZGX1JFQVNPTl9CWV9SRVFVRVNUEAES",
            "HAoYTE9HT0ZGX1JFQVNPTl9SRURJUkVDVEVEEAISGAoUTE9HT0ZGX1JFQVNP",
            "Tl9GT1JDRUQQAxIcChhMT0dPRkZfUkVBU09OX1JFQVNTSUdORUQQBCK4AQoS",
            "Rm9yY2VkTG9nb2ZmUmVhc29uEiIKHkZPUkNFRF9MT0dPRkZfUkVBU09OX1VO",
            "REVGSU5FRBAAEisKJ0ZPUkNFRF9MT0dPRkZfUkVBU09OX0RFTU9fTE9HSU5f",
            "RVhQSVJFRBABEjIKLkZPUkNFRF9MT0dPRkZfUkVBU09OX0NPTkNVUlJFTlRf",
            "U0VTU0lPTl9MT0dHRUQQAhIdChlGT1JDRURfTE9HT0ZGX1JFQVNPTl9DQVNU",
            "EAMiPAoOUGFzc3dvcmRDaGFuZ2USFAoMb2xkX3Bhc3N3b3JkGAEgAigJEhQK",
            "DG5ld19wYXNzd29yZBgCIAIoCSKgAQoUUGFzc3dvcmRDaGFuZ2VSZXN1bHQS",
            "EwoLcmVzdWx0X2NvZGUYASACKA0SFAoMdGV4dF9tZXNzYWdlGAIgASgJIl0K",
            "ClJlc3VsdENvZGUSFwoTUkVTVUxUX0NPREVfU1VDQ0VTUxAAEhcKE1JFU1VM",
            "VF9DT0RFX0ZBSUxVUkUQZRIdChlSRVNVTFRfQ09ERV9ST1VUSU5FX0VSUk9S",
            "EGYifgoVT2J0YWluRGVtb0NyZWRlbnRpYWxzEhUKDWNsaWVudF9hcHBfaWQY",
            "ASACKAkSEgoKZmlyc3RfbmFtZRgCIAIoCRITCgtzZWNvbmRfbmFtZRgDIAIo",
            "CRIOCgZlX21haWwYBCACKAkSFQoNcHJpdmF0ZV9sYWJlbBgFIAEoCSLWAQob",
            "T2J0YWluRGVtb0NyZWRlbnRpYWxzUmVzdWx0EhMKC3Jlc3VsdF9jb2RlGAEg",
            "AigNEhEKCXVzZXJfbmFtZRgCIAEoCRIQCghwYXNzd29yZBgDIAEoCRIUCgx0",
            "ZXh0X21lc3NhZ2UYBCABKAkSDwoHdXNlcl9pZBgFIAEoERIWCg5leHBpcmF0",
            "aW9uX3V0YxgGIAEoCSI+CgpSZXN1bHRDb2RlEhcKE1JFU1VMVF9DT0RFX1NV",
            "Q0NFU1MQABIXChNSRVNVTFRfQ09ERV9GQUlMVVJFEGUi5gEKC1VzZXJNZXNz",
            "YWdlEhQKDG1lc3NhZ2VfdHlwZRgBIAIoDRIOCgZzb3VyY2UYAiACKAkSDwoH",
            "c3ViamVjdBgDIAEoCRIMCgR0ZXh0GAQgAigJEhsKE2V4cGlyYXRpb25fdXRj",
            "X3RpbWUYBSABKBIidQoLTWVzc2FnZVR5cGUSHwobTUVTU0FHRV9UWVBFX0NS",
            "SVRJQ0FMX0VSUk9SEAESGAoUTUVTU0FHRV9UWVBFX1dBUk5JTkcQAhIVChFN",
            "RVNTQUdFX1RZUEVfSU5GTxADEhQKEE1FU1NBR0VfVFlQRV9MT0cQBCIwChdV",
            "c2VyU2Vzc2lvblN0YXRlUmVxdWVzdBIVCg1zZXNzaW9uX3Rva2VuGAEgAigJ",
            "IucBChZVc2VyU2Vzc2lvblN0YXRlUmVzdWx0EhUKDXNlc3Npb25fdG9rZW4Y",
            "ASACKAkSEwoLcmVzdWx0X2NvZGUYAiACKA0SDwoHdXNlcl9pZBgDIAEoERIQ",
            "Cgh1c2VybmFtZRgEIAEoCSJ+CgpSZXN1bHRDb2RlEhcKE1JFU1VMVF9DT0RF",
            "X1NVQ0NFU1MQABIXChNSRVNVTFRfQ09ERV9GQUlMVVJFEGUSHwobUkVTVUxU",
            "X0NPREVfVU5LTk9XTl9TRVNTSU9OEGYSHQoZUkVTVUxUX0NPREVfQUNDRVNT",
            "X0RFTklFRBBnIiwKBFBpbmcSDQoFdG9rZW4YASABKAkSFQoNcGluZ191dGNf",
            "dGltZRgCIAIoEiJDCgRQb25nEg0KBXRva2VuGAEgASgJEhUKDXBpbmdfdXRj",
            "X3RpbWUYAiACKBISFQoNcG9uZ191dGNfdGltZRgDIAIoEiI5ChlTZXRDb2xs",
            "YXBzaW5nTGV2ZWxSZXF1ZXN0EhwKFG1heF9jb2xsYXBzaW5nX2xldmVsGAEg",
            "ASgNItUBChhTZXRDb2xsYXBzaW5nTGV2ZWxSZXN1bHQSEwoLcmVzdWx0X2Nv",
            "ZGUYASACKA0SJAoMdGV4dF9tZXNzYWdlGAIgASgLMg4uc2hhcmVkXzEuVGV4",
            "dBIcChRtYXhfY29sbGFwc2luZ19sZXZlbBgDIAEoDSJgCgpSZXN1bHRDb2Rl",
            "EhcKE1JFU1VMVF9DT0RFX1NVQ0NFU1MQABIXChNSRVNVTFRfQ09ERV9GQUlM",
            "VVJFEGUSIAocUkVTVUxUX0NPREVfQkFORFdJRFRIX0lTX1NFVBBmKrkBChdS",
            "ZWFsVGltZUNvbGxhcHNpbmdMZXZlbBIjCh9SRUFMX1RJTUVfQ09MTEFQU0lO",
            "R19MRVZFTF9OT05FEAASIgoeUkVBTF9USU1FX0NPTExBUFNJTkdfTEVWRUxf",
            "RE9NEAESJgoiUkVBTF9USU1FX0NPTExBUFNJTkdfTEVWRUxfRE9NX0JCQRAC",
            "Ei0KKVJFQUxfVElNRV9DT0xMQVBTSU5HX0xFVkVMX0RPTV9CQkFfVFJBREVT",
            "EAM="));
      // Parses the bytes into a FileDescriptor, resolves imported names against the supplied
      // Shared1 descriptor, and binds C# types through the GeneratedClrTypeInfo tree. The top
      // level lists one enum (RealTimeCollapsingLevel), no extensions and 28 message entries,
      // which the library pairs by position with the descriptor's messages. Each entry gives the
      // class, its static Parser, one property name per field in field order, null oneofs, nested
      // enums, null extensions and null nested messages. For example, LogonResult lists 10 names
      // and one enum, and LoggedOff lists LogoffReason then ForcedLogoffReason, an order the
      // descriptor must match.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Shared1.Shared1Reflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::UserSession2.RealTimeCollapsingLevel), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.Logon), global::UserSession2.Logon.Parser, new[]{ "UserName", "Password", "OneTimePassword", "AccessToken", "PartnerToken", "PrivateLabel", "ClientAppId", "ClientVersion", "DropConcurrentSession", "MaxCollapsingLevel", "MarketDataBandwidth", "ProtocolVersionMinor", "ProtocolVersionMajor", "SessionSettings", "DialectId", "Fingerprint", "OperatingSystem", "Browser", "DeviceModel" }, null, new[]{ typeof(global::UserSession2.Logon.Types.SessionSetting) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.LogonResult), global::UserSession2.LogonResult.Parser, new[]{ "ResultCode", "BaseTime", "SessionToken", "TextMessage", "RedirectUrl", "ProtocolVersionMinor", "ProtocolVersionMajor", "UserId", "ServerTime", "InactivityTimeout" }, null, new[]{ typeof(global::UserSession2.LogonResult.Types.ResultCode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.LogonRoutineClient), global::UserSession2.LogonRoutineClient.Parser, new[]{ "LogonInit", "PasswordResponses", "TraderAgreementAccepted", "AbortLogon" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.LogonRoutineServer), global::UserSession2.LogonRoutineServer.Parser, new[]{ "LogonResult", "PasswordRequests", "TraderAgreementUrl" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.PasswordChangeRoutineClient), global::UserSession2.PasswordChangeRoutineClient.Parser, new[]{ "InitPasswordChange", "PasswordResponses", "AbortPasswordChange" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.PasswordChangeRoutineServer), global::UserSession2.PasswordChangeRoutineServer.Parser, new[]{ "PasswordRequests", "PasswordChangeResult" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.AbortRoutine), global::UserSession2.AbortRoutine.Parser, new[]{ "Comment" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.LogonInit), global::UserSession2.LogonInit.Parser, new[]{ "UserName", "PrivateLabel", "ClientAppId", "ClientVersion", "DropConcurrentSession", "MaxCollapsingLevel", "ProtocolVersionMinor", "ProtocolVersionMajor", "SessionSettings", "MarketDataBandwidth", "DialectId", "Fingerprint", "OperatingSystem", "Browser", "DeviceModel" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.PasswordRequest), global::UserSession2.PasswordRequest.Parser, new[]{ "RequestId", "PasswordType", "UserPromptType", "UserPromptTypeAlt", "UserPrompt", "Encodings", "CanStorePassword", "PasswordIsStored" }, null, new[]{ typeof(global::UserSession2.PasswordRequest.Types.PasswordType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.PasswordResponse), global::UserSession2.PasswordResponse.Parser, new[]{ "RequestId", "EncodingType", "Password", "UseStored", "Store" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.Encoding), global::UserSession2.Encoding.Parser, new[]{ "EncodingType", "PriorityRank", "EncodingParameters" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.EncodingParameter), global::UserSession2.EncodingParameter.Parser, new[]{ "Name", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.RestoreOrJoinSession), global::UserSession2.RestoreOrJoinSession.Parser, new[]{ "SessionToken", "PrivateLabel", "ClientAppId", "MaxCollapsingLevel", "MarketDataBandwidth", "ProtocolVersionMinor", "ProtocolVersionMajor" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.RestoreOrJoinSessionResult), global::UserSession2.RestoreOrJoinSessionResult.Parser, new[]{ "ResultCode", "BaseTime", "TextMessage", "ServerTime", "DialectId", "InactivityTimeout" }, null, new[]{ typeof(global::UserSession2.RestoreOrJoinSessionResult.Types.ResultCode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.ConcurrentConnectionJoin), global::UserSession2.ConcurrentConnectionJoin.Parser, new[]{ "IsSameAppType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.Logoff), global::UserSession2.Logoff.Parser, new[]{ "TextMessage" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.LoggedOff), global::UserSession2.LoggedOff.Parser, new[]{ "LogoffReason", "ForcedLogoffReason", "TextMessage", "RedirectUrl" }, null, new[]{ typeof(global::UserSession2.LoggedOff.Types.LogoffReason), typeof(global::UserSession2.LoggedOff.Types.ForcedLogoffReason) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.PasswordChange), global::UserSession2.PasswordChange.Parser, new[]{ "OldPassword", "NewPassword" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.PasswordChangeResult), global::UserSession2.PasswordChangeResult.Parser, new[]{ "ResultCode", "TextMessage" }, null, new[]{ typeof(global::UserSession2.PasswordChangeResult.Types.ResultCode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.ObtainDemoCredentials), global::UserSession2.ObtainDemoCredentials.Parser, new[]{ "ClientAppId", "FirstName", "SecondName", "EMail", "PrivateLabel" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.ObtainDemoCredentialsResult), global::UserSession2.ObtainDemoCredentialsResult.Parser, new[]{ "ResultCode", "UserName", "Password", "TextMessage", "UserId", "ExpirationUtc" }, null, new[]{ typeof(global::UserSession2.ObtainDemoCredentialsResult.Types.ResultCode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.UserMessage), global::UserSession2.UserMessage.Parser, new[]{ "MessageType", "Source", "Subject", "Text", "ExpirationUtcTime" }, null, new[]{ typeof(global::UserSession2.UserMessage.Types.MessageType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.UserSessionStateRequest), global::UserSession2.UserSessionStateRequest.Parser, new[]{ "SessionToken" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.UserSessionStateResult), global::UserSession2.UserSessionStateResult.Parser, new[]{ "SessionToken", "ResultCode", "UserId", "Username" }, null, new[]{ typeof(global::UserSession2.UserSessionStateResult.Types.ResultCode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.Ping), global::UserSession2.Ping.Parser, new[]{ "Token", "PingUtcTime" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.Pong), global::UserSession2.Pong.Parser, new[]{ "Token", "PingUtcTime", "PongUtcTime" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.SetCollapsingLevelRequest), global::UserSession2.SetCollapsingLevelRequest.Parser, new[]{ "MaxCollapsingLevel" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UserSession2.SetCollapsingLevelResult), global::UserSession2.SetCollapsingLevelResult.Parser, new[]{ "ResultCode", "TextMessage", "MaxCollapsingLevel" }, null, new[]{ typeof(global::UserSession2.SetCollapsingLevelResult.Types.ResultCode) }, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
