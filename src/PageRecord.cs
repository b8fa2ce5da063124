#region

using System;

#endregion

public sealed class PageRecord
{
    public string Category;

    public string Source;

    public string SizeText;

    public string Weight, Code;

    public string Size;

    public void Parse(string data)
    {
        string[] x = data.Split('|', ';');
        Category = x[1];
        Source = x[2];
        SizeText = x[3];
        double j, k;
        double.TryParse(x[3], out k);
        double.TryParse(x[4], out j);
        Size = string.Format("{0:#,0}", k);
        Weight = string.Format("{0:#,0}", j);
        Code = x[5].Insert(4, ":");
        Code = Code.Insert(2, ":");
    }
}
