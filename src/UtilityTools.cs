using System.Collections.Generic;
using System.Text;

public class UtilityTools
{
    /// <summary>
    /// A CSV table's bytes to its cells, row after row, the header row included; blank lines are skipped.
    /// </summary>
    public static string[] BytesToClass(byte[] bytes)
    {
        List<string> cells = new List<string>();
        string text = Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF');
        foreach (string line in text.Split('\n'))
        {
            string row = line.TrimEnd('\r');
            if (row.Length > 0)
            {
                cells.AddRange(row.Split(','));
            }
        }
        return cells.ToArray();
    }
}
