/*
 * Defines the three instrument kinds a message field can hold, future, call option and put option,
 * numbered 1 to 3, each tagged with its schema name.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Metadata2 {

public enum QUAREVIAInstrumentType {
  [pbr::OriginalName("QUAREVIA_INSTRUMENT_TYPE_FUTURE")] Future = 1,
  [pbr::OriginalName("QUAREVIA_INSTRUMENT_TYPE_CALL_OPTION")] CallOption = 2,
  [pbr::OriginalName("QUAREVIA_INSTRUMENT_TYPE_PUT_OPTION")] PutOption = 3,
}

}

#endregion Designer generated code
