/// <summary>
/// Keeps an in-memory table of samples, each row holding a price, a time and a third value, along
/// with running high and low bounds and a level. Callers append rows through AddRow and read a
/// snapshot array back through GetRows. Both methods lock the same DataSet, so adds and reads from
/// different threads don't interleave. UpdateStats doesn't touch the table and only adjusts
/// MaxValue, MinValue and the stored level.
/// </summary>
public sealed class SampleLog
{
 private System.Data.DataTable table;
 private System.Data.DataRow row;
 private System.Data.DataSet dataSet = new System.Data.DataSet();
 private string name;
 private int level;
 public double MaxValue;
 /// <summary>
 /// MinValue starts very large so that the first low passed to UpdateStats replaces it.
 /// </summary>
 public double MinValue = 9.999999999e+09;
 public SampleLog(string name)
 {
  this.name = name;
  this.table = new System.Data.DataTable(StringTable.Get(587946024));
  System.Data.DataColumn priceColumn = new System.Data.DataColumn(StringTable.Get(587946207), System.Type.GetType(StringTable.Get(587946179)));
  System.Data.DataColumn timeColumn = new System.Data.DataColumn(StringTable.Get(587946239), System.Type.GetType(StringTable.Get(587946210)));
  System.Data.DataColumn totalVolumeColumn = new System.Data.DataColumn(StringTable.Get(587949929), System.Type.GetType(StringTable.Get(587946142)));
  System.Data.DataColumn tradesColumn = new System.Data.DataColumn(StringTable.Get(587946121), System.Type.GetType(StringTable.Get(587946142)));
  this.table.Columns.Add(priceColumn);
  this.table.Columns.Add(timeColumn);
  this.table.Columns.Add(totalVolumeColumn);
  this.table.Columns.Add(tradesColumn);
  // The same three columns under the names QuoteChartForm reads them by.
  this.table.Columns.Add("fechamento", typeof(double), "[" + StringTable.Get(587946207) + "]");
  this.table.Columns.Add("horario", typeof(string), "[" + StringTable.Get(587946239) + "]");
  this.table.Columns.Add("i", typeof(int), "[" + StringTable.Get(587949929) + "]");
  this.dataSet.Tables.Add(this.table);
 }
 /// <summary>
 /// Returns false instead of throwing when creating, filling or adding the row fails.
 /// </summary>
 public bool AddRow(double price, string time, string totalVolume)
 {
  try
  {
   lock (this.dataSet)
   {
    this.row = this.table.NewRow();
    this.row[StringTable.Get(587946207)] = price;
    this.row[StringTable.Get(587946239)] = time;
    this.row[StringTable.Get(587949929)] = totalVolume;
    this.dataSet.Tables[0].Rows.Add(this.row);
   }
   return true;
  }
  catch
  {
  }
  return false;
 }
 public void UpdateStats(double high, double low, int level)
 {
  if (high > this.MaxValue)
  {
   this.MaxValue = high;
  }
  // A MinValue of zero counts as unset, so the next low replaces it even when larger; for example,
  // MinValue 0 and low 5 gives 5.
  if (low < this.MinValue || this.MinValue == 0.0)
  {
   this.MinValue = low;
  }
  this.level = level;
 }
 public System.Data.DataRow[] GetRows()
 {
  try
  {
   lock (this.dataSet)
   {
    // Select with no filter returns every row as a new array, so rows added later don't change
    // what the caller holds; null means the read failed.
    return this.dataSet.Tables[0].Select();
   }
  }
  catch (System.Exception)
  {
  }
  return null;
 }
 public int GetLevel()
 {
  return this.level;
 }
}
