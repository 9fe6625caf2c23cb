using System.Net.Sockets;
using System.Runtime.CompilerServices;


internal partial class CPOP3Client
{
    /// <summary>
    /// Null until a connection is made and again after Close.
    /// </summary>
    private TcpClient m_Client;

    private string m_strPOP3HostName;

    private string m_strUserName;

    private string m_strPassword;

    private string m_strStatus;

    public void Close()
    {
        if (this.m_Client != null)
        {
            this.m_Client.Close();
        }
        // Cleared even when already null, so Close can be called repeatedly and a later call finds
        // no connection to close twice.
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
            // Read-only here; set only from within the class.
            return this.m_strStatus;
        }
    }

    public int NumberOfMessages
    {
        get
        {
            // Calls MessageCount on every read rather than caching, so each access may query the
            // server again.
            return this.MessageCount();
        }
    }
}
