/*
 * Checks ReadSetting and WriteSetting on a temporary INI file. Section and key names match without
 * regard to case, values are trimmed, and a read limited to a size keeps at most size minus one
 * characters. Writes replace a matching key in place, add new sections at the end, and keep a
 * UTF-16 file's byte order mark. Dispose deletes the file.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

/// <summary>
/// The settings files: sections and keys read and written as the Win32 profile calls do.
/// </summary>
public class EngineTests : IDisposable
{
    private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
    private readonly ExtractionEngine engine = new ExtractionEngine();

    public void Dispose()
    {
        File.Delete(file);
    }

    [Fact]
    public void AReadGivesTheDefaultForWhatIsMissingAndCutsToTheSize()
    {
        // With no file at all, the default comes back.
        Assert.Equal("none", engine.ReadSetting("s", "k", "none", 100, file));
        File.WriteAllText(file, "[S]\n k = value \n[t]\nother=1\n");
        Assert.Equal("value", engine.ReadSetting("s", "K", "none", 100, file));
        // Size 4 keeps three characters, val, as a buffer that leaves room for a terminating null
        // would.
        Assert.Equal("val", engine.ReadSetting("s", "k", "none", 4, file));
        // A key missing from an existing section gives the default, cut the same way: size 3 turns
        // none into no.
        Assert.Equal("no", engine.ReadSetting("t", "k", "none", 3, file));
    }

    [Fact]
    public void AWriteReplacesOrAddsTheKeyAndKeepsTheFilesEncoding()
    {
        // An empty file opened as UTF-16 little endian, whose FF FE mark the later writes must
        // keep.
        new StreamWriter(File.Open(file, FileMode.Create), Encoding.Unicode).Close();
        engine.WriteSetting("a", "k", "1", file);
        engine.WriteSetting("b", "k", "2", file);
        engine.WriteSetting("a", "j", "3", file);
        // A, K matches the existing a, k and replaces its value in place, and the key takes the
        // new case, K=4, while section [a] keeps its own case and position.
        engine.WriteSetting("A", "K", "4", file);
        Assert.Equal(new byte[] { 0xFF, 0xFE }, new[] { File.ReadAllBytes(file)[0], File.ReadAllBytes(file)[1] });
        Assert.Equal(new[] { "[a]", "K=4", "j=3", "[b]", "k=2" }, File.ReadAllLines(file, Encoding.Unicode));
    }
}
