/*
 * Gives the views a shared look: fonts, the icon, number formats forwarded to Amounts, a cache of
 * theme-tinted brushes, and helpers that build labels, buttons and rows. Brush returns one
 * SolidColorBrush per color string and remembers it. RefreshBrushes recolors those same instances
 * in place, so controls already holding a brush follow a theme change without being rebuilt.
 * AddStyles registers type-wide default styles into a style collection.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Platform;
using Avalonia.Styling;
using Welteno.App.Rendering;
using Welteno.Protocol;
using System.Collections.Generic;
using System.Globalization;
using RES = Welteno.Protocol.Lang;

namespace Welteno.App.Views
{
	/// <summary>Styles partagés par toute l'application, plus raccourcis de construction.</summary>
	public static class Ui
	{
		public static readonly FontFamily Display = new("avares://SquirrelX/Assets/Fonts#Bricolage Grotesque");

		/// <summary>Icône de l'application, lue dans ses ressources.</summary>
		public static readonly WindowIcon AppIcon = new(AssetLoader.Open(new System.Uri("avares://SquirrelX/Assets/Icon/icon-256.png")));

		/// <summary>Police du texte courant (DM Sans).</summary>
		public const string BodyFont = "avares://SquirrelX/Assets/Fonts#DM Sans";

		/// <summary>Format des nombres à la française.</summary>
		public static NumberFormatInfo French => Amounts.French;

		public static string Money(double value) => Amounts.Money(value);

		public static string Amount(double value) => Amounts.Amount(value);

		/// <summary>
		/// Keys compare case-insensitively, so "#EF5350" and "#ef5350" share one brush. This field
		/// must stay declared above the brush fields below: static initializers run in textual
		/// order, and Brush would otherwise find the dictionary still null.
		/// </summary>
		private static readonly Dictionary<string, SolidColorBrush> Brushes =
			new(System.StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Pinceau unique par couleur, gardé en cache et teinté selon le thème actif.
		/// </summary>
		public static IBrush Brush(string hex)
		{
			// The untinted hex is the key and the themed color only the value, so a later refresh
			// can derive the tint again from the untinted string.
			lock (Brushes)
				return Brushes.TryGetValue(hex, out SolidColorBrush brush)
					? brush
					: Brushes[hex] = new SolidColorBrush(Color.Parse(Palette.Themed(hex)));
		}

		/// <summary>
		/// Recolore en place tous les pinceaux du cache selon le thème actif.
		/// </summary>
		public static void RefreshBrushes()
		{
			// Colors are set on the cached instances instead of replacing them, under the same
			// lock that Brush takes.
			lock (Brushes)
				foreach ((string hex, SolidColorBrush brush) in Brushes)
					brush.Color = Color.Parse(Palette.Themed(hex));
		}

		/// <summary>
		/// These fixed brushes come from the cache, so calling Brush with one of these strings
		/// returns the same instance; for example, Brush("#EF5350") is Red.
		/// </summary>
		public static readonly IBrush Dim = Brush("#7d8899");
		public static readonly IBrush Text = Brush("#c9d1dc");
		public static readonly IBrush Border = Brush("#232a36");
		public static readonly IBrush Bar = Brush("#141820");
		public static readonly IBrush Head = Brush("#11151c");
		public static readonly IBrush Accent = Brush("#4aa3ff");
		public static readonly IBrush Red = Brush("#ef5350");

		public static void AddStyles(Styles styles)
		{
			// Adds one style that matches every control of type T, with one setter per pair, and
			// appends it to styles in call order.
			void theming<T>(params (AvaloniaProperty, object)[] setters) where T : StyledElement
			{
				Style style = new(x => x.OfType<T>());
				foreach ((AvaloniaProperty prop, object value) in setters)
					style.Setters.Add(new Setter(prop, value));
				styles.Add(style);
			}

			// Boutons : taille lisible mais compacte, angles arrondis.
			theming<Button>(
				(TemplatedControl.FontSizeProperty, 11.0),
				(TemplatedControl.PaddingProperty, new Thickness(8, 2)),
				(Layoutable.MinHeightProperty, 24.0),
				(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center),
				(TemplatedControl.CornerRadiusProperty, new CornerRadius(8)));
			theming<ToggleButton>(
				(TemplatedControl.FontSizeProperty, 11.0),
				(TemplatedControl.PaddingProperty, new Thickness(8, 2)),
				(Layoutable.MinHeightProperty, 24.0),
				(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center),
				(TemplatedControl.CornerRadiusProperty, new CornerRadius(8)));
			theming<ComboBox>(
				(TemplatedControl.FontSizeProperty, 11.0),
				(TemplatedControl.PaddingProperty, new Thickness(8, 1)),
				(Layoutable.MinHeightProperty, 24.0),
				(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center),
				(TemplatedControl.CornerRadiusProperty, new CornerRadius(8)));
			theming<TextBox>(
				(TemplatedControl.FontSizeProperty, 11.0),
				(TemplatedControl.PaddingProperty, new Thickness(6, 2)),
				(Layoutable.MinHeightProperty, 24.0),
				(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center),
				(TemplatedControl.CornerRadiusProperty, new CornerRadius(8)));
			theming<CheckBox>(
				(TemplatedControl.FontSizeProperty, 11.0),
				(Layoutable.MinHeightProperty, 22.0),
				(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center));
			// TextBlock gets only vertical centering, which applies to every text block not given
			// its own alignment.
			theming<TextBlock>((Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center));
			theming<ListBoxItem>(
				(TemplatedControl.FontSizeProperty, 12.0),
				(TemplatedControl.PaddingProperty, new Thickness(8, 2)),
				(Layoutable.MinHeightProperty, 22.0));
		}

		/// <summary>
		/// A null brush falls back to the shared Text brush.
		/// </summary>
		public static TextBlock Label(string text, IBrush brush = null, double size = 11, FontWeight weight = FontWeight.Normal)
			=> new() { Text = text, Foreground = brush ?? Text, FontSize = size, FontWeight = weight };

		public static Button Btn(string text, string tip, System.Action onClick)
		{
			Button button = new() { Content = text };
			// A null tip leaves the button without a tooltip, which the two-argument overload
			// relies on.
			if (tip is not null)
				ToolTip.SetTip(button, tip);
			button.Click += (_, _) => onClick();
			return button;
		}

		public static Button Btn(string text, System.Action onClick) => Btn(text, null, onClick);

		/// <summary>Un champ précédé de son libellé, l'un au-dessus de l'autre.</summary>
		public static StackPanel Labelled(string label, Control field)
		{
			StackPanel panel = new() { Spacing = 3 };
			panel.Children.Add(Label(label, Dim));
			panel.Children.Add(field);
			return panel;
		}

		public static StackPanel Row(params Control[] children)
		{
			// Children are laid out left to right in argument order, three units apart.
			StackPanel panel = new() { Orientation = Orientation.Horizontal, Spacing = 3 };
			foreach (Control child in children)
				panel.Children.Add(child);
			return panel;
		}
	}
}
