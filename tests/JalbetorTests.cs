/*
 * Integration tests that start the built test service as a child process and check the client code
 * against it. One fixture is shared by the test class. Expected values come either from the
 * service's wwwroot files on disk or from host data read back through RemoteJalbetorServer, so
 * each check compares what the client produced with what the service holds. One test writes a
 * local control file to move the client off the service, and deletes it before its last check.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Almelia.elnonex.tortevik.testservice;
using Xunit;

namespace Almelia.Tests
{
    // Runs the built stand-in service in its project folder, where its wwwroot is.
    public class ServiceFixture : IDisposable
    {
        public const string Address = "http://127.0.0.1:8089/";
        public readonly string WebRoot;
        private Process m_service;

        public ServiceFixture()
        {
            DirectoryInfo output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Climbs four folders from the test output folder to reach the service project. The
            // service runs from there so it finds its wwwroot, which WebRoot also points at for
            // the file comparisons.
            string project = Path.GetFullPath(Path.Combine(output.FullName, "../../../../stubs/TestService"));
            WebRoot = Path.Combine(project, "wwwroot");
            // Uses the name of the folder above the test output, so for an output folder ending in
            // Debug/net10.0 this starts bin/Debug/net10.0/TestService.dll.
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "bin/" + output.Parent.Name + "/net10.0/TestService.dll");
            start.WorkingDirectory = project;
            start.UseShellExecute = false;
            m_service = Process.Start(start);
            // Polls control.txt every half second until the service answers. After 61 failed
            // attempts, about 30 seconds of sleeping, the last WebException is rethrown and the
            // fixture fails.
            for (int i = 0; ; i++)
            {
                try
                {
                    new WebClient().DownloadString(Address + "control.txt");
                    return;
                }
                catch (WebException)
                {
                    if (i == 60)
                        throw;
                    Thread.Sleep(500);
                }
            }
        }

        public void Dispose()
        {
            // Kills the service and waits for it to end, so the process does not outlive the test
            // run.
            m_service.Kill();
            m_service.WaitForExit();
        }
    }

    // One class, so its tests run one at a time: the local control file must not exist while a
    // test expects remote mode.
    public class JalbetorTests : IClassFixture<ServiceFixture>
    {
        /// <summary>
        /// A fixed absolute path, so the local-mode test needs a d: drive. The finally block below
        /// deletes the file so later tests see the service again.
        /// </summary>
        private const string LOCAL_CONTROL_FILE = "d:\\Almelia\\control.txt";
        private ServiceFixture m_service;

        public JalbetorTests(ServiceFixture service)
        {
            m_service = service;
        }

        static string ReadAll(Stream stream)
        {
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        static JalbetorDatabase Initialized()
        {
            JalbetorDatabase database = new JalbetorDatabase();
            // Any test needing a working database fails here at once if Initialize returns false.
            Assert.True(database.Initialize());
            return database;
        }

        static string HostId()
        {
            // Rebuilds the key that reports are stored under: computer name, underscore, MAC
            // address, for example PC1_001A2B3C4D5E.
            return SystemInformation.ComputerName + "_" + JalbetorDatabase.GetMACAddress();
        }

        void AssertServed(string file, Stream list)
        {
            // Compares the whole list text with the wwwroot file, so the client must pass the
            // served file through unchanged.
            Assert.Equal(File.ReadAllText(Path.Combine(m_service.WebRoot, file)), ReadAll(list));
        }

        [Fact]
        public void InitializeReadsTheServiceAndItsControlFile()
        {
            JalbetorDatabase database = Initialized();
            // The Server part matches the service's Version answer, and the Database part matches
            // the served control file.
            Assert.Equal("Client:v702, Server:stand-in 1.0, Database:2026.1", database.Version);
            Assert.Equal("Welcome to the stand-in", database.WelcomeMessage);
            Assert.Equal("Goodbye from the stand-in", database.ByeByeMesage);
        }

        [Fact]
        public void TheFiveListsGiveTheServedFiles()
        {
            JalbetorDatabase database = Initialized();
            AssertServed("channels.txt", database.GetChannels());
            AssertServed("popular.txt", database.GetPopular());
            AssertServed("newlyadded.txt", database.GetNewlyAdded());
            AssertServed("categories.txt", database.GetCategories());
            AssertServed("countries.txt", database.GetCountries());
        }

        [Fact]
        public void RemoteServerKeepsHostData()
        {
            RemoteJalbetorServer server = new RemoteJalbetorServer();
            Assert.True(server.WriteHostData("host1", "note", "kept"));
            Assert.Equal("kept", server.ReadHostData("host1", "note"));
            // An unwritten name reads back as an empty string.
            Assert.Equal("", server.ReadHostData("host1", "unwritten"));
            // Full paths are compared, so relative segments or separator spelling don't matter.
            Assert.Equal(Path.GetFullPath(m_service.WebRoot), Path.GetFullPath(server.GetRootPath()));
        }

        [Fact]
        public void VersionAsyncRaisesVersionCompleted()
        {
            Service1 service = new Service1();
            ManualResetEvent done = new ManualResetEvent(false);
            string version = null;
            service.VersionCompleted += delegate(object sender, VersionCompletedEventArgs e)
            {
                version = e.Result;
                done.Set();
            };
            service.VersionAsync();
            // VersionAsync returns before the result arrives. The event sets the signal, and
            // WaitOne holds the test for up to ten seconds.
            Assert.True(done.WaitOne(10000));
            Assert.Equal("stand-in 1.0", version);
        }

        [Fact]
        public void MacAddressIsThisMachinesAdapterWithoutColons()
        {
            string mac = JalbetorDatabase.GetMACAddress();
            // The address must be twelve uppercase hex digits with no separators, and equal
            // PhysicalAddress.ToString of some adapter on this machine.
            Assert.Matches(new Regex("^[0-9A-F]{12}$"), mac);
            Assert.Contains(mac, Array.ConvertAll(NetworkInterface.GetAllNetworkInterfaces(), delegate(NetworkInterface n) { return n.GetPhysicalAddress().ToString(); }));
        }

        [Fact]
        public void ReportsReachTheServiceUnderTheHostId()
        {
            JalbetorDatabase database = Initialized();
            Assert.True(database.AddNewChannel("News One", "http://news/1", "DE", "News", "daily news", "good", "a@b.c"));
            Assert.True(database.AddFavoriteChannel("7"));
            Assert.True(database.ReportBrokenChannel("9"));
            RemoteJalbetorServer server = new RemoteJalbetorServer();
            // The seven add fields are stored as key=value pairs joined by {c, with name first.
            Assert.Equal("name=News One{cUrl=http://news/1{cCountry=DE{cCategory=News{cDescription=daily news{cComments=good{cEmail=a@b.c", server.ReadHostData(HostId(), "add"));
            // fav and broken are stored as the channel list URL, a {, then the ID.
            Assert.Equal(ServiceFixture.Address + "channels.txt{7", server.ReadHostData(HostId(), "fav"));
            Assert.Equal(ServiceFixture.Address + "channels.txt{9", server.ReadHostData(HostId(), "broken"));
        }

        [Fact]
        public void LocalControlFileAnswersInsteadOfTheService()
        {
            File.WriteAllText("local-channels.txt", "local list");
            // The line starting with ; checks that commented lines are skipped. welcome=a=b checks
            // that only the first = splits key from value, and channels names a file in the
            // working directory.
            File.WriteAllText(LOCAL_CONTROL_FILE, "version=local-1\n;version=commented\nwelcome=a=b\nchannels=local-channels.txt\n");
            try
            {
                JalbetorDatabase database = Initialized();
                // In local mode the Server part is the fixed 5.32 (proxy) rather than the
                // service's version.
                Assert.Equal("Client:v702, Server:5.32 (proxy), Database:local-1", database.Version);
                Assert.Equal("a=b", database.WelcomeMessage);
                // The first stream stays open while a second one is read, so the client must open
                // the local file in a way that allows a second reader.
                Stream open = database.GetChannels();
                Assert.Equal("local list", ReadAll(database.GetChannels()));
                open.Close();
                Assert.True(database.ReportBrokenChannel("local"));
            }
            finally
            {
                File.Delete(LOCAL_CONTROL_FILE);
            }
            // Checked after cleanup: the local-mode report must not have reached the service as
            // the local list name, a {, then the ID.
            Assert.NotEqual("local-channels.txt{local", new RemoteJalbetorServer().ReadHostData(HostId(), "broken"));
        }
    }
}
