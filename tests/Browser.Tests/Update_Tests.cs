/*
 * Tests the version check that runs after login against a local Stubs.C_Web_Server reached through
 * the http_proxy variable. The constructor finds a free loopback port, starts the server there
 * with the version_list file, sets http_proxy and logs in; Offer rewrites that file before each
 * check. Wait_Downloaded waits until Last_version holds the offered number and no VL.xml is left
 * in the data folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Browser.Tests.C_Test_Ui;

namespace Browser.Tests
{
    // Job 12: the update check after login, against the web stand-in as http_proxy
    public class Update_Tests : IDisposable
    {
        private readonly string version_list = Path.GetTempFileName();
        private readonly Stubs.C_Web_Server server;
        private readonly Main_form form;

        public Update_Tests()
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once so the
            // server can bind the same number.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            this.server = new Stubs.C_Web_Server(port, this.version_list);
            this.server.Start();
            // Set before Start_Behind_Login so requests made from the program go through the local
            // server.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
            this.form = Start_Behind_Login(0);
        }

        public void Dispose()
        {
            Stop_Program(this.form);
            this.server.Stop();
            // Cleared so later tests do not send requests to the stopped server.
            Environment.SetEnvironmentVariable("http_proxy", null);
            File.Delete(this.version_list);
        }

        private void Offer(string version)
        {
            File.WriteAllText(this.version_list, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<SW_version><Pruzkumnik_VZ>" + version + "</Pruzkumnik_VZ></SW_version>");
        }

        private void Wait_Downloaded(string last_version)
        {
            Wait(() => this.form.C_Files_Mainform.Last_version == last_version && !File.Exists(Path.Combine(Data_Path(), "VL.xml")), "the version list " + last_version);
        }

        [Fact]
        public void After_login_a_newer_version_is_offered()
        {
            this.Offer("v_1.02");
            Run(() =>
            {
                // Check_last_version arms the check that the next activation runs; afterwards it
                // is expected to be false.
                this.form.C_Files_Mainform.Check_last_version = true;
                typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.form, new object[] { EventArgs.Empty });
            });

            Wait_Message("Je k dispozici nová verze aplikace. Chcete otevřít stránku podpory?");
            this.Wait_Downloaded("1.02");
            Assert.False(Run(() => this.form.C_Files_Mainform.Check_last_version));
        }

        [Fact]
        public void An_older_or_equal_version_offers_nothing()
        {
            foreach (string version in new[] { "v_0.9", "v_1.01", "v_1.00" })
            {
                this.Offer(version);
                this.form.C_Files_Mainform.Download_Open_Update_File();
                // Substring(2) drops the v_ prefix, so v_0.9 expects 0.9; for v_1.01 the expected
                // value keeps the full string.
                this.Wait_Downloaded(version == "v_1.01" ? version : version.Substring(2));
            }
            // The pause gives a late message time to appear before asserting that none did.
            Thread.Sleep(300);
            Assert.Empty(Messages());
        }
    }
}
