partial class SettingsForm
{
    private System.ComponentModel.IContainer components = null;
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.label3 = new System.Windows.Forms.Label();
        this.pnlLogin = new System.Windows.Forms.Panel();
        this.lbl_Continue = new System.Windows.Forms.Button();
        this.lbl_Cancel = new System.Windows.Forms.Button();
        this.lbl_usr_err = new System.Windows.Forms.Label();
        this.chk_Login = new System.Windows.Forms.CheckBox();
        this.lbl_Sign_Up = new System.Windows.Forms.Label();
        this.lbl_title = new System.Windows.Forms.Label();
        this.lbl_usr = new System.Windows.Forms.Label();
        this.txt_usr = new System.Windows.Forms.TextBox();
        this.txt_Login = new System.Windows.Forms.Button();
        this.pnlRegister = new System.Windows.Forms.Panel();
        this.lbl_status = new System.Windows.Forms.Label();
        this.regSubmit = new System.Windows.Forms.Button();
        this.txt_Servers = new System.Windows.Forms.ComboBox();
        this.lbl_Servers_select = new System.Windows.Forms.Label();
        this.panel1 = new System.Windows.Forms.Panel();
        this.label5 = new System.Windows.Forms.Label();
        this.lbl_Param_go = new System.Windows.Forms.Button();
        this.label8 = new System.Windows.Forms.Label();
        this.pnlLogin.SuspendLayout();
        this.pnlRegister.SuspendLayout();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // label3
        // 
        this.label3.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label3.ForeColor = System.Drawing.Color.Red;
        this.label3.Location = new System.Drawing.Point(0, 360);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(458, 19);
        this.label3.TabIndex = 23;
        this.label3.Text = "Server responding....";
        // 
        // pnlLogin
        // 
        this.pnlLogin.BackColor = System.Drawing.Color.Transparent;
        this.pnlLogin.Controls.Add(this.lbl_Continue);
        this.pnlLogin.Controls.Add(this.lbl_Cancel);
        this.pnlLogin.Controls.Add(this.lbl_usr_err);
        this.pnlLogin.Controls.Add(this.chk_Login);
        this.pnlLogin.Controls.Add(this.lbl_Sign_Up);
        this.pnlLogin.Controls.Add(this.lbl_title);
        this.pnlLogin.Controls.Add(this.lbl_usr);
        this.pnlLogin.Controls.Add(this.txt_usr);
        this.pnlLogin.Controls.Add(this.txt_Login);
        this.pnlLogin.Location = new System.Drawing.Point(0, 0);
        this.pnlLogin.Name = "pnlLogin";
        this.pnlLogin.Size = new System.Drawing.Size(455, 110);
        this.pnlLogin.TabIndex = 25;
        // 
        // lbl_Continue
        // 
        this.lbl_Continue.BackColor = System.Drawing.Color.Transparent;
        this.lbl_Continue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.lbl_Continue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
        this.lbl_Continue.Location = new System.Drawing.Point(355, 66);
        this.lbl_Continue.Name = "lbl_Continue";
        this.lbl_Continue.Size = new System.Drawing.Size(63, 24);
        this.lbl_Continue.TabIndex = 39;
        this.lbl_Continue.Text = "Exit";
        this.lbl_Continue.UseVisualStyleBackColor = false;
        this.lbl_Continue.Click += new System.EventHandler(this.label6_Click);
        // 
        // lbl_Cancel
        // 
        this.lbl_Cancel.BackColor = System.Drawing.Color.Transparent;
        this.lbl_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.lbl_Cancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
        this.lbl_Cancel.Location = new System.Drawing.Point(264, 66);
        this.lbl_Cancel.Name = "lbl_Cancel";
        this.lbl_Cancel.Size = new System.Drawing.Size(85, 24);
        this.lbl_Cancel.TabIndex = 38;
        this.lbl_Cancel.Text = "Parameters";
        this.lbl_Cancel.UseVisualStyleBackColor = false;
        this.lbl_Cancel.Click += new System.EventHandler(this.label7_Click);
        // 
        // lbl_usr_err
        // 
        this.lbl_usr_err.BackColor = System.Drawing.Color.Transparent;
        this.lbl_usr_err.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.lbl_usr_err.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_usr_err.ForeColor = System.Drawing.Color.Red;
        this.lbl_usr_err.Location = new System.Drawing.Point(0, 92);
        this.lbl_usr_err.Name = "lbl_usr_err";
        this.lbl_usr_err.Size = new System.Drawing.Size(455, 18);
        this.lbl_usr_err.TabIndex = 37;
        this.lbl_usr_err.Text = ".";
        this.lbl_usr_err.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // chk_Login
        // 
        this.chk_Login.AutoSize = true;
        this.chk_Login.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.chk_Login.Location = new System.Drawing.Point(243, 37);
        this.chk_Login.Name = "chk_Login";
        this.chk_Login.Size = new System.Drawing.Size(88, 18);
        this.chk_Login.TabIndex = 36;
        this.chk_Login.Text = StringTable.Get(587944535);
        this.chk_Login.UseVisualStyleBackColor = true;
        // 
        // lbl_Sign_Up
        // 
        this.lbl_Sign_Up.AutoSize = true;
        this.lbl_Sign_Up.BackColor = System.Drawing.Color.Transparent;
        this.lbl_Sign_Up.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lbl_Sign_Up.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_Sign_Up.ForeColor = System.Drawing.SystemColors.Desktop;
        this.lbl_Sign_Up.Location = new System.Drawing.Point(35, 70);
        this.lbl_Sign_Up.Name = "lbl_Sign_Up";
        this.lbl_Sign_Up.Size = new System.Drawing.Size(227, 16);
        this.lbl_Sign_Up.TabIndex = 30;
        this.lbl_Sign_Up.Text = StringTable.Get(587944518);
        this.lbl_Sign_Up.Click += new System.EventHandler(this.txt_SettingsForm_Click);
        // 
        // lbl_title
        // 
        this.lbl_title.AutoSize = true;
        this.lbl_title.BackColor = System.Drawing.Color.Transparent;
        this.lbl_title.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_title.ForeColor = System.Drawing.SystemColors.Desktop;
        this.lbl_title.Location = new System.Drawing.Point(46, 10);
        this.lbl_title.Name = "lbl_title";
        this.lbl_title.Size = new System.Drawing.Size(363, 16);
        this.lbl_title.TabIndex = 29;
        this.lbl_title.Text = "Welcome to optionistPlus, Please enter your PASSWORD";
        // 
        // lbl_usr
        // 
        this.lbl_usr.AutoSize = true;
        this.lbl_usr.BackColor = System.Drawing.Color.Transparent;
        this.lbl_usr.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_usr.Location = new System.Drawing.Point(34, 38);
        this.lbl_usr.Name = "lbl_usr";
        this.lbl_usr.Size = new System.Drawing.Size(140, 14);
        this.lbl_usr.TabIndex = 27;
        this.lbl_usr.Text = "Please Enter Password:";
        // 
        // txt_usr
        // 
        this.txt_usr.Location = new System.Drawing.Point(177, 36);
        this.txt_usr.MaxLength = 16;
        this.txt_usr.Name = "txt_usr";
        this.txt_usr.PasswordChar = '*';
        this.txt_usr.Size = new System.Drawing.Size(60, 20);
        this.txt_usr.TabIndex = 25;
        // 
        // txt_Login
        // 
        this.txt_Login.BackColor = System.Drawing.Color.Transparent;
        this.txt_Login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.txt_Login.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
        this.txt_Login.Location = new System.Drawing.Point(333, 34);
        this.txt_Login.Name = "txt_Login";
        this.txt_Login.Size = new System.Drawing.Size(85, 24);
        this.txt_Login.TabIndex = 26;
        this.txt_Login.Text = "LOGIN";
        this.txt_Login.UseVisualStyleBackColor = false;
        this.txt_Login.Click += new System.EventHandler(this.txt_Login_Click);
        // 
        // pnlRegister
        // 
        this.pnlRegister.BackColor = System.Drawing.Color.Transparent;
        this.pnlRegister.Controls.Add(this.lbl_status);
        this.pnlRegister.Controls.Add(this.regSubmit);
        this.pnlRegister.Controls.Add(this.txt_Servers);
        this.pnlRegister.Controls.Add(this.lbl_Servers_select);
        this.pnlRegister.Location = new System.Drawing.Point(0, 118);
        this.pnlRegister.Name = "pnlRegister";
        this.pnlRegister.Size = new System.Drawing.Size(455, 110);
        this.pnlRegister.TabIndex = 31;
        this.pnlRegister.Visible = false;
        // 
        // lbl_status
        // 
        this.lbl_status.AutoSize = true;
        this.lbl_status.BackColor = System.Drawing.Color.Transparent;
        this.lbl_status.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lbl_status.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_status.ForeColor = System.Drawing.SystemColors.Desktop;
        this.lbl_status.Location = new System.Drawing.Point(69, 71);
        this.lbl_status.Name = "lbl_status";
        this.lbl_status.Size = new System.Drawing.Size(95, 16);
        this.lbl_status.TabIndex = 31;
        this.lbl_status.Text = StringTable.Get(587944591);
        // 
        // regSubmit
        // 
        this.regSubmit.BackColor = System.Drawing.Color.Transparent;
        this.regSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.regSubmit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
        this.regSubmit.Location = new System.Drawing.Point(251, 67);
        this.regSubmit.Name = "regSubmit";
        this.regSubmit.Size = new System.Drawing.Size(85, 24);
        this.regSubmit.TabIndex = 31;
        this.regSubmit.Text = "Submit";
        this.regSubmit.UseVisualStyleBackColor = false;
        this.regSubmit.Click += new System.EventHandler(this.loginReady_Click);
        // 
        // txt_Servers
        // 
        this.txt_Servers.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txt_Servers.FormattingEnabled = true;
        this.txt_Servers.Items.AddRange(new object[] {
        "1. Europe - Frankfurt (q.te, qb.te, q.live)",
        "2. Europe - London   (q2.te)",
        "3. North America - New Jersey (q3.te)",
        "4. South East Asia - Singapore (q4.te)"});
        this.txt_Servers.Location = new System.Drawing.Point(174, 68);
        this.txt_Servers.Name = "txt_Servers";
        this.txt_Servers.Size = new System.Drawing.Size(72, 23);
        this.txt_Servers.TabIndex = 32;
        this.txt_Servers.Text = "1. Europe - Frankfurt (q.te, qb.te, q.live)";
        // 
        // lbl_Servers_select
        // 
        this.lbl_Servers_select.BackColor = System.Drawing.Color.Transparent;
        this.lbl_Servers_select.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_Servers_select.ForeColor = System.Drawing.SystemColors.Desktop;
        this.lbl_Servers_select.Location = new System.Drawing.Point(3, 6);
        this.lbl_Servers_select.Name = "lbl_Servers_select";
        this.lbl_Servers_select.Size = new System.Drawing.Size(447, 54);
        this.lbl_Servers_select.TabIndex = 30;
        this.lbl_Servers_select.Text = "Please, Choose a server:";
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.Color.Transparent;
        this.panel1.Controls.Add(this.label5);
        this.panel1.Controls.Add(this.lbl_Param_go);
        this.panel1.Controls.Add(this.label8);
        this.panel1.Location = new System.Drawing.Point(0, 234);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(455, 110);
        this.panel1.TabIndex = 32;
        this.panel1.Visible = false;
        // 
        // label5
        // 
        this.label5.Font = new System.Drawing.Font("Arial", 30F, System.Drawing.FontStyle.Bold);
        this.label5.Location = new System.Drawing.Point(12, 6);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(54, 54);
        this.label5.TabIndex = 34;
        this.label5.Text = "oO";
        this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbl_Param_go
        // 
        this.lbl_Param_go.BackColor = System.Drawing.Color.Transparent;
        this.lbl_Param_go.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.lbl_Param_go.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
        this.lbl_Param_go.Location = new System.Drawing.Point(333, 80);
        this.lbl_Param_go.Name = "lbl_Param_go";
        this.lbl_Param_go.Size = new System.Drawing.Size(85, 24);
        this.lbl_Param_go.TabIndex = 31;
        this.lbl_Param_go.Text = "LOGIN";
        this.lbl_Param_go.UseVisualStyleBackColor = false;
        this.lbl_Param_go.Click += new System.EventHandler(this.label8_Click);
        // 
        // label8
        // 
        this.label8.BackColor = System.Drawing.Color.Transparent;
        this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label8.ForeColor = System.Drawing.SystemColors.Desktop;
        this.label8.Location = new System.Drawing.Point(72, 7);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(376, 68);
        this.label8.TabIndex = 30;
        this.label8.Text = "Welcome to optionistPlus, Please enter your PASSWORD";
        // 
        // SettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(458, 379);
        this.ControlBox = false;
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.pnlRegister);
        this.Controls.Add(this.pnlLogin);
        this.Controls.Add(this.label3);
        this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SettingsForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "optionistPLUS";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mth_SettingsForm_FormClosing);
        this.Load += new System.EventHandler(this.label4_Click);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.mth_SettingsForm_Paint);
        this.pnlLogin.ResumeLayout(false);
        this.pnlLogin.PerformLayout();
        this.pnlRegister.ResumeLayout(false);
        this.pnlRegister.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Panel pnlLogin;
    private System.Windows.Forms.Label lbl_usr_err;
    private System.Windows.Forms.CheckBox chk_Login;
    private System.Windows.Forms.Label lbl_Sign_Up;
    private System.Windows.Forms.Label lbl_title;
    private System.Windows.Forms.Label lbl_usr;
    private System.Windows.Forms.TextBox txt_usr;
    private System.Windows.Forms.Button txt_Login;
    private System.Windows.Forms.Panel pnlRegister;
    private System.Windows.Forms.Label lbl_status;
    private System.Windows.Forms.Button regSubmit;
    private System.Windows.Forms.ComboBox txt_Servers;
    private System.Windows.Forms.Label lbl_Servers_select;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button lbl_Param_go;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Button lbl_Cancel;
    private System.Windows.Forms.Button lbl_Continue;
}
