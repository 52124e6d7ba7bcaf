/*
 * Checks that SpiritConst.ComputerKey is non-empty and reads the same twice, and that Zip.UnPack
 * extracts both a plain and a password-protected archive, subfolders included, yet returns false
 * for a wrong password, a missing file or a file that is not a zip. The archives are built with
 * SharpZipLib's FastZip from a small tree in a fresh temp folder.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

public class Tests
{
    [Fact]
    public void ComputerKeyIsKeptAcrossReads()
    {
        Assert.NotEmpty(SpiritConst.ComputerKey);
        Assert.Equal(SpiritConst.ComputerKey, SpiritConst.ComputerKey);
    }

    [Fact]
    public void UnPackExtractsZipsAndRefusesOthers()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        string input = Path.Combine(dir, "in");
        Directory.CreateDirectory(Path.Combine(input, "sub"));
        File.WriteAllText(Path.Combine(input, "a.txt"), "a");
        File.WriteAllText(Path.Combine(input, "sub", "b.txt"), "b");
        string zip = Path.Combine(dir, "t.zip"), locked = Path.Combine(dir, "locked.zip");
        // Passing true makes FastZip recurse, so sub/b.txt goes into the archive beside a.txt.
        new FastZip().CreateZip(zip, input, true, "");
        new FastZip { Password = "pw" }.CreateZip(locked, input, true, "");

        foreach ((string file, string password) in new[] { (zip, ""), (locked, "pw") })
        {
            // Each archive gets its own output folder, so the two extractions cannot mix.
            string output = file + ".out";
            Assert.True(Zip.UnPack(file, output, password));
            Assert.Equal("a", File.ReadAllText(Path.Combine(output, "a.txt")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(output, "sub", "b.txt")));
        }
        Assert.False(Zip.UnPack(locked, Path.Combine(dir, "wrong"), "bad"));
        Assert.False(Zip.UnPack(Path.Combine(dir, "none.zip"), dir, ""));
        Assert.False(Zip.UnPack(Path.Combine(input, "a.txt"), dir, ""));
    }
}
