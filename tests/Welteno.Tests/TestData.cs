namespace Welteno.Tests;

/// <summary>Every test of the run writes the program's data under a folder of its own, never the user's.</summary>
[SetUpFixture]
public sealed class TestData
{
    [OneTimeSetUp]
    public void RelocateData() =>
        Environment.SetEnvironmentVariable("SXC_DATA_DIR", Directory.CreateTempSubdirectory("sxc-tests-").FullName);
}
