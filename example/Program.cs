// The host: builds the scenes in code, as Unity loads them, and steps frames.
public static class Program
{
    public static int Main(string[] args)
    {
        return 0;
    }
}
