/// <summary>
/// Plain record of a file's name, MD5 text, size and useLocal flag, which defaults to 1.
/// </summary>
public class GameFileVersionConfig
{
    public static int Length = 3;
    public string filename;
    public string md5text;
    public int fileSize;
    public int useLocal = 1;
}
