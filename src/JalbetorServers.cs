/*
 * Two IJalbetorServer implementations. RemoteJalbetorServer forwards each call unchanged to the
 * generated SOAP proxy Service1, whose URL comes from the application settings.
 * LocalJalbetorServer answers everything in-process: it reports a fixed version and points the
 * control file at the path it was built with.
 */
using System;

namespace Almelia
{
using Almelia.elnonex.tortevik.testservice;
    public class RemoteJalbetorServer : IJalbetorServer
    {
        /// <summary>
        /// The proxy is built once for each server object, and JalbetorDatabase builds a new server
        /// for each operation.
        /// </summary>
        private Service1 m_jalbetorService;
        public RemoteJalbetorServer()
        {
            m_jalbetorService = new Service1();
        }

        #region IJalbetorServer Members

        public string Version()
        {
            return m_jalbetorService.Version();
        }

        public string GetRootPath()
        {
            return m_jalbetorService.GetRootPath();
        }


        public string GetControlFile(string host, string clientversion)
        {
            return m_jalbetorService.GetControlFile(host, clientversion);
        }

        public bool WriteHostData(string host, string dataname, string data)
        {
            return m_jalbetorService.WriteHostData(host, dataname, data);
        }

        public string ReadHostData(string host, string dataname)
        {
            return m_jalbetorService.ReadHostData(host, dataname);
        }
        #endregion
    }

    public class LocalJalbetorServer : IJalbetorServer
    {
        private string m_controlfile;
        public LocalJalbetorServer(string controlfile)
        {
            m_controlfile = controlfile;
        }

        #region IJalbetorServer Members

        public string Version()
        {
            return "5.32 (proxy)";
        }

        public string GetRootPath()
        {
            return "/";
        }

        /// <summary>
        /// Returns the constructor's path, whatever the host and client version.
        /// </summary>
        public string GetControlFile(string host, string clientversion)
        {
            return m_controlfile;
        }

        /// <summary>
        /// Discards the data and always reports success.
        /// </summary>
        public bool WriteHostData(string host, string dataname, string data)
        {
            return true;
        }

        /// <summary>
        /// Returns an empty string for any host and name.
        /// </summary>
        public string ReadHostData(string host, string dataname)
        {
            return "";
        }

        #endregion
    }
}
