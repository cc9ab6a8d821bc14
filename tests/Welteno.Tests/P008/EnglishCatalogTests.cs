using Welteno.Protocol;

namespace Welteno.Tests.P008;

/// <summary>
/// The English catalog embedded in 008 (Welteno.Protocol.Langues.en.*) loads
/// through Lang.Use and translates the French source text, "##" codes and interpolated orders included.
/// </summary>
public sealed class EnglishCatalogTests
{
    [Test]
    public void EnglishCatalogLoadsAndTranslates()
    {
        try
        {
            Lang.Use(Lang.English);
            var account = "ACC-1";
            Assert.Multiple(() =>
            {
                Assert.That(Lang.Current, Is.EqualTo(Lang.English));
                Assert.That(Lang.T("Entrer dans la plateforme"), Is.EqualTo("Enter the platform"));
                Assert.That(Lang.T("Journal##messages"), Is.EqualTo("Log"));
                Assert.That(Lang.T($"Compte {account} non connecté."), Is.EqualTo("Account ACC-1 not connected."));
            });
        }
        finally
        {
            Lang.Use(Lang.French);
        }
    }
}
