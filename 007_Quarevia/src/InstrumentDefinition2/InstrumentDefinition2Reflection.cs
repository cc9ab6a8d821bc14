/*
 * Builds and holds the protobuf file descriptor that the InstrumentDefinition2 message classes
 * read their schema from. The static constructor decodes an embedded base64 descriptor, links it
 * to the Timestamp well-known type, and maps three message types to their CLR classes, parsers and
 * property names. Each message class's Descriptor property indexes into this descriptor's
 * MessageTypes, so the order of the type-info entries must match those indices.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace InstrumentDefinition2 {

/// <summary>Holder for reflection information generated from WebAPI/instrument_definition_2.proto</summary>
public static partial class InstrumentDefinition2Reflection {

  #region Descriptor
  /// <summary>File descriptor for WebAPI/instrument_definition_2.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned by the static constructor, which the runtime runs before the first access to
  /// Descriptor, so the getter returns a fully built descriptor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static InstrumentDefinition2Reflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CiRXZWJBUEkvaW5zdHJ1bWVudF9kZWZpbml0aW9uXzIucHJvdG8SF2luc3Ry",
          "dW1lbnRfZGVmaW5pdGlvbl8yGh9nb29nbGUvcHJvdG9idWYvdGltZXN0YW1w",
          "LnByb3RvIpUCChRJbnN0cnVtZW50RGVmaW5pdGlvbhIiChp1bmRlcmx5aW5n",
          "X2NvbnRyYWN0X3N5bWJvbBgBIAEoCRIgChhxdWFyZXZpYV9pbnN0cnVtZW50",
          "X3R5cGUYAiABKA0SNgoSbWF0dXJpdHlfdGltZXN0YW1wGAMgASgLMhouZ29v",
          "Z2xlLnByb3RvYnVmLlRpbWVzdGFtcBIgChhleGNoYW5nZV9pbnN0cnVtZW50",
          "X3R5cGUYBCABKAkSGQoRc2V0dGxlbWVudF9tZXRob2QYBSABKA0SDgoGc3Ry",
          "aWtlGAYgASgBEhYKDmV4ZXJjaXNlX3N0eWxlGAcgASgNEhoKEnByaWNpbmdf",
          "Y29udmVudGlvbhgIIAEoDSIdChtJbnN0cnVtZW50RGVmaW5pdGlvblJlcXVl",
          "c3QiHAoaSW5zdHJ1bWVudERlZmluaXRpb25SZXBvcnQ="));
    // Entry order sets the MessageTypes order: InstrumentDefinition at 0,
    // InstrumentDefinitionRequest at 1 and InstrumentDefinitionReport at 2, and those classes'
    // Descriptor getters rely on it. Only InstrumentDefinition lists property names; the other two
    // list none.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::InstrumentDefinition2.InstrumentDefinition), global::InstrumentDefinition2.InstrumentDefinition.Parser, new[]{ "UnderlyingContractSymbol", "QuareviaInstrumentType", "MaturityTimestamp", "ExchangeInstrumentType", "SettlementMethod", "Strike", "ExerciseStyle", "PricingConvention" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::InstrumentDefinition2.InstrumentDefinitionRequest), global::InstrumentDefinition2.InstrumentDefinitionRequest.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::InstrumentDefinition2.InstrumentDefinitionReport), global::InstrumentDefinition2.InstrumentDefinitionReport.Parser, null, null, null, null, null)
        }));
  }
  #endregion

}

}

#endregion Designer generated code
