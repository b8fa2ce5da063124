using System;
using System.Collections.Generic;
using System.Threading;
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
if(grid[row,StringTable.Get(587946420)].ToString()==item.Label)
{
grid[row,StringTable.Get(587946424)]=item.Amount;
grid[row,StringTable.Get(587953802)]=item.Basis;
grid[row,StringTable.Get(587946414)]=item.Rate;
grid[row,StringTable.Get(587946066)]=item.Limit;
grid[row,StringTable.Get(587946053)]=item.Ceiling;
grid[row,StringTable.Get(587947036)]=item.Deduction;
grid[row,StringTable.Get(587946063)]=item.Net;
string styleName=string.Format(StringTable.Get(587953402),(item.Deduction*100));



grid.SetCellStyle(row,grid.Cols[StringTable.Get(587943091)].Index,grid.Styles[styleName]);

isNewRow=false;
break;}
}
if(isNewRow){
Row newRow=grid.Rows.Add();
newRow[StringTable.Get(587946110)]=item.Label;
newRow[StringTable.Get(587946424)]=item.Amount;
newRow[StringTable.Get(587953802)]=item.Basis;
newRow[StringTable.Get(587946414)]=item.Rate;
newRow[StringTable.Get(587946066)]=item.Limit;
newRow[StringTable.Get(587946053)]=item.Ceiling;
newRow[StringTable.Get(587947036)]=item.Deduction;
newRow[StringTable.Get(587946063)]=item.Net;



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

public sealed class PasswordChangeForm : Form{
private MainForm mainForm;
private System.ComponentModel.IContainer components;private Button btnChange;private TextBox txtNewPassword;private TextBox txtReEnterNewPassword;private Label lblCrntPsw;private Label lblvldNewPsw;private Label label1;private Label label2;private Label lblConfirmVld;private Label label3;private Label label4;private Label label5;private bool cancelClose=true;
 public PasswordChangeForm(MainForm owner)
 {
mainForm=owner;

InitializeComponent();
 }
 public void SetStatusFor(string status){
if(status==StringTable.Get(587947593)){
lblConfirmVld.Text=StringTable.Get(587943585);
}
if(status==StringTable.Get(587947582)){
lblConfirmVld.Text=StringTable.Get(587943233);
}
lblConfirmVld.ForeColor=System.Drawing.Color.Blue;
}
 private void btnChange_Click(object sender,EventArgs e)
 {
string message=string.Empty;

lblConfirmVld.Text=message;
if(HexEncoder.ToXorHex(txtNewPassword.Text)==SharedState.CurrentPassword)
{
txtNewPassword.SelectAll();
txtNewPassword.Focus();
message=StringTable.Get(587943268);
lblConfirmVld.Text=StringTable.Get(587943268);
return;
}
if(txtNewPassword.Text.Trim().Length<8)
{
message=StringTable.Get(587943231);
txtNewPassword.Focus();
lblConfirmVld.Text=message;
return;
}
if(txtNewPassword.Text.Trim()==string.Empty)
{
message=StringTable.Get(587943363);
txtNewPassword.Focus();
lblConfirmVld.Text=message;
return;
}
if(!ValidatePassword(txtNewPassword.Text,out message))
{
if(message==string.Empty)
{
message=StringTable.Get(587947694);
}
txtNewPassword.Focus();
lblConfirmVld.Text=message;
return;
}

if(txtNewPassword.Text!=txtReEnterNewPassword.Text)
{
message=StringTable.Get(587943316);
txtReEnterNewPassword.Focus();
lblConfirmVld.Text=message;
return;
}

lblConfirmVld.Text=message;
if(message==string.Empty){
mainForm.SendRequest(StringTable.Get(587947478)+SharedState.UserName+StringTable.Get(587952018)+SharedState.UserRole+StringTable.Get(587952018)+HexEncoder.ToXorHex(txtNewPassword.Text)+StringTable.Get(587952018)+HexEncoder.ToXorHex(txtReEnterNewPassword.Text)+StringTable.Get(587952018)+SharedState.CurrentPassword+StringTable.Get(587947458));
cancelClose=false;

Thread.Sleep(10);
SharedState.CurrentPassword=HexEncoder.ToXorHex(txtNewPassword.Text);


Close();
}
 }
 private static bool ValidatePassword(string password,out string message)
 {
bool isValid=false;

message=string.Empty;
if(IsAlphaNumeric(password))
{
isValid=HasLetter(password) && HasDigit(password);
}
else
{
message=StringTable.Get(587944815);
}
return isValid;
 }
 private static bool IsAlphaNumeric(string text)
 {
string value=text;


for(int i=0;i<value.Length;i++){
if(!char.IsLetterOrDigit(value[i]))
{
return false;
}}

return true;
 }
 private static bool HasLetter(string text)
 {
string value=text;


for(int i=0;i<value.Length;i++){
if(char.IsLetter(value[i]))
{
return true;
}}

return false;
 }
 private static bool HasDigit(string text)
 {
string value=text;


for(int i=0;i<value.Length;i++){
if(char.IsDigit(value[i]))
{
return true;
}}

return false;
 }
 private void PasswordChangeForm_FormClosing(object sender,FormClosingEventArgs e)
 {
e.Cancel=cancelClose;

 }
 private void PasswordChangeForm_Paint(object sender,System.Windows.Forms.PaintEventArgs e)
 {
MainForm.PaintBackground(sender,e);

 }
 private void PasswordChangeForm_Load(object sender,EventArgs e)
 {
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
btnChange=new Button();

txtNewPassword=new TextBox();
txtReEnterNewPassword=new TextBox();
lblCrntPsw=new Label();
lblvldNewPsw=new Label();
label1=new Label();
label2=new Label();
lblConfirmVld=new Label();
label3=new Label();
label4=new Label();
label5=new Label();
SuspendLayout();
// 
// btnChange
// 
btnChange.BackColor=System.Drawing.Color.Transparent;
btnChange.Font=new System.Drawing.Font(StringTable.Get(587955765),8.25F,System.Drawing.FontStyle.Bold);
btnChange.Location=new System.Drawing.Point(168,150);
btnChange.Name=StringTable.Get(587947105);
btnChange.Size=new System.Drawing.Size(111,25);
btnChange.TabIndex=4;
btnChange.Text=StringTable.Get(587943329);
btnChange.UseVisualStyleBackColor=false;
btnChange.Click+=new EventHandler(this.btnChange_Click);
// 
// txtNewPassword
// 
txtNewPassword.Location=new System.Drawing.Point(189,88);
txtNewPassword.MaxLength=16;
txtNewPassword.Name=StringTable.Get(587947057);
txtNewPassword.PasswordChar='*';
txtNewPassword.Size=new System.Drawing.Size(150,20);
txtNewPassword.TabIndex=2;
// 
// txtReEnterNewPassword
// 
txtReEnterNewPassword.Location=new System.Drawing.Point(189,110);
txtReEnterNewPassword.MaxLength=16;
txtReEnterNewPassword.Name=StringTable.Get(587947041);
txtReEnterNewPassword.PasswordChar='*';
txtReEnterNewPassword.Size=new System.Drawing.Size(150,20);
txtReEnterNewPassword.TabIndex=3;
// 
// lblCrntPsw
// 
lblCrntPsw.AutoSize=true;
lblCrntPsw.BackColor=System.Drawing.Color.Transparent;
lblCrntPsw.Font=new System.Drawing.Font(StringTable.Get(587955523),8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
lblCrntPsw.Location=new System.Drawing.Point(74,93);
lblCrntPsw.Name=StringTable.Get(587953855);
lblCrntPsw.Size=new System.Drawing.Size(90,14);
lblCrntPsw.TabIndex=9;
lblCrntPsw.Text=StringTable.Get(587947241);
// 
// lblvldNewPsw
// 
lblvldNewPsw.AutoSize=true;
lblvldNewPsw.BackColor=System.Drawing.Color.Transparent;
lblvldNewPsw.Font=new System.Drawing.Font(StringTable.Get(587955523),8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
lblvldNewPsw.Location=new System.Drawing.Point(74,114);
lblvldNewPsw.Name=StringTable.Get(587953797);
lblvldNewPsw.Size=new System.Drawing.Size(111,14);
lblvldNewPsw.TabIndex=9;
lblvldNewPsw.Text=StringTable.Get(587947147);

// 
// label1
// 
label1.AutoSize=true;
label1.BackColor=System.Drawing.Color.Transparent;
label1.ForeColor=System.Drawing.Color.Lime;
label1.Location=new System.Drawing.Point(345,113);
label1.Name=StringTable.Get(587943007);
label1.Size=new System.Drawing.Size(18,14);
label1.TabIndex=12;
label1.Text=StringTable.Get(587942984);
label1.Visible=false;
// 
// label2
// 
label2.AutoSize=true;
label2.BackColor=System.Drawing.Color.Transparent;
label2.ForeColor=System.Drawing.Color.Lime;
label2.Location=new System.Drawing.Point(345,92);
label2.Name=StringTable.Get(587943024);
label2.Size=new System.Drawing.Size(18,14);
label2.TabIndex=11;
label2.Text=StringTable.Get(587942984);
label2.Visible=false;
// 
// lblConfirmVld
// 
lblConfirmVld.Dock=System.Windows.Forms.DockStyle.Bottom;
lblConfirmVld.Font=new System.Drawing.Font(StringTable.Get(587955523),9.75F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
lblConfirmVld.ForeColor=System.Drawing.Color.Red;
lblConfirmVld.Location=new System.Drawing.Point(0,179);
lblConfirmVld.Name=StringTable.Get(587954169);
lblConfirmVld.Size=new System.Drawing.Size(436,19);
lblConfirmVld.TabIndex=23;
lblConfirmVld.Text=StringTable.Get(587954482);
// 
// label3
// 
label3.AutoSize=true;
label3.BackColor=System.Drawing.Color.Transparent;
label3.Font=new System.Drawing.Font(StringTable.Get(587955523),9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
label3.Location=new System.Drawing.Point(85,15);
label3.Name=StringTable.Get(587953891);
label3.Size=new System.Drawing.Size(267,16);
label3.TabIndex=24;
label3.Text=StringTable.Get(587943013);
// 
// label4
// 
label4.AutoSize=true;
label4.BackColor=System.Drawing.Color.Transparent;
label4.Font=new System.Drawing.Font(StringTable.Get(587955523),9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
label4.Location=new System.Drawing.Point(31,57);
label4.Name=StringTable.Get(587955953);
label4.Size=new System.Drawing.Size(374,16);
label4.TabIndex=25;
label4.Text=StringTable.Get(587942922);
// 
// label5
// 
label5.AutoSize=true;
label5.BackColor=System.Drawing.Color.Transparent;
label5.Font=new System.Drawing.Font(StringTable.Get(587955523),9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
label5.Location=new System.Drawing.Point(121,35);
label5.Name=StringTable.Get(587953705);
label5.Size=new System.Drawing.Size(194,16);
label5.TabIndex=26;
label5.Text=StringTable.Get(587943118);



 // 
 // PasswordChangeForm
 // 
 AcceptButton=this.btnChange;
 AutoScaleDimensions=new System.Drawing.SizeF(6F,14F);
 AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
 ClientSize=new System.Drawing.Size(436,198);
 ControlBox=false;
 Controls.Add(label5);
 Controls.Add(label4);
 Controls.Add(label3);
 Controls.Add(lblConfirmVld);
 Controls.Add(label1);
 Controls.Add(label2);
 Controls.Add(lblvldNewPsw);
 Controls.Add(lblCrntPsw);
 Controls.Add(txtReEnterNewPassword);
 Controls.Add(txtNewPassword);
 Controls.Add(btnChange);
 Font=new System.Drawing.Font(StringTable.Get(587955523),8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
 FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedToolWindow;
 MaximizeBox=false;
 MinimizeBox=false;
 Name=StringTable.Get(587943151);
 Text=StringTable.Get(587943044);
 FormClosing+=new FormClosingEventHandler(this.PasswordChangeForm_FormClosing);
 Load+=new EventHandler(PasswordChangeForm_Load);
 Paint+=new PaintEventHandler(PasswordChangeForm_Paint);
 ResumeLayout(false);
 PerformLayout();
 }
}

public sealed class SearchForm : BaseForm{
private System.ComponentModel.IContainer components;private C1FlexGrid grid;private System.Windows.Forms.Panel panTop;private System.Windows.Forms.RadioButton rbCurrency;private System.Windows.Forms.Label lblSearch;private System.Windows.Forms.RadioButton rbExchange;private System.Windows.Forms.RadioButton rbName;private System.Windows.Forms.TextBox txtSearch;private System.Windows.Forms.Button btnSelect;private System.Windows.Forms.Button btnPost;private System.Windows.Forms.Timer timer;
 public SearchForm(MainForm mainForm)
 {
owner=mainForm;
InitializeComponent();
 }
 private void SearchForm_Load(object sender,System.EventArgs e)
 {
SetDefaultControls((TextBox)null,btnPost);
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
 private void txtSearch_TextChanged(object sender,System.EventArgs e)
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
 private void btnSelect_Click(object sender,System.EventArgs e)
 {
owner.SendRequest(StringTable.Get(587942769));
 }
 private void btnPost_Click(object sender,System.EventArgs e)
 {
owner.SendRequest(StringTable.Get(587942764));
 }

 private void grid_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) { try { HitTestInfo hitTest = grid.HitTest(e.X, e.Y); if (hitTest.Row != 0) { int row = hitTest.Row; string value = grid[row, StringTable.Get(587955344)].ToString(); owner.ChooseSymbol(value); } } catch { } }
 private void timer_Tick(object sender,System.EventArgs e)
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
