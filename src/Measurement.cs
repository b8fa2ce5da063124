public sealed class Measurement
{
    public string Label;
    public double Amount;
    public double Deduction;
    public double Net;
    public double Rate;
    public double Basis;
    public double Limit;
    public double Ceiling;
    public Measurement(string[] values)
    {
        Label = values[0];
        double.TryParse(values[1], out  Amount);
        double.TryParse(values[2], out  Basis);
        double.TryParse(values[3], out  Rate);
        double.TryParse(values[4], out  Limit);
        double.TryParse(values[5], out  Ceiling);
        double.TryParse(values[6], out  Deduction);
        Net = Amount - Deduction;
    }

    public void Update(string[] values)
    {
        Label = values[0];
        double.TryParse(values[1], out  Amount);
        double.TryParse(values[2], out  Basis);
        double.TryParse(values[3], out  Rate);
        double.TryParse(values[4], out  Limit);
        double.TryParse(values[5], out  Ceiling);
        double.TryParse(values[6], out  Deduction);
        Net = Amount - Deduction;
    }
}
