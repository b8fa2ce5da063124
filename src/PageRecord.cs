/*
 * Splits one delimited text line into display fields, adding thousands separators to two numbers
 * and colons inside a six-character code.
 */
using System;

public sealed class PageRecord
{
    public string Category;

    public string Source;

    public string SizeText;

    public string Weight, Code;

    public string Size;

    public void Parse(string data)
    {
        // Splits on both '|' and ';'; field 0 is skipped and at least six fields must be present
        // or indexing throws.
        string[] fields = data.Split('|', ';');
        Category = fields[1];
        Source = fields[2];
        SizeText = fields[3];
        double value, quantity;
        // A field that fails to parse leaves 0, shown as "0".
        double.TryParse(fields[3], out quantity);
        double.TryParse(fields[4], out value);
        Size = string.Format("{0:#,0}", quantity);
        Weight = string.Format("{0:#,0}", value);
        // Inserting at 4 and then at 2 turns "123456" into "12:34:56".
        Code = fields[5].Insert(4, ":");
        Code = Code.Insert(2, ":");
    }
}
