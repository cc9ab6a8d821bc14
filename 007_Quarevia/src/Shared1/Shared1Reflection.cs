/*
 * Builds the file-level descriptor for the Shared1 messages and links each message and enum to its
 * C# type. The static constructor decodes an embedded base64 descriptor and registers an ordered
 * list of type information, and each message's Descriptor property looks itself up in that list by
 * position. Because of that, the order of the entries here must match the message indices used in
 * the message classes (Text 0 through NamedValue 7).
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Shared1 {

/// <summary>Holder for reflection information generated from common/shared_1.proto</summary>
public static partial class Shared1Reflection {

  #region Descriptor
  /// <summary>File descriptor for common/shared_1.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // Reading this runs the static constructor first, so the descriptor is built before any
    // message uses it.
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once per application domain before first use of the class, so the descriptor is built
  /// exactly once.
  /// </summary>
  static Shared1Reflection() {
    // The concatenated text is the serialised file descriptor in base64 and is decoded to bytes
    // here.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChVjb21tb24vc2hhcmVkXzEucHJvdG8SCHNoYXJlZF8xIhQKBFRleHQSDAoE",
          "dGV4dBgBIAEoCSINCgtEZXN0aW5hdGlvbiIWChROb3RpZmljYXRpb25Qcm9w",
          "ZXJ0eSIRCg9Hb29nbGVQdXNoTm90aWYiEAoOQXBwbGVQdXNoTm90aWYiaQoL",
          "T3JkZXJTdGF0dXMiWgoGU3RhdHVzEgwKCFJFSkVDVEVEEAISCwoHV09SS0lO",
          "RxADEgsKB0VYUElSRUQQBBINCglDQU5DRUxMRUQQBxIKCgZGSUxMRUQQCBIN",
          "CglTVVNQRU5ERUQQCSKKAQoRVHJhbnNhY3Rpb25TdGF0dXMidQoGU3RhdHVz",
          "EgwKCFJFSkVDVEVEEAISDQoJQUNLX1BMQUNFEAMSDgoKQUNLX0NBTkNFTBAG",
          "EhEKDUNBTkNFTF9SRUpFQ1QQBxIOCgpBQ0tfTU9ESUZZEAkSEQoNTU9ESUZZ",
          "X1JFSkVDVBAKEggKBEZJTEwQCyI6CgpOYW1lZFZhbHVlEgwKBG5hbWUYASAB",
          "KAkSDQoFdmFsdWUYAiABKAkSDwoHZGVsZXRlZBgDIAEoCA=="));
    // No other file descriptors are passed, so this file depends on none. Each entry gives the C#
    // type, its parser, its field property names (null for messages with no fields) and nested
    // enums, as for OrderStatus and TransactionStatus.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Shared1.Text), global::Shared1.Text.Parser, new[]{ "Text_" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Shared1.Destination), global::Shared1.Destination.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Shared1.NotificationProperty), global::Shared1.NotificationProperty.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Shared1.GooglePushNotif), global::Shared1.GooglePushNotif.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Shared1.ApplePushNotif), global::Shared1.ApplePushNotif.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Shared1.OrderStatus), global::Shared1.OrderStatus.Parser, null, null, new[]{ typeof(global::Shared1.OrderStatus.Types.Status) }, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Shared1.TransactionStatus), global::Shared1.TransactionStatus.Parser, null, null, new[]{ typeof(global::Shared1.TransactionStatus.Types.Status) }, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Shared1.NamedValue), global::Shared1.NamedValue.Parser, new[]{ "Name", "Value", "Deleted" }, null, null, null, null)
        }));
  }
  #endregion

}

}

#endregion Designer generated code
