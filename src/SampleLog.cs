public sealed class SampleLog
{
 private System.Data.DataTable table;
 private System.Data.DataRow row;
 private System.Data.DataSet dataSet = new System.Data.DataSet();
 private string name;
 private int level;
 public double MaxValue;
 public double MinValue = 9.999999999e+09;
 public SampleLog(string name)
 {
  this.name = name;
  this.table = new System.Data.DataTable(StringTable.Get(587946024));
  System.Data.DataColumn valueColumn = new System.Data.DataColumn(StringTable.Get(587946207), System.Type.GetType(StringTable.Get(587946179)));
  System.Data.DataColumn firstTextColumn = new System.Data.DataColumn(StringTable.Get(587946239), System.Type.GetType(StringTable.Get(587946210)));
  System.Data.DataColumn secondTextColumn = new System.Data.DataColumn(StringTable.Get(587949929), System.Type.GetType(StringTable.Get(587946142)));
  System.Data.DataColumn extraColumn = new System.Data.DataColumn(StringTable.Get(587946121), System.Type.GetType(StringTable.Get(587946142)));
  this.table.Columns.Add(valueColumn);
  this.table.Columns.Add(firstTextColumn);
  this.table.Columns.Add(secondTextColumn);
  this.table.Columns.Add(extraColumn);
  // The same three columns under the names QuoteChartForm reads them by.
  this.table.Columns.Add("fechamento", typeof(double), "[" + StringTable.Get(587946207) + "]");
  this.table.Columns.Add("horario", typeof(string), "[" + StringTable.Get(587946239) + "]");
  this.table.Columns.Add("i", typeof(int), "[" + StringTable.Get(587949929) + "]");
  this.dataSet.Tables.Add(this.table);
 }
 public bool AddRow(double value, string firstText, string secondText)
 {
  try
  {
   lock (this.dataSet)
   {
    this.row = this.table.NewRow();
    this.row[StringTable.Get(587946207)] = value;
    this.row[StringTable.Get(587946239)] = firstText;
    this.row[StringTable.Get(587949929)] = secondText;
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
