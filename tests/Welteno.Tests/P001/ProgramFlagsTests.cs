/*
 * Checks how Program reads its start-up flags, using a fresh temporary folder for each test. A
 * default-layout flag file is consumed by its first read. Software rendering can come from an
 * argument, an environment value or a flag file that stays in place. SetUp creates the folder and
 * TearDown deletes it with everything inside, so a flag file written by one test never reaches
 * another.
 */
using Welteno.App;

namespace Welteno.Tests.P001;

/// <summary>The start-up flags <see cref="Program.Main"/> reads before anything is drawn.</summary>
public sealed class ProgramFlagsTests
{
    private string _dir = "";

    [SetUp]
    public void MakeFolder() => _dir = Directory.CreateTempSubdirectory("sxc-p001-flags-").FullName;

    [TearDown]
    public void DropFolder() => Directory.Delete(_dir, true);

    [Test]
    public void TheDefaultLayoutFlagFileActsOnceOnly()
    {
        File.WriteAllText(Path.Combine(_dir, Program.DefaultLayoutFlagFile), "");
        Assert.That(Program.WantsDefaultLayout([], _dir), Is.True);
        Assert.That(Program.WantsDefaultLayout([], _dir), Is.False, "le fichier est effacé à la lecture");
        // The upper-case spelling makes the test expect the argument to match whatever its letter
        // case, as the mixed-case one further down does.
        Assert.That(Program.WantsDefaultLayout(["--DISPOSITION-PAR-DEFAUT"], _dir), Is.True);
    }

    [Test]
    public void SoftwareRenderingComesFromTheArgumentTheEnvironmentOrAFlagFileThatStays()
    {
        // The second argument takes the environment value: null and "0" are both expected to give
        // false, and "1" to give true.
        Assert.That(Program.WantsSoftwareRendering([], null, _dir), Is.False);
        Assert.That(Program.WantsSoftwareRendering([], "0", _dir), Is.False);
        Assert.That(Program.WantsSoftwareRendering(["--Rendu-Logiciel"], null, _dir), Is.True);
        Assert.That(Program.WantsSoftwareRendering([], "1", _dir), Is.True);
        File.WriteAllText(Path.Combine(_dir, Program.SoftwareFlagFile), "");
        Assert.That(Program.WantsSoftwareRendering([], null, _dir), Is.True);
        Assert.That(Program.WantsSoftwareRendering([], null, _dir), Is.True, "le fichier reste : il vaut pour chaque ouverture");
        // The software flag file is present but the compatible mode stays off, so each mode must
        // look only for its own file name.
        Assert.That(Program.WantsCompatibleRendering([], null, _dir), Is.False, "chaque mode a son propre fichier");
    }
}
