using System;
using System.Threading;
using System.Windows.Forms;

public sealed class PasswordChangeForm : Form{
private MainForm mainForm;
private System.ComponentModel.IContainer components;private Button btnChange;private TextBox txtNewPassword;private TextBox txtReEnterNewPassword;private Label lblNewPassword;private Label lblConfirmPassword;private Label label1;private Label label2;private Label lblConfirmVld;private Label label3;private Label label4;private Label label5;private bool cancelClose=true;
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
 private void PasswordChangeForm_Paint(object sender,PaintEventArgs e)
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
lblNewPassword=new Label();
lblConfirmPassword=new Label();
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
// lblNewPassword
// 
lblNewPassword.AutoSize=true;
lblNewPassword.BackColor=System.Drawing.Color.Transparent;
lblNewPassword.Font=new System.Drawing.Font(StringTable.Get(587955523),8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
lblNewPassword.Location=new System.Drawing.Point(74,93);
lblNewPassword.Name=StringTable.Get(587953855);
lblNewPassword.Size=new System.Drawing.Size(90,14);
lblNewPassword.TabIndex=9;
lblNewPassword.Text=StringTable.Get(587947241);
// 
// lblConfirmPassword
// 
lblConfirmPassword.AutoSize=true;
lblConfirmPassword.BackColor=System.Drawing.Color.Transparent;
lblConfirmPassword.Font=new System.Drawing.Font(StringTable.Get(587955523),8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
lblConfirmPassword.Location=new System.Drawing.Point(74,114);
lblConfirmPassword.Name=StringTable.Get(587953797);
lblConfirmPassword.Size=new System.Drawing.Size(111,14);
lblConfirmPassword.TabIndex=9;
lblConfirmPassword.Text=StringTable.Get(587947147);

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
 Controls.Add(lblConfirmPassword);
 Controls.Add(lblNewPassword);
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
