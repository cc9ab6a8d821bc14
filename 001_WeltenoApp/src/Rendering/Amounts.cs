using System.Globalization;

namespace Welteno.App.Rendering;

/// <summary>Amounts on screen: grouped thousands, two decimals and a dollar sign.</summary>
public static class Amounts
{
    /// <summary>Dedicated format: thousands grouped with a no-break space, comma decimals.</summary>
    public static readonly NumberFormatInfo French = new()
    {
        NumberGroupSeparator = "\u00A0",
        NumberDecimalSeparator = ",",
        NegativeSign = "-",
        PositiveSign = "+",
    };

    /// <summary>Profit and loss: explicit sign, <c>0,00 $</c> at flat.</summary>
    public static string Money(double value) => value.ToString("+#,##0.00 $;-#,##0.00 $;0.00 $", French);

    /// <summary>Gross and fee amounts: no explicit plus sign.</summary>
    public static string Amount(double value) => value.ToString("#,##0.00 $", French);
}
