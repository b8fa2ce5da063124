/*
 * Holds per-asset daily rows (date, asset, signal, reference, absolute and percent difference,
 * volume) in one DataTable inside a DataSet, and saves them as compressed XML. Every member locks
 * on the dataSet object, so calls from different threads run one at a time. The constructor builds
 * the schema, LoadFromFile adds saved rows, UpsertRecord replaces the row for an asset and date,
 * and the query methods filter by asset to sort or aggregate. Dates are yyyyMMdd strings, so text
 * order is also date order.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;

public sealed class LocalDataStore
{
    /// <summary>
    /// Kept as a field but only touched inside UpsertRecord while the lock is held.
    /// </summary>
    private DataRow newRow;
    private DataTable table;
    /// <summary>
    /// Serves as both the container and the lock object; Tables[0] is the same table as the field.
    /// </summary>
    private DataSet dataSet = new DataSet();

    public LocalDataStore()
    {
        lock (this.dataSet)
        {
            // ReadXml and WriteXml use this table name as the XML element name, so changing it
            // stops saved files from loading into this table.
            this.table = new DataTable("CotacoesFutAdj");
            DataColumn dateColumn = new DataColumn("Data", Type.GetType("System.String"));
            DataColumn assetColumn = new DataColumn("Ativo", Type.GetType("System.String"));
            DataColumn signalColumn = new DataColumn("Sinal", Type.GetType("System.Double"));
            DataColumn referenceColumn = new DataColumn("Referencia", Type.GetType("System.Double"));
            DataColumn absoluteDifferenceColumn = new DataColumn("DifAbs", Type.GetType("System.Double"));
            DataColumn percentDifferenceColumn = new DataColumn("DifPer", Type.GetType("System.Double"));
            DataColumn volumeColumn = new DataColumn("Volume", Type.GetType("System.Int32"));
            this.table.Columns.Add(dateColumn);
            this.table.Columns.Add(assetColumn);
            this.table.Columns.Add(signalColumn);
            this.table.Columns.Add(referenceColumn);
            this.table.Columns.Add(absoluteDifferenceColumn);
            this.table.Columns.Add(percentDifferenceColumn);
            this.table.Columns.Add(volumeColumn);
            this.dataSet.Tables.Add(this.table);
        }
    }

    /// <summary>
    /// Doubles single quotes so a name cannot end the quoted literal in a filter expression; "A'B"
    /// becomes "A''B".
    /// </summary>
    private static string EscapeFilterValue(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    public void LoadFromFile()
    {
        string tempPath = MainForm.DataFolder + "ContrFutAdj.tmp";
        string dataPath = MainForm.DataFolder + "ContrFutAdj.txt";
        lock (this.dataSet)
        {
            if (File.Exists(dataPath))
            {
                // The file holds compressed text; it is expanded into a temporary file because
                // ReadXml is given a path here.
                string contents = Compressor.Decompress(File.ReadAllText(dataPath));
                File.WriteAllText(tempPath, contents);
                // Rows are added to any already in the table; there is no primary key, so they are
                // not matched by asset and date.
                this.dataSet.ReadXml(tempPath);
                File.Delete(tempPath);
            }
        }
    }

    public void SaveToFile()
    {
        string tempPath = MainForm.DataFolder + "ContrFutAdj.tmp";
        string dataPath = MainForm.DataFolder + "ContrFutAdj.txt";
        lock (this.dataSet)
        {
            // The XML goes to a temporary file first, then its text is compressed into the data
            // file and the temporary file is removed.
            this.dataSet.WriteXml(tempPath);
            string contents = Compressor.Compress(File.ReadAllText(tempPath));
            File.WriteAllText(dataPath, contents);
            File.Delete(tempPath);
        }
    }

    public DataRow[] FindRows(string assetName)
    {
        DataRow[] rowArray;
        try
        {
            Monitor.Enter(this.dataSet);
            // Sorting the "Data" strings ascending gives oldest first; no match yields an empty
            // array.
            rowArray = this.dataSet.Tables[0].Select(string.Format("Ativo='{0}'", EscapeFilterValue(assetName)), "Data");
        }
        finally
        {
            Monitor.Exit(this.dataSet);
        }
        return rowArray;
    }

    /// <summary>
    /// Dates come out as MM-dd-yyyy and stay "00000000" when not found; the result is true if
    /// either end was parsed.
    /// </summary>
    public bool TryGetDates(string assetName, out string firstDate, out string lastDate)
    {
        bool found = false;
        firstDate = "00000000";
        lastDate = "00000000";
        try
        {
            Monitor.Enter(this.dataSet);
            // With no matching rows Compute gives DBNull, whose text is empty, which is why the
            // empty check follows.
            string minDate = this.dataSet.Tables[0].Compute("MIN(Data)", string.Format("Ativo='{0}'", EscapeFilterValue(assetName))).ToString();
            if (minDate != string.Empty)
            {
                try
                {
                    // A stored date that does not parse is skipped here, leaving firstDate at its
                    // placeholder.
                    firstDate = DateTime.ParseExact(minDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("MM-dd-yyyy");
                    found = true;
                }
                catch (Exception)
                {
                }
            }
            else
            {
                firstDate = "00000000";
            }
            // Sorting descending puts the newest row first; this parse has no catch, so a
            // malformed date throws after the finally releases the lock.
            DataRow[] rowArray = this.dataSet.Tables[0].Select(string.Format("Ativo='{0}'", EscapeFilterValue(assetName)), "Data DESC");
            if (rowArray.Length > 0)
            {
                lastDate = DateTime.ParseExact(rowArray[0]["Data"].ToString(), "yyyyMMdd", CultureInfo.InvariantCulture).ToString("MM-dd-yyyy");
                found = true;
            }
        }
        finally
        {
            Monitor.Exit(this.dataSet);
        }
        return found;
    }

    public double GetAbsoluteDifferenceSum(string assetName)
    {
        double result;
        try
        {
            Monitor.Enter(this.dataSet);
            // With no rows SUM gives DBNull, its empty text fails TryParse, and the result is 0.
            double.TryParse(this.dataSet.Tables[0].Compute("SUM(DifAbs)", string.Format("Ativo='{0}'", EscapeFilterValue(assetName))).ToString(), out result);
        }
        finally
        {
            Monitor.Exit(this.dataSet);
        }
        return result;
    }

    public double GetPercentDifferenceSum(string assetName)
    {
        double result;
        try
        {
            Monitor.Enter(this.dataSet);
            // Same as the absolute sum: no matching rows gives 0.
            double.TryParse(this.dataSet.Tables[0].Compute("SUM(DifPer)", string.Format("Ativo='{0}'", EscapeFilterValue(assetName))).ToString(), out result);
        }
        finally
        {
            Monitor.Exit(this.dataSet);
        }
        return result;
    }

    public long GetVolumeSum(string assetName)
    {
        long result;
        try
        {
            Monitor.Enter(this.dataSet);
            // The column is Int32, and the total is parsed into a long.
            long.TryParse(this.dataSet.Tables[0].Compute("SUM(Volume)", string.Format("Ativo='{0}'", EscapeFilterValue(assetName))).ToString(), out result);
        }
        finally
        {
            Monitor.Exit(this.dataSet);
        }
        return result;
    }

    /// <summary>
    /// Replaces or inserts the row for an asset and date from string inputs. Any failed conversion
    /// is swallowed by the outer catch and leaves the table unchanged, because the row is only
    /// added at the end.
    /// </summary>
    public void UpsertRecord(string assetName, string signal, string reference, string absoluteDifference, string percentDifference, string volume, string date)
    {
        try
        {
            try
            {
                Monitor.Enter(this.dataSet);
                // NewRow only creates a detached row with the schema; it joins the table at
                // Rows.Add.
                this.newRow = this.table.NewRow();
                this.newRow["Data"] = date;
                this.newRow["Ativo"] = assetName;
                this.newRow["Sinal"] = Convert.ToDouble(signal);
                this.newRow["Referencia"] = Convert.ToDouble(reference);
                this.newRow["DifAbs"] = Convert.ToDouble(absoluteDifference);
                this.newRow["DifPer"] = Convert.ToDouble(percentDifference);
                this.newRow["Volume"] = Convert.ToInt32(volume);
                // Only the first match is removed, so at most one old row per asset and date is
                // replaced.
                DataRow[] rowArray = this.dataSet.Tables[0].Select(string.Format("Ativo='{0}' AND Data ='{1}'", EscapeFilterValue(assetName), EscapeFilterValue(date)));
                if (rowArray.Length > 0)
                {
                    this.dataSet.Tables[0].Rows.Remove(rowArray[0]);
                }
                this.dataSet.Tables[0].Rows.Add(this.newRow);
            }
            finally
            {
                Monitor.Exit(this.dataSet);
            }
        }
        catch (Exception)
        {
        }
    }
}
