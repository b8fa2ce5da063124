using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

public sealed class TransferForm : Form
{
    private System.ComponentModel.IContainer components = null;

    public TransferForm()
    {
        //
        // Required for Windows Form Designer support
        //
        m_ServerName = MainForm.ServerHost;
        InitializeComponent();
    }

    #region Variables Declarations...
    private string m_ServerName;
    private Socket m_Socket;
    private int m_Port = 5000;
    string[] strArr;
    string m_serverFileName;
    string m_filename;
    string m_strFileSize;
    /// <summary>
    /// Specify where you want to save your received files
    /// </summary>
    string destinationFolder = MainForm.DownloadFolder;
    #endregion


    public void SendRequest(string fileName)
    {
        m_filename = fileName;
        ConnectToServer();
        //We are sleeping so as to allow the server to respond
        Thread.Sleep(500);
        Socket s = m_Socket;
        string strRequest = StringTable.Get(587944108) + fileName;
        byte[] bytesSent = new byte[1024];
        bytesSent = Encoding.ASCII.GetBytes(strRequest);
        s.Send(bytesSent, bytesSent.Length, 0);
    }

    

    private void ConnectToServer()
    {
        try
        {
            //Create an instance of Socket class
            m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            m_Socket.Blocking = true;
            Thread.Sleep(1000);
            //Connect to the server in blocking mode
            m_Socket.Connect(m_ServerName, m_Port);


            //Start listening to the data asynchronously
            Thread thrdWait = new Thread(new ThreadStart(mth_WaitForData));
            thrdWait.Start();
        }
        catch (SocketException ex)
        {
            MessageBox.Show("Please, Check Your Connection.", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Exit();
            Environment.Exit(0);
        }
        catch (Exception ex)
        {
            MessageBox.Show("Download Error, Please Contact Us.", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Exit();
            Environment.Exit(0);
        }
    }

    private void mth_WaitForData()
    {

        try
        {
            Socket s = m_Socket;
            string strMessage = string.Empty;

            Byte[] bytesSent = Encoding.ASCII.GetBytes(StringTable.Get(587943682) + strMessage);
            s.Send(bytesSent, bytesSent.Length, 0);

            while (s != null)
            {

                //Receive the response from the server
                s.ReceiveBufferSize = 10240;
                strMessage = String.Empty;
                Byte[] RecvBytes = new Byte[s.ReceiveBufferSize];
                Int32 bytes = s.Receive(RecvBytes, s.ReceiveBufferSize, 0);
                //The server has closed the connection
                if (bytes == 0)
                {
                    break;
                }
                String strReceived = Encoding.ASCII.GetString(RecvBytes);
                strReceived = strReceived.Substring(0, bytes);
                strArr = null;
                strArr = strReceived.Split(' ');

                //First item in the array is the action
                string strAction = strArr[0];

                bytesSent = null;
                bytesSent = new Byte[32767];

                Console.WriteLine("Action : " + strAction + " data acquired...");


                string strFileName = string.Empty;

                if (strAction == StringTable.Get(587943720))
                {
                }
                    //Second item is the filename including path
                else if (strAction == StringTable.Get(587943901))
                {
                    //Extract this argument from response sent by server
                    for (int i = 1; i < strArr.Length - 1; i++)
                    {
                        strFileName = strFileName + " " + strArr[i];
                    }
                    strFileName = strFileName.Trim();

                    //Check whether the file exists
                    FileInfo objFile = new FileInfo(strFileName);
                    if (objFile.Exists)
                    {
                        strMessage = StringTable.Get(587943879);
                    }
                    else
                    {
                        strMessage = StringTable.Get(587943924);
                    }

                    bytesSent = Encoding.ASCII.GetBytes(strMessage);
                    s.Send(bytesSent, bytesSent.Length, 0);
                }
                else if (strAction == StringTable.Get(587943904))
                {
                }
                    //In case of Sending file..Client sends data to the server
                else if (strAction == StringTable.Get(587943830) || strAction == StringTable.Get(587943811))
                {
                    bytesSent = new Byte[32767];
                    strMessage = StringTable.Get(587943864);
                    strFileName = strArr[1];
                    bytesSent = Encoding.ASCII.GetBytes(strMessage);
                    s.Send(bytesSent, bytesSent.Length, 0);
                }
                else if (strAction == StringTable.Get(587943849) || strAction == StringTable.Get(587943516))
                {
                }
                else if (strAction == StringTable.Get(587943501))
                {
                    strMessage = StringTable.Get(587943538);
                    bytesSent = Encoding.ASCII.GetBytes(strMessage);
                    s.Send(bytesSent, bytesSent.Length, 0);
                }
                    //Second item in the array is the filename, third is its size
                else if (strAction == StringTable.Get(587943526))
                {
                    strMessage = StringTable.Get(587943530) + m_filename + StringTable.Get(587943451);
                    m_serverFileName = strArr[1];
                    m_strFileSize = strArr[2];
                    bytesSent = new Byte[1024];
                    bytesSent = Encoding.ASCII.GetBytes(strMessage);
                    s.Send(bytesSent, bytesSent.Length, 0);
                    mth_ReceiveFile(s);
                    Thread.Sleep(200);
                    OnDialogThread(Close);
                    break;
                }
                else if (strAction == StringTable.Get(587943438))
                {
                }
                else if (strAction == StringTable.Get(587943486))
                {
                    break;
                }

            }


        }

        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            Thread.Sleep(200);
            OnDialogThread(Close);
        }
    }


    /// <summary>
    /// Receive a file..
    /// </summary>
    private void mth_ReceiveFile(Socket s)
    {
        FileStream fileStrWriter = null;
        try
        {
            Socket clientSock = s;
            fileStrWriter = new FileStream(destinationFolder + StringTable.Get(587943465) + m_serverFileName, FileMode.Create, FileAccess.Write);
            NetworkStream sockNetStr = new NetworkStream(clientSock);
            long iTotalBytesReceived = int.Parse(m_strFileSize);

            long iBytesReceived = 0;

            while (iBytesReceived < iTotalBytesReceived)
            {
                //Receive the data in chunks..
                Byte[] received_bytes = new Byte[1024];
                int bytes_Received = sockNetStr.Read(received_bytes, 0, received_bytes.Length);
                //The connection has closed before the whole file came
                if (bytes_Received == 0)
                {
                    throw new EndOfStreamException();
                }
                fileStrWriter.Write(received_bytes, 0, bytes_Received);
                iBytesReceived += bytes_Received;

                //Calculate the percentage
                int iPercent = (int)(((double)iBytesReceived / iTotalBytesReceived) * 100);

                string strPercent = iPercent.ToString() + "%";

                OnDialogThread(() => progressLabel.Text = m_filename + " " + strPercent);
                //Progess bar
                if (iPercent <= 100)
                {
                    OnDialogThread(() => progressBar.Value = iPercent);
                }
            }

            fileStrWriter.Close();

            //Tell the server that the receiving has been completed
            string strMessage = StringTable.Get(587943501);
            Thread.Sleep(200);
            byte[] bytesSent = Encoding.ASCII.GetBytes(strMessage);
            clientSock.Send(bytesSent, bytesSent.Length, 0);
        }
        catch (Exception ex)
        {
            fileStrWriter?.Close();
            MessageBox.Show("An Error Has Occured During Download, Contact Support:" + ex.ToString());
        }

    }

    /// <summary>
    /// Runs a change of the dialog on the dialog's own thread (the transfer runs on a thread of its own); nothing once the dialog is gone.
    /// </summary>
    private void OnDialogThread(MethodInvoker action)
    {
        try
        {
            Invoke(action);
        }
        catch (InvalidOperationException)
        {
        }
    }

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
        this.progressBar = new System.Windows.Forms.ProgressBar();
        this.progressLabel = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // progressBar
        // 
        this.progressBar.Location = new System.Drawing.Point(11, 31);
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new System.Drawing.Size(393, 23);
        this.progressBar.TabIndex = 0;
        // 
        // progressLabel
        // 
        this.progressLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.progressLabel.Location = new System.Drawing.Point(11, 8);
        this.progressLabel.Name = "progressLabel";
        this.progressLabel.Size = new System.Drawing.Size(393, 17);
        this.progressLabel.TabIndex = 1;
        this.progressLabel.Text = ".";
        this.progressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // TransferForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(415, 63);
        this.Controls.Add(this.progressLabel);
        this.Controls.Add(this.progressBar);
        this.Name = "Download";
        this.Text = "UPDATE";
        this.ResumeLayout(false);

    }

    private System.Windows.Forms.ProgressBar progressBar;
    private System.Windows.Forms.Label progressLabel;
}
