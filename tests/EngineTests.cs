/*
 * Checks that MD5Utils hashes a file's bytes to lowercase hex and throws once the file is deleted.
 */
using System.IO;
using Xunit;

public class EngineTests
{
    [Fact]
    public void Md5OfAFile()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "abc");
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5Utils.GetMD5HashFromFile(path));
        File.Delete(path);
        Assert.Throws<System.Exception>(() => MD5Utils.GetMD5HashFromFile(path));
    }
}
