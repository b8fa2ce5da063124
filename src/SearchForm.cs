using System;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;

public sealed class SearchForm : BaseForm{
private System.ComponentModel.IContainer components;private C1FlexGrid grid;private System.Windows.Forms.Panel panTop;private System.Windows.Forms.RadioButton rbCurrency;private System.Windows.Forms.Label lblSearch;private System.Windows.Forms.RadioButton rbExchange;private System.Windows.Forms.RadioButton rbName;private System.Windows.Forms.TextBox txtSearch;private System.Windows.Forms.Button btnSelect;private System.Windows.Forms.Button btnPost;private System.Windows.Forms.Timer timer;
 public SearchForm(MainForm mainForm)
 {
owner=mainForm;
InitializeComponent();
 }
 private void SearchForm_Load(object sender,EventArgs e)
 {
SetDefaultControls(null,btnPost);
btnSelect.BackColor=btnPost.BackColor;
btnSelect.ForeColor=btnPost.ForeColor;
int row=2;

if(MainForm.Symbols.Count!=0)
{
foreach(KeyValuePair<string,SymbolInfo>entry in MainForm.Symbols)
{
grid.Rows.Count=row;
SymbolInfo symbol=entry.Value;
grid[row - 1,0]=symbol.Name;
grid[row - 1,1]=symbol.Exchange;
grid[row - 1,2]=symbol.Currency;
grid[row - 1,3]=string.Empty;
row++;}
}
owner.ApplyGridTheme(grid);
 }
 private void txtSearch_TextChanged(object sender,EventArgs e)
 {
timer.Stop();
timer.Start();
 }
 public void MarkSelected(string names)
 {
lock(syncLock)
{
string[]parts=names.Split(new char[]{'|'});
for(int i=0;i<parts.Length;i++){
for(int row=1;row<grid.Rows.Count;row++)
{
if(parts[i]==grid[row,0]?.ToString())
{
grid[row,StringTable.Get(587948370)]=StringTable.Get(587942732);
break;
}}
}
}}
 private void btnSelect_Click(object sender,EventArgs e)
 {
owner.SendRequest(StringTable.Get(587942769));
 }
 private void btnPost_Click(object sender,EventArgs e)
 {
owner.SendRequest(StringTable.Get(587942764));
 }

 private void grid_MouseDoubleClick(object sender, MouseEventArgs e) { try { HitTestInfo hitTest = grid.HitTest(e.X, e.Y); if (hitTest.Row != 0) { owner.ChooseSymbol(grid[hitTest.Row, StringTable.Get(587955344)].ToString()); } } catch { } }
 private void timer_Tick(object sender,EventArgs e)
 {
timer.Stop();
lock(timer)
{
if(MainForm.Symbols.Count!=0)
{
grid.Rows.Count=1;
string fieldValue=string.Empty;
int row=1;
foreach(KeyValuePair<string,SymbolInfo>entry in MainForm.Symbols)
{
SymbolInfo symbol=entry.Value;
if(rbName.Checked)
{
fieldValue=symbol.Name;
}
if(rbExchange.Checked)
{
fieldValue=symbol.Exchange;
}
if(rbCurrency.Checked)
{
fieldValue=symbol.Currency;
}
if(fieldValue.ToUpperInvariant().Contains(txtSearch.Text))
{
row++;
grid.Rows.Count=row;
grid[row - 1,0]=symbol.Name;
grid[row - 1,1]=symbol.Exchange;
grid[row - 1,2]=symbol.Currency;
grid[row - 1,3]=string.Empty;
}}
return;
}
}
 }
 private void panTop_Paint(object sender,PaintEventArgs e)
 {
MainForm.PaintHeader(sender,e);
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
components=new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));

