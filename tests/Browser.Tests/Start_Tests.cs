/*
 * Starts the program through the shared test helpers and checks what the start leaves behind: the
 * three data files, the Czech texts and version, and a browser locked until login. The second test
 * fills the data folder itself with a settings file that differs in one port name, so the start
 * must report the change and close the form. The third test forces the first-activation flag and
 * raises OnActivated twice. Each test stops the program in finally, so a failed assertion does not
 * leave the form running.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Browser.Tests.C_Test_Ui;

namespace Browser.Tests
{
    // Job 1 (start), 15 (Czech texts, language menu), 13 (About, Exit)
    public class Start_Tests
    {
        [Fact]
        public void Start_on_an_empty_data_folder_copies_the_files_loads_the_texts_and_passes_the_hash_check()
        {
            // Start_Program with no argument prepares no files, so the program itself has to
            // create the three files asserted below.
            Main_form form = Start_Program();
            try
            {
                foreach (string file in new[] { "settings.xml", "code.bin", "bug_list.xml" })
                    Assert.True(File.Exists(Path.Combine(Data_Path(), file)), file);
                // No message may appear during a normal start; a failed hash check leaves its
                // texts here, as the second test shows.
                Assert.Empty(Messages());
                Run(() =>
                {
                    Assert.True(form.Visible);
                    Assert.Equal("Aplikace", form.menu_1.Text);
                    Assert.Equal("průzkumník", form.tabControl_browser.TabPages[0].Text);
                    Assert.Equal("Oprávnění: nepřihlášen", form.Status_1.Text);
                    Assert.Equal("verze: 1.01", form.label_version_main.Text);
                    // settings.xml makes only Czech available
                    Assert.True(form.menu_4_1_1.Enabled);
                    Assert.False(form.menu_4_1_2.Enabled);
                    // before login: no browsing, no admin items, the port is polled
                    Assert.False(form.tabControl_browser.Enabled);
                    Assert.False(form.menu_3_2.Visible);
                    Assert.True(form.C_Files_Mainform.Bug_file_downloaded);
                    Assert.True(form.timer_receive_serial_port.Enabled);
                });
            }
            finally
            {
                Stop_Program(form);
            }
        }

        [Fact]
        public void A_changed_settings_file_fails_the_hash_check_and_ends_the_start()
        {
            // The callback receives the data folder path before the start and fills it by hand, so
            // the program finds existing files; settings.xml differs from the program's copy only
            // in one serial port name.
            Main_form form = Start_Program(data =>
            {
                Directory.CreateDirectory(data);
                string program = Path.GetDirectoryName(typeof(Main_form).Assembly.Location);
                File.Copy(Path.Combine(program, "code.bin"), Path.Combine(data, "code.bin"));
                File.Copy(Path.Combine(program, "bug_list.xml"), Path.Combine(data, "bug_list.xml"));
                File.WriteAllText(Path.Combine(data, "settings.xml"), File.ReadAllText(Path.Combine(program, "settings.xml")).Replace("/dev/ttyUSB0", "/dev/ttyUSB1"));
            });
            try
            {
                Assert.Contains("Soubor nastavení byl změněn mimo aplikaci.", Messages());
                Assert.Contains("Error Test Settings files - Apllication will be closed.", Messages());
                // Either outcome passes: the start may dispose the form or only hide it.
                Assert.True(Run(() => form.IsDisposed || !form.Visible));
            }
            finally
            {
                Stop_Program(form);
            }
        }

        [Fact]
        public void The_first_activation_shows_the_login_dialog_once()
        {
            Main_form form = Start_Program();
            try
            {
                Close_login_forms = true;
                Login_forms_closed = 0;
                Run(() =>
                {
                    // Setting First_login_form makes the next activation count as the first one.
                    form.C_GUI_Mainform.First_login_form = true;
                    // OnActivated is protected on Form, so it is reached by reflection; calling it
                    // twice checks that the second activation opens no further dialog.
                    MethodInfo activated = typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance);
                    activated.Invoke(form, new object[] { EventArgs.Empty });
                    activated.Invoke(form, new object[] { EventArgs.Empty });
                });
                // The counter was reset just before the two activations, so 1 means one login
                // dialog in total.
                Assert.Equal(1, Login_forms_closed);
            }
            finally
            {
                // Reset before stopping, so the shared flag does not carry into other tests.
                Close_login_forms = false;
                Stop_Program(form);
            }
        }
    }
}
