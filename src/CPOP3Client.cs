/*
 * Talks to a POP3 server over plain TCP to report how many messages a mailbox holds. Host, user
 * and password must be set before NumberOfMessages is read. The first read connects and logs in,
 * later reads reuse the open connection, and each server reply line is kept in Status.
 */
using System.IO;
using System.Net.Sockets;


internal partial class CPOP3Client
{
    private TcpClient m_Client;

    private string m_strPOP3HostName;

    private string m_strUserName;

    private string m_strPassword;

    private string m_strStatus;

    private StreamReader m_Reader;

    private StreamWriter m_Writer;

    public void Close()
    {
        if (this.m_Client != null)
        {
            this.m_Client.Close();
        }
        this.m_Client = null;
    }

    public string ServerName
    {
        get
        {
            return this.m_strPOP3HostName;
        }
        set
        {
            this.m_strPOP3HostName = value;
        }
    }

    public string UserName
    {
        get
        {
            return this.m_strUserName;
        }
        set
        {
            this.m_strUserName = value;
        }
    }

    public string Password
    {
        get
        {
            return this.m_strPassword;
        }
        set
        {
            this.m_strPassword = value;
        }
    }

    public string Status
    {
        get
        {
            return this.m_strStatus;
        }
    }

    public int NumberOfMessages
    {
        get
        {
            return this.MessageCount();
        }
    }

    private int MessageCount()
    {
        if (this.m_Client == null)
        {
            // Connects lazily on the first count; a null client means no session is open, so after
            // Close the next count logs in again.
            this.m_Client = new TcpClient(this.m_strPOP3HostName, 110);
            this.m_Reader = new StreamReader(this.m_Client.GetStream());
            this.m_Writer = new StreamWriter(this.m_Client.GetStream());
            // A null command sends nothing and only reads the server greeting; any reply not
            // starting with "+OK" closes the connection and returns -1.
            if (!this.SendCommand(null) || !this.SendCommand("USER " + this.m_strUserName) || !this.SendCommand("PASS " + this.m_strPassword))
            {
                this.Close();
                return -1;
            }
        }
        if (!this.SendCommand("STAT"))
        {
            return -1;
        }
        // A STAT reply such as "+OK 3 1200" splits on spaces, and its second word gives 3.
        return int.Parse(this.m_strStatus.Split(' ')[1]);
    }

    private bool SendCommand(string strCommand)
    {
        if (strCommand != null)
        {
            this.m_Writer.Write(strCommand + "\r\n");
            this.m_Writer.Flush();
        }
        this.m_strStatus = this.m_Reader.ReadLine();
        return this.m_strStatus.StartsWith("+OK");
    }
}
