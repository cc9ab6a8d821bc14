/*
 * Holds the file descriptor that the MetadataAdmin2 message types share. The static constructor
 * decodes a Base64 text into serialized descriptor bytes. It passes them to
 * FileDescriptor.FromGeneratedCode together with one CLR type entry per message. Each message
 * class looks itself up in Descriptor.MessageTypes by index, so the order of those entries ties
 * the classes to this file.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MetadataAdmin2 {

/// <summary>Holder for reflection information generated from WebAPI/metadata_admin_2.proto</summary>
public static partial class MetadataAdmin2Reflection {

  #region Descriptor
  /// <summary>File descriptor for WebAPI/metadata_admin_2.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // The static constructor runs before this getter is first used, so the field is already
    // assigned unless that constructor threw.
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static MetadataAdmin2Reflection() {
    // Concat joins the string literals before decoding, and the resulting bytes are the serialized
    // descriptor of the proto file.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Ch1XZWJBUEkvbWV0YWRhdGFfYWRtaW5fMi5wcm90bxIQbWV0YWRhdGFfYWRt",
          "aW5fMiIWChRNZXRhZGF0YUFkbWluUmVxdWVzdCIVChNNZXRhZGF0YUFkbWlu",
          "UmVzdWx0IhcKFUNvbnRyaWJ1dG9yUGFyYW1ldGVycyKeAwoPUHVibGlzaENv",
          "bnRyYWN0EhMKC3NlY3VyaXR5X2lkGAEgASgJEhcKD2V4cGlyYXRpb25fZGF0",
          "ZRgDIAEoEhIaChJzb3VyY2VfY29udHJhY3RfaWQYBCABKA0SGQoRZmlyc3Rf",
          "bm90aWNlX2RhdGUYBSABKBISGgoSbGFzdF9kZWxpdmVyeV9kYXRlGAYgASgS",
          "EkcKFmNvbnRyaWJ1dG9yX3BhcmFtZXRlcnMYByADKAsyJy5tZXRhZGF0YV9h",
          "ZG1pbl8yLkNvbnRyaWJ1dG9yUGFyYW1ldGVycxITCgtkZXNjcmlwdGlvbhgI",
          "IAEoCRIPCgdwcmV2aWV3GAkgASgIEhwKFHByZXZpb3VzX2NvbnRyYWN0X2lk",
          "GAogASgNEhYKDmNsZWFyZWRfZmllbGRzGAsgAygNEiEKGWN1cnJlbmN5X3Jh",
          "dGVfY29udHJhY3RfaWQYDCABKA0SIgoaY3VycmVuY3lfaGVkZ2VfY29udHJh",
          "Y3RfaWQYDSABKA0SHgoWaGVkZ2Vfd2l0aF9jb250cmFjdF9pZBgOIAEoDQ=="));
    // The empty array means this descriptor depends on no other files. Entry order matches the
    // indices the classes use: MetadataAdminRequest 0, MetadataAdminResult 1,
    // ContributorParameters 2. Only PublishContract passes property names. The other three
    // messages pass null, which matches the fact that they have no fields.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::MetadataAdmin2.MetadataAdminRequest), global::MetadataAdmin2.MetadataAdminRequest.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::MetadataAdmin2.MetadataAdminResult), global::MetadataAdmin2.MetadataAdminResult.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::MetadataAdmin2.ContributorParameters), global::MetadataAdmin2.ContributorParameters.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::MetadataAdmin2.PublishContract), global::MetadataAdmin2.PublishContract.Parser, new[]{ "SecurityId", "ExpirationDate", "SourceContractId", "FirstNoticeDate", "LastDeliveryDate", "ContributorParameters", "Description", "Preview", "PreviousContractId", "ClearedFields", "CurrencyRateContractId", "CurrencyHedgeContractId", "HedgeWithContractId" }, null, null, null, null)
        }));
  }
  #endregion

}

}

#endregion Designer generated code
