/*
 * Lists three close-price sources numbered 1 to 3, each keeping its schema name in OriginalName.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace Metadata2 {

public enum CloseSource {
  [pbr::OriginalName("CLOSE_SOURCE_LAST_QUOTE")] LastQuote = 1,
  [pbr::OriginalName("CLOSE_SOURCE_SETTLEMENT")] Settlement = 2,
  [pbr::OriginalName("CLOSE_SOURCE_EXCHANGE_CLOSE")] ExchangeClose = 3,
}

}

#endregion Designer generated code
