using System;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

public sealed class RowGridForm : BaseForm{
private System.ComponentModel.IContainer components;private C1FlexGrid grid;
 public RowGridForm(MainForm mainForm)
 {
owner=mainForm;

InitializeComponent();
 }
 private void UpsertRow(Measurement item)
 {
bool isNewRow=true;

for(int row=1;row<grid.Rows.Count;row++){
if(grid[row,StringTable.Get(587946420)].ToString()==item.Symbol)
{
grid[row,StringTable.Get(587946424)]=item.Price;
grid[row,StringTable.Get(587953802)]=item.Volume;
grid[row,StringTable.Get(587946414)]=item.Value;
grid[row,StringTable.Get(587946066)]=item.Low;
grid[row,StringTable.Get(587946053)]=item.High;
grid[row,StringTable.Get(587947036)]=item.Change;
grid[row,StringTable.Get(587946063)]=item.PreviousClose;
string styleName=string.Format(StringTable.Get(587953402),(item.Change*100));



grid.SetCellStyle(row,grid.Cols[StringTable.Get(587943091)].Index,grid.Styles[styleName]);

isNewRow=false;
break;}
}
if(isNewRow){
Row newRow=grid.Rows.Add();
newRow[StringTable.Get(587946110)]=item.Symbol;
newRow[StringTable.Get(587946424)]=item.Price;
newRow[StringTable.Get(587953802)]=item.Volume;
newRow[StringTable.Get(587946414)]=item.Value;
newRow[StringTable.Get(587946066)]=item.Low;
newRow[StringTable.Get(587946053)]=item.High;
newRow[StringTable.Get(587947036)]=item.Change;
newRow[StringTable.Get(587946063)]=item.PreviousClose;



}
 }
 public void ShowRow(Measurement item){
lock(grid){
owner.ApplyGridTheme(grid);
UpsertRow(item);
}}

 private void LoadRows(object sender,EventArgs e)
 {
foreach(KeyValuePair<string,Measurement>entry in MarketWatchForm.Quotes){
ShowRow(entry.Value);
}
 }

 protected override void Dispose(bool disposing)
 {
if(disposing && components!=null)
{
components.Dispose();
}
base.Dispose(disposing);
 }


 private void InitializeComponent()
 {
 System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(RowGridForm));

 grid=new C1FlexGrid();
 ((System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
 SuspendLayout();
 // 
 // grid
 // 
 grid.AllowDragging=C1.Win.C1FlexGrid.AllowDraggingEnum.None;

 grid.AllowEditing=false;
 grid.AllowMerging=C1.Win.C1FlexGrid.AllowMergingEnum.All;
 grid.AllowSorting=C1.Win.C1FlexGrid.AllowSortingEnum.None;
 grid.BackColor=System.Drawing.SystemColors.HighlightText;
 grid.ColumnInfo=resources.GetString(StringTable.Get(587950911));
 grid.Dock=System.Windows.Forms.DockStyle.Fill;
 grid.ExtendLastCol=true;
 grid.FocusRect=C1.Win.C1FlexGrid.FocusRectEnum.Light;
 grid.Font=new Font(StringTable.Get(587955523),9.75F,FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
 grid.ForeColor=System.Drawing.SystemColors.WindowText;
 grid.HighLight=C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
 grid.Location=new System.Drawing.Point(0,0);
 grid.Name=StringTable.Get(587951060);
 grid.Rows.Count=1;
 grid.ScrollTips=true;
 grid.ShowCursor=true;
 grid.ShowSort=false;
 grid.Size=new System.Drawing.Size(776,201);
 grid.Styles=new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString(StringTable.Get(587951070)));
 grid.TabIndex=33;


 AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
 AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
 ClientSize=new System.Drawing.Size(776,201);
 Controls.Add(this.grid);
 Name=StringTable.Get(587943072);
 Text=StringTable.Get(587942738);
 Load+=new EventHandler(LoadRows);
 ((System.ComponentModel.ISupportInitialize)(grid)).EndInit();
 ResumeLayout(false);
 }
}
