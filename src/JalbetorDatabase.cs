/*
 * Reads a key=value control file into fields that hold the URL or local path of each channel,
 * country, category, popular and newly-added list, then opens those lists as streams on request.
 * Initialize must run first: it builds the host id from the computer name and a network adapter's
 * MAC, then asks a server where the control file is and parses it; before that, the list locations
 * are null. Writes (new, favourite and broken channels) all go through WriteHostData under that
 * host id. The server is a LocalJalbetorServer when the fixed control-file path exists, otherwise
 * the remote web service.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Almelia
{
 using Almelia.elnonex.tortevik.testservice;
    /// <summary>
    /// this class will read the channellist from either http request
    /// or local file...
    /// </summary>
    public class JalbetorDatabase
    {
        private const string CLIENT_VERSION = "v702";
        private const string LOCAL_CONTROL_FILE = "d:\\Almelia\\control.txt";
        string m_channelfile;
        string m_newlyaddedfile;
        string m_categoryfile;
        string m_countryfile;
        string m_Welcome;
        string m_Byebye;
        string m_popularfile;
        string m_Computer;
        string m_DatabaseVersion;
        string m_ServerVersion;
        static Stream GetLocalStream(string filename)
        {
            return new FileStream(filename, FileMode.Open, FileAccess.Read);
        }
        /// <summary>
        /// The request times out after 5000 ms; a failed or timed-out request throws from
        /// GetResponse to the caller, and the response body stream is handed back unread.
        /// </summary>
        static Stream GetURLStream(String strURL)
        {
            System.Net.WebRequest request;
            System.Net.WebResponse response = null;

            request = System.Net.WebRequest.Create(strURL);
            request.Timeout = 5000; // 5 second timeout
            response = request.GetResponse();

            return response.GetResponseStream();
        }
        Stream getStream(string UrlorFile)
        {
            if (UrlorFile.StartsWith("http") || UrlorFile.StartsWith("HTTP"))
            {
                return GetURLStream(UrlorFile);
            }
            else
            {
                return GetLocalStream(UrlorFile);
            }
        }

        /// <summary>
        /// Until Initialize succeeds, Version reads "Client:v702, Server:undefined,
        /// Database:undefined".
        /// </summary>
        public JalbetorDatabase()
        {
            m_ServerVersion = "undefined";
            m_DatabaseVersion = "undefined";                        
        }
        public string Version
        {
            get { return "Client:" + CLIENT_VERSION + ", Server:" + m_ServerVersion + ", Database:" + m_DatabaseVersion; }
        }
        public string WelcomeMessage
        {
            get { return m_Welcome; }
        }
        public string ByeByeMesage
        {
            get { return m_Byebye; }
        }

        /// <summary>
        /// Each getter opens a fresh stream at the location last set by the control file, and
        /// nothing here closes it.
        /// </summary>
        public Stream GetChannels()
        {
            return getStream(m_channelfile);
        }
        public Stream GetPopular()
        {
            return getStream(m_popularfile);
        }
        public Stream GetNewlyAdded()
        {
            return getStream(m_newlyaddedfile);
        }
        public Stream GetCategories()
        {
            return getStream(m_categoryfile);
        }
        public Stream GetCountries()
        {
            return getStream(m_countryfile);
        }

        /// <summary>
        /// Joins "key=value" pairs with '{' and inserts values as given, e.g. name "A" and url "u"
        /// start the string as "name=A{cUrl=u{".
        /// </summary>
        public bool AddNewChannel(string cName, string cUrl, string cCountry, string cCategory,string cDescription, string cComments, string cEmail)
        {
            string strCmd = "name=" + cName + "{";
            strCmd += "cUrl=" + cUrl + "{";
            strCmd += "cCountry=" + cCountry + "{";
            strCmd += "cCategory=" + cCategory + "{";
            strCmd += "cDescription=" + cDescription + "{";
            strCmd += "cComments=" + cComments + "{";
            strCmd += "cEmail="+cEmail;
            return WriteHostData("add", strCmd);
        }
        /// <summary>
        /// Sends the current channel list location, a '{', then the id, under the data name "fav".
        /// </summary>
        public bool AddFavoriteChannel(string channelId)
        {
            return WriteHostData("fav", m_channelfile + "{" + channelId);
        }

        /// <summary>
        /// Same layout as a favourite, under the data name "broken".
        /// </summary>
        public bool ReportBrokenChannel(string channelId)
        {
            return WriteHostData("broken", m_channelfile + "{" + channelId);
        }


        /// <summary>
        /// Gets a new server object on each call and sends m_Computer as the host; returns true
        /// whenever the call completes without throwing, whatever bool the server itself returns,
        /// and false on any exception.
        /// </summary>
        public bool WriteHostData(string DataName, string Data)
        {
            bool bResult = false;
            try
            {
                IJalbetorServer jalbetor = GetJalbetorServer();
                jalbetor.WriteHostData(m_Computer, DataName, Data);
                bResult = true;

            }
            catch (Exception)
            {
                bResult = false;
            }
            return bResult;
        }
        /// <summary>
        /// Queries WMI for adapter configurations, keeps the MacAddress of the first one whose
        /// IPEnabled is true, disposes every object, then removes colons; returns an empty string
        /// when no adapter matches.
        /// </summary>
        public static string GetMACAddress()
        {
            System.Management.ManagementClass mc = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");
            System.Management.ManagementObjectCollection moc = mc.GetInstances();
            string MACAddress = string.Empty;
            foreach (System.Management.ManagementObject mo in moc)
            {
                if (MACAddress == string.Empty)
                {
                    if ((bool)mo["IPEnabled"] == true) MACAddress = mo["MacAddress"].ToString();
                }
                mo.Dispose();
            }
            moc.Dispose();
            mc.Dispose();
            MACAddress = MACAddress.Replace(":", "");
            return MACAddress;
        }
        /// <summary>
        /// The host id becomes "&lt;computer name&gt;_&lt;mac&gt;", with "error" in place of the
        /// MAC when the WMI query throws. Returns true, but any exception from ReadControlFile
        /// propagates out.
        /// </summary>
        public bool Initialize()
        {
            m_Welcome = "Welcome to elnonex..";
            m_Computer = SystemInformation.ComputerName;
            string Mac = "";
            try
            {
                Mac = GetMACAddress();
            }
            catch (Exception)
            {
                Mac = "error";
            }
            m_Computer = m_Computer + "_" + Mac;
            ReadControlFile();
            return true;
        }
        /// <summary>
        /// The file check runs on every call, so creating or deleting that file switches servers
        /// without a restart.
        /// </summary>
        IJalbetorServer GetJalbetorServer()
        {
            if (File.Exists(LOCAL_CONTROL_FILE))
                return new LocalJalbetorServer(LOCAL_CONTROL_FILE);
            else
                return new RemoteJalbetorServer();
        }
        /// <summary>
        /// The server version is recorded from the same server that supplied the control-file
        /// location.
        /// </summary>
        void ReadControlFile()
        {
            string ControlFile = "";
            IJalbetorServer jalbetor = GetJalbetorServer();
            ControlFile = jalbetor.GetControlFile(m_Computer, CLIENT_VERSION);
            m_ServerVersion = jalbetor.Version();

            // The returned location follows getStream's rule; with the local server it is the
            // fixed file path.
            Stream strm = getStream(ControlFile);
            StreamReader sr = new StreamReader(strm);
            string strLine = sr.ReadLine();
            while (strLine != null)
            {
                if (!strLine.StartsWith(";"))//skip commented..
                {
                    // A line with no '=' is skipped; the value may hold '=' (a URL with a query
                    // string, say). If a key appears twice, the last one wins.
                    string[] split = strLine.Split(new char[] { '=' }, 2);
                    if (split.Length == 2)
                    {
                        // Keys are matched case-sensitively, and unknown keys are ignored.
                        if (split[0] == "welcome")
                            m_Welcome = split[1];
                        else if (split[0] == "bye")
                            m_Byebye = split[1];
                        else if (split[0] == "channels")
                            m_channelfile = split[1];
                        else if (split[0] == "countries")
                            m_countryfile = split[1];
                        else if (split[0] == "categories")
                            m_categoryfile = split[1];
                        else if (split[0] == "popular")
                            m_popularfile = split[1];
                        else if (split[0] == "version")
                            m_DatabaseVersion = split[1];
                        else if (split[0] == "newlyadded")
                            m_newlyaddedfile = split[1];
                    }
                }
                strLine = sr.ReadLine();
            }
            // Closing the reader also closes the underlying stream.
            sr.Close();
        }

    }
}
