/*
 * Exercises the login and password dialogs without a licence file for login. One test feeds
 * Load_Licence a plain text file; the others set the fields a chosen licence leaves in C_Login and
 * open a Login_form over them. The expiry test switches the thread culture so the date strings are
 * read in the Czech format, and the administrator test logs a user in over an administrator
 * session. The password test fills C_Login, partly by reflection on private fields, runs the
 * dialog through three refusals and a success, then reads the saved file back through
 * Load_Licence.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Browser.Tests.C_Test_Ui;

namespace Browser.Tests
{
    // Jobs 2 (login) and 3 (user menu: password change). No licence file is used for the login.
    public class User_Tests
    {
        [Fact]
        public void The_login_dialog_refuses_a_file_that_is_not_a_licence()
        {
            Main_form form = Start_Program();
            string file = Path.Combine(Path.GetTempPath(), "pvz_not_a_licence.txt");
            File.WriteAllText(file, "text");
            try
            {
                Login_form dialog = Run(() => { Login_form d = new Login_form(form); d.Show(); return d; });
                // what Select_licence_file does with the chosen file
                Assert.False(Run(() => form.C_Login_Mainform.Load_Licence(file, "", true)));
                Assert.Contains("Vybraný soubor není licenční soubor (.azdlic).", Messages());

                Run(() => dialog.button_login.PerformClick());

                Wait_Message("Nejprve vyberte platný licenční soubor.");
                // Correct_login stays false, so the refused dialog did not log anyone in.
                Assert.False(Run(() => form.C_Login_Mainform.Correct_login));
                Run(() => dialog.Close());
            }
            finally
            {
                File.Delete(file);
                Stop_Program(form);
            }
        }

        // The state a chosen licence leaves in C_Login (Load_Licence), without a licence file
        private static Login_form Dialog_With_Loaded_Licence(Main_form form, string ending_date)
        {
            return Run(() =>
            {
                // Together these four fields put C_Login in the state Load_Licence leaves: a
                // loaded licence with password heslo1 and the caller's ending date.
                form.C_Login_Mainform.correct_loaded_licence = true;
                form.C_Login_Mainform.Last_licence_path = Path.Combine(Path.GetTempPath(), "x.azdlic");
                form.C_Login_Mainform.Licence_password_buff = "heslo1";
                form.C_Login_Mainform.Licence_ending_date_buff = ending_date;
                Login_form d = new Login_form(form);
                d.Show();
                return d;
            });
        }

        [Fact]
        public void The_login_dialog_refuses_a_wrong_password()
        {
            Main_form form = Start_Program();
            try
            {
                // The ending date passed here is far in the future, so only the password can make
                // the login fail.
                Login_form dialog = Dialog_With_Loaded_Licence(form, "1.1.3000");
                Run(() =>
                {
                    dialog.textBox_login_in.Text = "heslo2";
                    dialog.button_login.PerformClick();
                });

                Wait_Message("Zadané heslo není správné.");
                Assert.False(Run(() => form.C_Login_Mainform.Correct_login));
                // After a wrong password the dialog stays open with Login still enabled for
                // another try.
                Assert.True(Run(() => dialog.Visible && dialog.button_login.Enabled));
                Run(() => dialog.Close());
            }
            finally
            {
                Stop_Program(form);
            }
        }

        [Fact]
        public void An_expired_licence_is_refused_after_the_login_controls_are_switched_off()
        {
            Main_form form = Start_Program();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // the dates are written as on the service staff's Czech systems; the culture flows
                // with the calls to the UI thread
                Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
                // This ending date is already past, so the correct password goes on to the expiry
                // check.
                Login_form dialog = Dialog_With_Loaded_Licence(form, "1.1.2000");
                Run(() => dialog.textBox_login_in.Text = "heslo1");

                // Handler calls the dialog's Login_with_enter key handler by name with Enter, the
                // keyboard path to login instead of the button.
                Handler(dialog, "Login_with_enter", new KeyEventArgs(Keys.Enter));

                Wait_Message("Platnost licence vypršela.");
                Assert.False(Run(() => form.C_Login_Mainform.Correct_login));
                // All three login controls are disabled, so the expired licence cannot be retried
                // from this dialog.
                Assert.False(Run(() => dialog.button_login.Enabled || dialog.textBox_login_in.Enabled || dialog.button_select_lic.Enabled));
                Run(() => dialog.Close());
            }
            finally
            {
                // The original culture is restored so later work on this thread is not affected by
                // cs-CZ.
                Thread.CurrentThread.CurrentCulture = culture;
                Stop_Program(form);
            }
        }

        [Fact]
        public void A_user_logging_in_after_the_administrator_loses_the_administrators_menu_items()
        {
            // With 43211234 the administrator's menu items become available, as the first assert
            // shows.
            Main_form form = Start_Behind_Login(43211234);
            try
            {
                Assert.True(Run(() => form.menu_3_2.Available && form.menu_3_3.Available));
                Run(() =>
                {
                    // Changing the UID to 0 and repeating After_Correct_Login is a user login
                    // following the administrator in the same program run.
                    form.C_Login_Mainform.Change_UID(0);
                    form.C_Login_Mainform.After_Correct_Login();
                });

                // Available and Enabled are both checked for each of the two items.
                Assert.False(Run(() => form.menu_3_2.Available || form.menu_3_2.Enabled || form.menu_3_3.Available || form.menu_3_3.Enabled));
            }
            finally
            {
                Stop_Program(form);
            }
        }

        [Fact]
        public void The_password_change_checks_the_old_password_the_length_and_the_match_then_saves_the_licence()
        {
            Main_form form = Start_Behind_Login(0);
            // A unique name keeps this file apart from any other, so File.Exists shows whether
            // this test saved anything.
            string path = Path.Combine(Path.GetTempPath(), "pvz_password_test_" + Guid.NewGuid().ToString("N") + ".azdlic");
            try
            {
                // the licence values a login leaves in C_Login
                Run(() =>
                {
                    C_Login login = form.C_Login_Mainform;
                    login.Licence_path = path;
                    login.Licence_name = "Jan";
                    login.Licence_surname = "Novák";
                    login.Licence_company = "Depo";
                    login.Licence_password = "stare1";
                    login.Licence_ending_date = "1.1.3000";
                    // licence_date and user_id_for_signature are private fields, so they are set
                    // by reflection.
                    typeof(C_Login).GetField("licence_date", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(login, "1.1.2015");
                    typeof(C_Login).GetField("user_id_for_signature", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(login, "0");
                });
                Password_form dialog = Run(() => { Password_form d = new Password_form(form); d.Show(); return d; });
                // Each call fills all three boxes and presses change, so every attempt starts from
                // fresh text.
                Action<string, string, string> change = (old, new1, new2) => Run(() =>
                {
                    dialog.TextBox_old_password.Text = old;
                    dialog.TextBox_new1_password.Text = new1;
                    dialog.TextBox_new2_password.Text = new2;
                    dialog.button_change_password.PerformClick();
                });

                change("jine", "nove12", "nove12");
                Wait_Message("Staré heslo není správné.");
                // abc has three characters, one short of the required four.
                change("stare1", "abc", "abc");
                Wait_Message("Nové heslo musí mít alespoň 4 znaky.");
                change("stare1", "nove12", "nove13");
                Wait_Message("Nové heslo a jeho potvrzení se neshodují.");
                // None of the three refusals wrote the licence file.
                Assert.False(File.Exists(path));

                change("stare1", "nove12", "nove12");
                Wait_Message("Heslo bylo změněno.");
                // A successful change closes the dialog.
                Assert.False(Run(() => dialog.Visible));

                // read the saved licence back through the program's own loader
                Assert.True(Run(() => form.C_Login_Mainform.Load_Licence(path, Identification(path), false)));
                Assert.Equal("nove12", Run(() => form.C_Login_Mainform.Licence_password_buff));
                Assert.Equal("Novák", Run(() => form.C_Login_Mainform.Licence_surname_buff));
            }
            finally
            {
                File.Delete(path);
                Stop_Program(form);
            }
        }

        // The identification the file carries (its first field, as C_Login.Save_Licence writes it)
        private static string Identification(string path)
        {
            // The header is read in order: 8 bytes that fill the upper half of a 16-byte IV, a
            // 16-byte key, then a length-prefixed encrypted field.
            using (BinaryReader file = new BinaryReader(File.OpenRead(path)))
            {
                byte[] iv = new byte[16];
                Array.Copy(file.ReadBytes(8), 0, iv, 8, 8);
                byte[] key = file.ReadBytes(16);
                // ReadInt32 gives the field's byte length, and exactly that many bytes are read.
                byte[] field = file.ReadBytes(file.ReadInt32());
                // The decrypted bytes are read as UTF-16 text, the encoding Encoding.Unicode uses.
                return Encoding.Unicode.GetString(C_Login.AES_Decrypt_1_Byte_To_Byte(field, iv, key));
            }
        }
    }
}
