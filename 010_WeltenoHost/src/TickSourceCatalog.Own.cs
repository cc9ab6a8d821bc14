using System.Net.Http;
using Welteno.MarketData;

namespace Welteno.Host;

public sealed partial class TickSourceCatalog
{
    /// <summary>
    /// A product's own DxFeed sessions: the local folder when it holds some, otherwise the remote
    /// server (its days kept as local copies) when it serves some. Null when neither does.
    /// </summary>
    internal async Task<ITickSource?> OwnTickSourceAsync(string product, CancellationToken ct)
    {
        var settings = TickSources;
        if (settings.Folder is { } folder && Directory.Exists(folder))
        {
            var local = new LocalTickFiles(folder);
            if (local.Days(product).Count > 0) return local;
        }
        if (settings.RemoteUrl is not { } url || _vault.LoadTicksToken() is not { Length: > 0 } token) return null;
        var kept = Kept(new RemoteTickSource(url, token), _vault, _log);
        try
        {
            if ((await kept.DaysAsync(product, ct)).Count > 0) return kept;
        }
        catch (Exception ex) when (ex is IOException or HttpRequestException or InvalidDataException or UnauthorizedAccessException)
        {
            _log.Log("warn", $"source DxFeed {product} : {ex.Message}");
        }
        kept.Dispose();
        return null;
    }
}
