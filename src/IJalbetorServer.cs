/*
 * Server contract: version, root path, a control-file location for each host and client version,
 * and named data per host.
 */
using System;

namespace Almelia
{
    public interface IJalbetorServer
    {
        string Version();
        string GetRootPath();
        string GetControlFile(String host, String clientversion);
        bool WriteHostData(string host, string dataname, string data);
        string ReadHostData(String host, String dataname);
    }
}