grid=new C1FlexGrid();
panTop=new System.Windows.Forms.Panel();
btnPost=new System.Windows.Forms.Button();
btnSelect=new System.Windows.Forms.Button();
rbCurrency=new System.Windows.Forms.RadioButton();
lblSearch=new System.Windows.Forms.Label();
rbExchange=new System.Windows.Forms.RadioButton();
rbName=new System.Windows.Forms.RadioButton();
txtSearch=new System.Windows.Forms.TextBox();
timer=new System.Windows.Forms.Timer(components);
((System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
panTop.SuspendLayout();
SuspendLayout();
// 
// grid
// 
grid.AllowDragging=C1.Win.C1FlexGrid.AllowDraggingEnum.None;
grid.AllowEditing=false;
grid.AllowMerging=C1.Win.C1FlexGrid.AllowMergingEnum.All;
grid.AutoSearch=C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
grid.BackColor=System.Drawing.SystemColors.HighlightText;
grid.ColumnInfo=resources.GetString(StringTable.Get(587955355));
grid.Dock=System.Windows.Forms.DockStyle.Fill;
grid.ExtendLastCol=true;
grid.FocusRect=C1.Win.C1FlexGrid.FocusRectEnum.Light;
grid.Font=new System.Drawing.Font(StringTable.Get(587955523),9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
grid.ForeColor=System.Drawing.SystemColors.WindowText;
grid.HighLight=C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
grid.Location=new System.Drawing.Point(0,33);
grid.Name=StringTable.Get(587955386);
grid.Rows.Count=2;
grid.ScrollTips=true;
grid.SelectionMode=C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
grid.ShowCursor=true;
grid.ShowSort=false;
grid.Size=new System.Drawing.Size(720,240);
grid.Styles=new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString(StringTable.Get(587955030)));
grid.TabIndex=9;
grid.MouseDoubleClick+=new System.Windows.Forms.MouseEventHandler(grid_MouseDoubleClick);
// 
// panTop
// 
panTop.Controls.Add(btnPost);
panTop.Controls.Add(btnSelect);
panTop.Controls.Add(rbCurrency);
panTop.Controls.Add(lblSearch);
panTop.Controls.Add(rbExchange);
panTop.Controls.Add(rbName);
panTop.Controls.Add(txtSearch);
panTop.Dock=System.Windows.Forms.DockStyle.Top;
panTop.Location=new System.Drawing.Point(0,0);
panTop.Name=StringTable.Get(587951055);
panTop.Size=new System.Drawing.Size(720,33);
panTop.TabIndex=14;
panTop.Paint+=new System.Windows.Forms.PaintEventHandler(panTop_Paint);
// 
// btnPost
// 
btnPost.BackColor=System.Drawing.Color.Transparent;
btnPost.Font=new System.Drawing.Font(StringTable.Get(587955765),8.25F,System.Drawing.FontStyle.Bold);
btnPost.Location=new System.Drawing.Point(427,4);
btnPost.Name=StringTable.Get(587942680);
btnPost.Size=new System.Drawing.Size(96,23);
btnPost.TabIndex=17;
btnPost.Text=StringTable.Get(587942664);
btnPost.UseVisualStyleBackColor=false;
btnPost.Click+=new System.EventHandler(btnPost_Click);
// 
// btnSelect
// 
btnSelect.BackColor=System.Drawing.Color.Transparent;
btnSelect.Font=new System.Drawing.Font(StringTable.Get(587955765),8.25F,System.Drawing.FontStyle.Bold);
btnSelect.Location=new System.Drawing.Point(531,4);
btnSelect.Name=StringTable.Get(587942717);
btnSelect.Size=new System.Drawing.Size(96,23);
btnSelect.TabIndex=15;
btnSelect.Text=StringTable.Get(587942732);
btnSelect.UseVisualStyleBackColor=false;
btnSelect.Visible=false;
btnSelect.Click+=new System.EventHandler(btnSelect_Click);
// 
// rbCurrency
// 
rbCurrency.AutoSize=true;
rbCurrency.BackColor=System.Drawing.Color.Transparent;
rbCurrency.Font=new System.Drawing.Font(StringTable.Get(587955765),8.25F,System.Drawing.FontStyle.Bold);
rbCurrency.Location=new System.Drawing.Point(201,7);
rbCurrency.Name=StringTable.Get(587942701);
rbCurrency.Size=new System.Drawing.Size(50,17);
rbCurrency.TabIndex=16;
rbCurrency.Text=StringTable.Get(587948540);
rbCurrency.UseVisualStyleBackColor=false;
// 
// lblSearch
// 
lblSearch.AutoSize=true;
lblSearch.BackColor=System.Drawing.Color.Transparent;
lblSearch.Font=new System.Drawing.Font(StringTable.Get(587955765),8.25F,System.Drawing.FontStyle.Bold);
lblSearch.Location=new System.Drawing.Point(9,9);
lblSearch.Name=StringTable.Get(587955953);
lblSearch.Size=new System.Drawing.Size(64,13);
lblSearch.TabIndex=15;
lblSearch.Text=StringTable.Get(587942876);
// 
// rbExchange
// 
rbExchange.AutoSize=true;
rbExchange.BackColor=System.Drawing.Color.Transparent;
rbExchange.Font=new System.Drawing.Font(StringTable.Get(587955765),8.25F,System.Drawing.FontStyle.Bold);
rbExchange.Location=new System.Drawing.Point(143,7);
rbExchange.Name=StringTable.Get(587942860);
rbExchange.Size=new System.Drawing.Size(50,17);
rbExchange.TabIndex=14;
rbExchange.Text=StringTable.Get(587942898);
rbExchange.UseVisualStyleBackColor=false;
// 
// rbName
// 
rbName.AutoSize=true;
rbName.BackColor=System.Drawing.Color.Transparent;
rbName.Checked=true;
rbName.Font=new System.Drawing.Font(StringTable.Get(587955765),8.25F,System.Drawing.FontStyle.Bold);
rbName.Location=new System.Drawing.Point(81,7);
rbName.Name=StringTable.Get(587942885);
rbName.Size=new System.Drawing.Size(54,17);
rbName.TabIndex=13;
rbName.TabStop=true;
rbName.Text=StringTable.Get(587955444);
rbName.UseVisualStyleBackColor=false;
// 
// txtSearch
// 
txtSearch.CharacterCasing=System.Windows.Forms.CharacterCasing.Upper;
txtSearch.Font=new System.Drawing.Font(StringTable.Get(587955765),8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
txtSearch.Location=new System.Drawing.Point(259,6);
txtSearch.Name=StringTable.Get(587942891);
txtSearch.Size=new System.Drawing.Size(160,20);
txtSearch.TabIndex=12;
txtSearch.TextChanged+=new System.EventHandler(txtSearch_TextChanged);
// 
// timer
// 
timer.Interval=300;
timer.Tick+=new System.EventHandler(timer_Tick);

//
// SearchForm
// 

AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
ClientSize=new System.Drawing.Size(720,273);
Controls.Add(grid);
Controls.Add(panTop);
 Name=StringTable.Get(587942785);
 Text=StringTable.Get(587942834);
 Load+=new EventHandler(SearchForm_Load);
 ((System.ComponentModel.ISupportInitialize)(grid)).EndInit();
 panTop.ResumeLayout(false);
 panTop.PerformLayout();
 ResumeLayout(false);
 }
}
