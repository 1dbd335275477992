/*
 * Tests the serial port handling of the program, which names ports by paths under /dev. They cover
 * the settings dialog writing the chosen port and a hash that passes the check on the next start,
 * opening and closing from the menu with the message for a port that is already open, and exit
 * closing the port. They also cover automatic connect picking up a port that appears while the
 * port list settles, and a failed open being written to bug_list.xml with its message. Each test
 * gets its own C_Line and disposes it, and every test stops the program it started.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using Xunit;
using static Browser.Tests.C_Test_Ui;

namespace Browser.Tests
{
    // Jobs 4 (COM settings), 5 (open/close COM), 11 (bug list), 13 (exit), 14 (automatic connect)
    public class Port_Tests : IDisposable
    {
        private readonly C_Line line = new C_Line();

        public void Dispose()
        {
            this.line.Dispose();
        }

        [Fact]
        public void The_settings_dialog_saves_the_chosen_port_and_a_matching_hash()
        {
            Main_form form = Start_Behind_Login(0);
            try
            {
                // The dialog is built and shown through Run and handed back, so later checks and
                // clicks go through Run as well.
                Settings_form dialog = Run(() => { Settings_form d = new Settings_form(form); d.Show(); return d; });
                Run(() =>
                {
                    Assert.Contains(C_Line.Port, dialog.listBox_com_numbers.Items.Cast<object>().Select(o => o.ToString()));
                    dialog.listBox_com_numbers.SelectedItem = C_Line.Port;
                    dialog.button_selection.PerformClick();
                });

                Assert.False(Run(() => dialog.Visible));
                Assert.Equal(C_Line.Port, Run(() => form.C_SerialPort_Mainform.Selected_COM_port));
                // The choice must reach both the program's state and the Selected_COM element of
                // settings.xml.
                Assert.Contains("<Selected_COM>" + C_Line.Port + "</Selected_COM>", File.ReadAllText(Path.Combine(Data_Path(), "settings.xml")));
                // the next start reads the file and passes the hash check
                Assert.True(Run(() => form.C_Login_Mainform.Load_DD_settings() && form.C_Login_Mainform.Check_hash_code()));
                // No message box may have been shown while saving.
                Assert.Empty(Messages());
            }
            finally
            {
                Stop_Program(form);
            }
        }

        [Fact]
        public void The_port_opens_and_closes_from_the_menu_and_exit_closes_it()
        {
            Main_form form = Start_Behind_Login(43211234);
            Run(() => form.C_SerialPort_Mainform.Selected_COM_port = C_Line.Port);

            Run(() => form.menu_3_4.PerformClick());
            Assert.True(Run(() => form.serial_port.IsOpen));
            Run(() => form.menu_3_4.PerformClick());
            // A second open of a port that is already open gives this message and changes nothing.
            Wait_Message("Sériový port je již otevřen.");
            Run(() => form.menu_3_5.PerformClick());
            Assert.False(Run(() => form.serial_port.IsOpen));

            Run(() => form.menu_3_4.PerformClick());
            // The port object is kept before exit, so it can still be checked after the form is
            // gone.
            System.IO.Ports.SerialPort port = form.serial_port;
            Run(() => form.menu_1_1.PerformClick());
            Assert.True(Run(() => form.IsDisposed || !form.Visible));
            Assert.False(port.IsOpen);
            Stop_Program(form);
        }

        [Fact]
        public void Automatic_connect_opens_a_port_that_appears_while_the_port_list_settles()
        {
            Main_form form = Start_Behind_Login(0);
            string away = "/dev/pvz_port_away";
            try
            {
                // the known ports lack the line's port; one of them then goes away
                File.Move(C_Line.Port, away);
                File.WriteAllText("/dev/ttyUSB8", "");
                File.WriteAllText("/dev/ttyUSB9", "");
                Run(() => form.C_SerialPort_Mainform.Read_All_COM_Ports());
                // Removing ttyUSB8 makes one known port disappear before the connect.
                File.Delete("/dev/ttyUSB8");
                // the line's port comes during the 100 ms wait for the list to settle
                Thread back = new Thread(() => { Thread.Sleep(50); File.Move(away, C_Line.Port); });
                back.Start();
                Run(() => form.C_SerialPort_Mainform.Automatic_Connect_To_COM_Port(921600, 40 * 1024, 40 * 1024));
                back.Join();

                Assert.True(Run(() => form.serial_port.IsOpen && form.serial_port.PortName == C_Line.Port));
            }
            finally
            {
                File.Delete("/dev/ttyUSB8");
                File.Delete("/dev/ttyUSB9");
                // Puts the line's port back if the test failed before the thread moved it.
                if (File.Exists(away))
                    File.Move(away, C_Line.Port);
                Stop_Program(form);
            }
        }

        [Fact]
        public void A_serial_error_is_recorded_in_the_bug_list_and_shows_its_message()
        {
            Main_form form = Start_Behind_Login(0);
            try
            {
                Run(() =>
                {
                    // A path that does not exist, so opening the port fails.
                    form.C_SerialPort_Mainform.Selected_COM_port = "/dev/ttyUSB_missing";
                    form.menu_3_4.PerformClick();
                });

                Wait_Message("Sériový port se nepodařilo otevřít. Zkontrolujte nastavení COM portu.");
                XmlDocument bugs = new XmlDocument();
                bugs.Load(Path.Combine(Data_Path(), "bug_list.xml"));
                // Count is 1 because the failed open is the only bug recorded in this test. Bug_1
                // holds the WinAPI text and the IOException that was thrown.
                Assert.Equal("1", bugs.SelectSingleNode("Bugs_from_Browser/Count").InnerText);
                string bug = bugs.SelectSingleNode("Bugs_from_Browser/Bug_list/Bug_1").InnerText;
                Assert.Contains("WinAPI: ", bug);
                Assert.Contains("Exception: System.IO.IOException", bug);
            }
            finally
            {
                Stop_Program(form);
            }
        }
    }
}
