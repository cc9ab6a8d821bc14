/*
 * Saves and loads template JSON through the file pickers of the window that owns a visual. Both
 * methods return null in three cases: there is no window, the picker is unavailable, or the user
 * closes it without choosing. Export writes the given text and returns the chosen file name.
 * Import returns the whole text of the chosen file.
 */
using Avalonia.Controls;
using Avalonia.Platform.Storage;
using Welteno.Protocol;
using System.Collections.Generic;
using System.Threading.Tasks;
using RES = Welteno.Protocol.Lang;

namespace Welteno.App.Views
{
	/// <summary>Fichiers des modèles (.sxtpl.json) : export et import par le sélecteur de fichiers.</summary>
	public static class TemplateFiles
	{
		public const string Extension = ".sxtpl.json";

		/// <summary>Fait parcourir le disque pour enregistrer le modèle ; <see langword="null"/> si l'utilisateur renonce.</summary>
		public static async Task<string> ExportAsync(Avalonia.Visual owner, string suggestedName, string json)
		{
			TopLevel host = TopLevel.GetTopLevel(owner);
			IStorageProvider storage = host?.StorageProvider;
			// This also covers a visual that is not attached to a window, since host is then null.
			if (storage is not { CanSave: true })
				return null;

			IStorageFile file = await storage.SaveFilePickerAsync(new FilePickerSaveOptions
			{
				Title = RES.T("Exporter le modèle"),
				SuggestedFileName = Safe(suggestedName) + Extension,
				DefaultExtension = "json",
				FileTypeChoices = new List<FilePickerFileType> { new(RES.T("Modèle Squirrel X")) { Patterns = new[] { "*" + Extension } } },
			});
			if (file is null)
				return null;

			await using System.IO.Stream stream = await file.OpenWriteAsync();
			await using System.IO.StreamWriter writer = new(stream);
			await writer.WriteAsync(json);
			return file.Name;
		}

		/// <summary>Fait parcourir le disque puis rend le contenu du fichier choisi ; <see langword="null"/> si l'on renonce.</summary>
		public static async Task<string> ImportAsync(Avalonia.Visual owner)
		{
			TopLevel host = TopLevel.GetTopLevel(owner);
			IStorageProvider storage = host?.StorageProvider;
			if (storage is not { CanOpen: true })
				return null;

			// Besides the template extension, import accepts any .json file.
			IReadOnlyList<IStorageFile> files = await storage.OpenFilePickerAsync(new FilePickerOpenOptions
			{
				Title = RES.T("Importer un modèle"),
				AllowMultiple = false,
				FileTypeFilter = new List<FilePickerFileType> { new(RES.T("Modèle Squirrel X")) { Patterns = new[] { "*" + Extension, "*.json" } } },
			});
			if (files.Count == 0)
				return null;

			await using System.IO.Stream stream = await files[0].OpenReadAsync();
			using System.IO.StreamReader reader = new(stream);
			return await reader.ReadToEndAsync();
		}

		private static string Safe(string name)
		{
			char[] invalid = System.IO.Path.GetInvalidFileNameChars();
			// After trimming, every invalid file-name character becomes an underscore, so " a/b "
			// gives "a_b".
			char[] chars = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(name.Trim(), c => System.Linq.Enumerable.Contains(invalid, c) ? '_' : c));
			// A blank or whitespace-only name falls back to a default, so the suggested name never
			// starts with the bare extension.
			return chars.Length == 0 ? "modele" : new string(chars);
		}
	}
}
