public sealed class Measurement
{
    public string Symbol;
    public double Price;
    public double Change;
    public double PreviousClose;
    public double Value;
    public double Volume;
    public double Low;
    public double High;
    public Measurement(string[] values)
    {
        Symbol = values[0];
        double.TryParse(values[1], out  Price);
        double.TryParse(values[2], out  Volume);
        double.TryParse(values[3], out  Value);
        double.TryParse(values[4], out  Low);
        double.TryParse(values[5], out  High);
        double.TryParse(values[6], out  Change);
        PreviousClose = Price - Change;
    }

    public void Update(string[] values)
    {
        Symbol = values[0];
        double.TryParse(values[1], out  Price);
        double.TryParse(values[2], out  Volume);
        double.TryParse(values[3], out  Value);
        double.TryParse(values[4], out  Low);
        double.TryParse(values[5], out  High);
        double.TryParse(values[6], out  Change);
        PreviousClose = Price - Change;
    }
}
