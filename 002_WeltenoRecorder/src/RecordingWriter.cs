namespace Welteno.Recorder;

public sealed partial class RecordingWriter
{
    /// <summary>
    /// Remet le dernier bloc, attend que la tâche d'écriture ait tout écrit, puis ferme le fichier.
    /// </summary>
    public void Dispose()
    {
        lock (_gate)
        {
            if (_disposed) return;
            HandOff();
            _disposed = true;
        }
        // No more blocks: the drain ends once the queued ones are on disk.
        _blocks.Writer.TryComplete();
        _drain.GetAwaiter().GetResult();
        _stream.Dispose();
    }
}
