/*
 * Holds the protobuf file descriptor for WebAPI/order_side_2.proto and maps its two enum types to
 * the OrderSide and OrderExtendedSide CLR types, so these enums can be looked up by reflection.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace OrderSide2 {

  /// <summary>Holder for reflection information generated from WebAPI/order_side_2.proto</summary>
  public static class OrderSide2Reflection {

    #region Descriptor
    /// <summary>File descriptor for WebAPI/order_side_2.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once by the static constructor, which the runtime runs before any code can read
    /// Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static OrderSide2Reflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlXZWJBUEkvb3JkZXJfc2lkZV8yLnByb3RvEgxvcmRlcl9zaWRlXzIqUAoJ",
            "T3JkZXJTaWRlEhoKFk9SREVSX1NJREVfVU5TUEVDSUZJRUQQABISCg5PUkRF",
            "Ul9TSURFX0JVWRABEhMKD09SREVSX1NJREVfU0VMTBACKocBChFPcmRlckV4",
            "dGVuZGVkU2lkZRIjCh9PUkRFUl9FWFRFTkRFRF9TSURFX1VOU1BFQ0lGSUVE",
            "EAASIgoeT1JERVJfRVhURU5ERURfU0lERV9TRUxMX1NIT1JUEAESKQolT1JE",
            "RVJfRVhURU5ERURfU0lERV9TRUxMX1NIT1JUX0VYRU1QVBAC"));
      // Builds the descriptor from the decoded bytes with an empty dependency list; the two nulls
      // mean this file registers no message types and no extensions.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::OrderSide2.OrderSide), typeof(global::OrderSide2.OrderExtendedSide), }, null, null));
    }
    #endregion
  }
}

#endregion Designer generated code
