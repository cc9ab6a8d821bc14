namespace Welteno.Host;

/// <summary>Un point dessiné : un instant et un prix.</summary>
public readonly record struct Anchor(double Time, double Price);

/// <summary>
/// Un dessin sur le graphique. Un enregistrement : un changement ne touche
/// qu'un champ, les autres sont recopiés.
/// </summary>
public abstract record Drawing
{
    protected Drawing(string Id, string Color) { this.Id = Id; this.Color = Color; }
    public string Id { get; init; }
    public string Color { get; init; }
    /// <summary>Epaisseur du tracé (ligne, contour) ; 1 = mince d'origine.</summary>
    public int Width { get; init; } = 1;
    /// <summary>Style du tracé ; "solid" d'origine.</summary>
    public string Line { get; init; } = "solid";
    /// <summary>
    /// Les cadres où le dessin est masqué, dessin par dessin. La liste VIDE
    /// est le cas par défaut : le dessin se voit partout.
    /// </summary>
    public IReadOnlyList<int> HiddenTimeframes { get; init; } = [];
    /// <summary>
    /// Les réglages propres à l'outil. Une option absente vaut le défaut passé
    /// à <see cref="Option"/>.
    /// </summary>
    public IReadOnlyDictionary<string, double> Options { get; init; } = new Dictionary<string, double>();
    /// <summary>
    /// Options hold doubles; flags such as alert or extendLeft are on only at exactly 1.0.
    /// </summary>
    public double Option(string key, double fallback = 0) =>
        Options.TryGetValue(key, out var v) ? v : fallback;
    /// <summary>Dessin verrouillé.</summary>
    public bool Locked { get; init; }
    /// <summary>Un mot posé SUR le dessin —
    /// « support », « cible ». Vide&#160;: rien de posé.</summary>
    public string Label { get; init; } = "";

    /// <summary>
    /// Copies the option map before writing, so the original drawing keeps its options and value
    /// equality can tell old and new apart.
    /// </summary>
    public Drawing WithOption(string key, double value) =>
        this with { Options = new Dictionary<string, double>(Options) { [key] = value } };

    /// <summary>Égalité par valeur, cadres masqués et options compris.</summary>
    public virtual bool Equals(Drawing? other) =>
        other is not null && EqualityContract == other.EqualityContract
        && Id == other.Id && Color == other.Color && Width == other.Width && Line == other.Line
        && HiddenTimeframes.SequenceEqual(other.HiddenTimeframes)
        && Locked == other.Locked && Label == other.Label
        && Options.Count == other.Options.Count
        && Options.All(kv => other.Options.TryGetValue(kv.Key, out var v) && v == kv.Value);

    /// <summary>
    /// Only counts of the collections are hashed, which stays consistent with Equals: equal
    /// drawings have equal counts.
    /// </summary>
    public override int GetHashCode() =>
        HashCode.Combine(Id, Color, Width, Line, HiddenTimeframes.Count, Options.Count);

    public void Deconstruct(out string Id, out string Color)
    {
        Id = this.Id;
        Color = this.Color;
    }
}

/// <summary>Une ligne de prix horizontale.</summary>
public sealed record HLineDrawing : Drawing
{
    public HLineDrawing(string Id, double Price, string Color) : base(Id, Color) => this.Price = Price;

    public double Price { get; init; }

    public void Deconstruct(out string Id, out double Price, out string Color)
    {
        Id = this.Id;
        Price = this.Price;
        Color = this.Color;
    }
}

/// <summary>Une ligne de tendance entre deux ancres.</summary>
public sealed record TrendDrawing : Drawing
{
    public TrendDrawing(string Id, Anchor A, Anchor B, string Color) : base(Id, Color) { this.A = A; this.B = B; }

    public Anchor A { get; init; }
    public Anchor B { get; init; }

    public void Deconstruct(out string Id, out Anchor A, out Anchor B, out string Color)
    {
        Id = this.Id;
        A = this.A;
        B = this.B;
        Color = this.Color;
    }
}
