using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class SettingsForm : Form
{
    public SettingsForm(MainForm frm)
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
        frmNetOptimusPlus = frm;
    }

    /// <summary>
    /// Handle a message sent by the server
    /// </summary>
    public void HandleServerMessage(string strIn)
    {
        try
        {
            if (strIn == "loginPassError")
            {
                lbl_usr_err.Text = "Login or password incorrect.";
                m_countAttempt++;
            }

            //Allow 5 login attempts
            if (m_countAttempt < 5) txt_Login.Enabled = true;

            if (strIn == "loginOK")
            {
                lbl_usr_err.Text = "Please, Wait....";
                this.Hide();
            }

            if (strIn.StartsWith("expired"))
            {
                string[] aString = strIn.Split('|');
                label8.Text = string.Format("Your Trial Version {0} has expired\n{1}", aString[2], aString[1]);
            }
        }
        catch (System.Exception ex)
        {
        }
    }

    private static bool isAlphaNumeric(string strToCheck, out string strOut)
    {
        bool retVal = false;
        strOut = string.Empty;
    
        if (SettingsForm.isAlphaNumeric(strToCheck))
        {
            
            for (int index = 0; index < strToCheck.Length; ++index)
            {
              if (char.IsDigit(strToCheck[index]))
                  retVal = true;
            }

        }
        else
            strOut = "Password must contain only alphanumerics!";
        
        return retVal;
    }

    private static bool isAlphaNumeric(string str)
    {
        string str1 = str;
        for (int index = 0; index < str1.Length; ++index)
        {
            if (!char.IsLetterOrDigit(str1[index]))                
                return false;
        }
        return true;
      }

    private static bool isNumeric(string str)
    {
        string str1 = str;
        for (int index = 0; index < str1.Length; ++index)
        {
            if (char.IsDigit(str1[index]))
              return true;
        }
        return false;
      }

    //Declare main form
    private MainForm frmNetOptimusPlus;

    //Login attempts
    private int m_countAttempt = 0;

    //Hide Or show show this Form
    private bool m_toggle = true;
    private void mth_SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        e.Cancel = m_toggle;
    }

    private void mth_SettingsForm_Paint(object sender, PaintEventArgs e)
    {
        GradientPainter.PaintGradient(sender, e);
    }

    private void txt_SettingsForm_Click(object sender, EventArgs e)
    {

    }

    #region Login  ----------------------
    private void loginReady_Click(object sender, EventArgs e)
    {
        regSubmit.Enabled = false;
        int serverIndex = 45;
        string selIndextxt = txt_Servers.Text;
        string selIndex = selIndextxt.Substring(0, 2);
        int.TryParse(selIndex, out serverIndex);
        

        frmNetOptimusPlus.SendRequest("apppid " + string.Format("{0}", serverIndex));
        this.pnlRegister.Visible = false;
        this.panel1.Top = 0;
        this.panel1.Visible = true;
    }

    private void txt_Login_Click(object sender, EventArgs e)
    {
        frmNetOptimusPlus.SendRequest("sendr|" + SharedState.ProductName + "^" + SharedState.UserName + "^" + SharedState.UserRole + "^" + HexEncoder.ToXorHex(txt_usr.Text) + StringTable.Get(587951477));
        txt_Login.Enabled = false;
    }

    private void label4_Click(object sender, EventArgs e)
    {
        this.lbl_usr_err.Text = string.Empty;            
        this.Height = 150;
    }

    private void label8_Click(object sender, EventArgs e)
    {
        this.panel1.Visible = false;
        pnlLogin.Visible = true;
        txt_Login.Enabled = true;
        m_countAttempt = 0;
    }

    private void label7_Click(object sender, EventArgs e)
    {   
        this.pnlLogin.Visible = false;
        this.pnlRegister.Top = 0;
        this.pnlRegister.Visible = true;
        regSubmit.Enabled = true;
    }
    private void label6_Click(object sender, EventArgs e)
    {
        System.Environment.Exit(-1);
    }
    #endregion
}
