using System.IO;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Input.Platform;
using Avalonia.Media.Imaging;
using Avalonia.Platform.Storage;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// Les cartes se partagent : fichier enregistré où l'utilisateur le choisit, ou carte copiée dans le
/// presse-papier (l'image et le fichier lui-même). Les copies vont dans le dossier « cartes » des
/// données, un fichier par carte, écrasé à chaque copie.
/// </summary>
public static class CardFiles
{
    public static string Folder =>
        Path.Combine(AppConfig.DataDirectory, "cartes");

    /// <summary>
    /// Enregistre la carte à l'endroit que l'utilisateur choisit ; renvoie son chemin, ou null s'il
    /// annule (ou si le système n'offre pas de boîte d'enregistrement).
    /// </summary>
    public static async Task<string> SavePngAsync(Visual owner, string suggestedName, byte[] png)
    {
        var storage = TopLevel.GetTopLevel(owner)?.StorageProvider;
        // Returns null both when the window has no storage provider and when the platform cannot
        // show a save dialog.
        if (storage is not { CanSave: true }) return null;
        var file = await storage.SaveFilePickerAsync(new FilePickerSaveOptions
        {
            Title = Lang.T("Enregistrer la carte"),
            SuggestedFileName = Safe(suggestedName) + ".png",
            DefaultExtension = "png",
            FileTypeChoices = new[] { new FilePickerFileType(Lang.T("Image PNG"))
            { Patterns = new[] { "*.png" } } },
        });
        if (file == null) return null;
        await using var stream = await file.OpenWriteAsync();
        await stream.WriteAsync(png);
        // Some storage providers have no local path; the file name is returned so the caller still
        // has something to show.
        return file.TryGetLocalPath() ?? file.Name;
    }

    /// <summary>
    /// Met la carte dans le presse-papier : l'image, puis le fichier lui-même écrit dans le dossier des
    /// copies. Renvoie le chemin du fichier écrit, ou null si le presse-papier n'est pas disponible.
    /// </summary>
    public static async Task<string> CopyPngAsync(Visual owner, string name, byte[] png)
    {
        if (TopLevel.GetTopLevel(owner)?.Clipboard is not { } clipboard) return null;
        // The file is written before the clipboard is filled because the file entry points at it;
        // copying the same name again overwrites the previous copy.
        Directory.CreateDirectory(Folder);
        var path = Path.Combine(Folder, Safe(name) + ".png");
        await File.WriteAllBytesAsync(path, png);
        var data = new DataTransfer();
        // The bitmap is decoded while the memory stream is open.
        await using (var memory = new MemoryStream(png))
            data.Add(DataTransferItem.Create(DataFormat.Bitmap, new Bitmap(memory)));
        // The file entry is added only when the path resolves to a storage item; otherwise the
        // clipboard carries just the image.
        if (TopLevel.GetTopLevel(owner)?.StorageProvider is { } source
            && await source.TryGetFileFromPathAsync(path) is { } f)
            data.Add(DataTransferItem.Create(DataFormat.File, f));
        await clipboard.SetDataAsync(data);
        return path;
    }

    public static string Safe(string name)
    {
        var invalid = Path.GetInvalidFileNameChars();
        // Invalid file-name characters and spaces become hyphens and the rest is lowercased, so
        // "Mon Compte/1" gives "mon-compte-1".
        var chars = name.Trim().Select(c => invalid.Contains(c) || c == ' '
            ? '-' : char.ToLowerInvariant(c)).ToArray();
        // A name empty after trimming falls back to "carte" so the file never ends up named only
        // ".png".
        return chars.Length > 0 ? new string(chars) : "carte";
    }
}
