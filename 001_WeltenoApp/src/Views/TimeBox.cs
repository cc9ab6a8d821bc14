using Avalonia.Controls;
using Welteno.Host;
using Welteno.Protocol;
using RES = Welteno.Protocol.Lang;

namespace Welteno.App.Views
{
	/// <summary>
	/// Champ d'heure VWAP. Appelle <c>changed</c> dès qu'il lit une valeur nouvelle et, à la perte du focus,
	/// ramène le texte à l'instant en vigueur.
	/// </summary>
	public sealed class TimeBox : TextBox
	{
		protected override System.Type StyleKeyOverride => typeof(TextBox);

		public TimeBox(double value, System.Action<double> changed)
		{
			Width = 170;
			PlaceholderText = RES.T("hh:mm · ou aa/mm/jj hh:mm");
			double last = value;
			Text = Format.AnchorTime(value);
			TextChanged += (_, _) =>
			{
				if (Format.TryParseAnchorTime(Text, out double anchor) && (long)anchor != (long)last)
				{
					last = anchor;
					changed(anchor);
				}
			};
			LostFocus += (_, _) => Text = Format.AnchorTime(last);
		}
	}
}
