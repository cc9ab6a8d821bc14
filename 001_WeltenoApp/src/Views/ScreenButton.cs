/*
 * Records its own window as a toggle: a first click creates a ScreenRecorder for the enclosing
 * window, and a second click disposes it. The recorder can also end a recording on its own through
 * the callback passed to it. That callback clears the running recorder, unchecks the button and
 * hands the message to the host. Once a recording stops, Files keeps reading the last recorder.
 */
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Welteno.App.Rendering;
using Welteno.Host;
using Welteno.Protocol;
using System.Collections.Generic;
using RES = Welteno.Protocol.Lang;

namespace Welteno.App.Views
{
	/// <summary>
	/// Bouton à bascule qui lance, puis arrête, l'enregistrement vidéo de sa fenêtre.
	/// </summary>
	public sealed class ScreenButton : ToggleButton
	{
		private readonly HostController _host;
		private readonly System.Func<string> _name;
		private ScreenRecorder _recorder;
		/// <summary>
		/// Kept after stopping, so Files still lists the output of the last recording.
		/// </summary>
		private ScreenRecorder _last;

		public ScreenButton(HostController host, string tip, System.Func<string> name)
		{
			_host = host;
			_name = name;
			Content = RES.T("● Écran");
			ToolTip.SetTip(this, tip);

			Click += (_, _) => ToggleRecording();
		}

		protected override System.Type StyleKeyOverride => typeof(ToggleButton);

		/// <summary>Les fichiers du dernier enregistrement : vide tant qu'il n'y en a pas eu.</summary>
		public IReadOnlyList<string> Files => _last?.Files ?? System.Array.Empty<string>();

		private void ToggleRecording()
		{
			if (_recorder is { } running)
			{
				_recorder = null;
				running.Dispose();
			}
			else if (TopLevel.GetTopLevel(this) is Window window)
			{
				try
				{
					_recorder = _last = new ScreenRecorder(window, _host.ScreenFolder, _host.DiskProblem, message =>
					{
						_recorder = null;           // on n'enregistre plus
						IsChecked = false;
						_host.Notify(message);
					}, _name());
				}
				catch (System.Exception ex) when
					(ex is System.IO.IOException or System.UnauthorizedAccessException or System.ArgumentException or System.NotSupportedException)
				{
					_host.Notify(RES.T($"Enregistrement d'écran impossible : {ex.Message}"));
				}
			}

			// Set again from the field whatever the click did, so a failed start or a missing
			// window leaves the button unchecked.
			IsChecked = _recorder is not null;
		}
	}
}
