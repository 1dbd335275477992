/*
 * Tests the changelog calls of C_Files and the About dialog. The first test writes changelog.xml
 * into a fresh temporary folder and checks its release count. It then converts that document to
 * changelog.txt and compares the text line by line with the first release, and finally removes the
 * folder and stops the program. The second test sets the licence holder on C_Login, opens
 * About_form and searches the texts of its top-level controls for the version and the user line.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;
using static Browser.Tests.C_Test_Ui;

namespace Browser.Tests
{
    // Jobs 14 (the changelog calls) and 13 (About)
    public class Files_Tests
    {
        [Fact]
        public void The_changelog_and_its_text_form_hold_the_first_release()
        {
            Main_form form = Start_Program();
            // The "N" format gives 32 hex digits with no hyphens, a folder name no other run
            // shares.
            string folder = Path.Combine(Path.GetTempPath(), "pvz_changelog_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                form.C_Files_Mainform.Generate_Changelog_File(folder);
                XmlDocument changelog = new XmlDocument();
                changelog.Load(Path.Combine(folder, "changelog.xml"));
                Assert.Equal("1", changelog.SelectSingleNode("ChangeLog/Releases").InnerText);

                form.C_Files_Mainform.Convert_Changelog_To_TXT(folder, changelog);

                string[] text = File.ReadAllLines(Path.Combine(folder, "changelog.txt"));
                // The lines are compared exactly, spaces and Czech letters included, so any change
                // to the layout of the text form fails the test.
                Assert.Equal(new[]
                {
                    "PRŮZKUMNÍK VZ", "",
                    "--------------------------------------------------------------------------------------------------",
                    "Verze: 1.01", "Datum: 1.2.2015", "Změny:",
                    "      * Doplnění: První vydání aplikace", "        * Popis: -"
                }, text);
            }
            finally
            {
                Directory.Delete(folder, true);
                Stop_Program(form);
            }
        }

        [Fact]
        public void About_shows_the_version_and_the_logged_in_user()
        {
            Main_form form = Start_Behind_Login(0);
            try
            {
                Run(() =>
                {
                    // The licence fields are set before About_form is built and shown, so the
                    // values are in place whichever of the two reads them.
                    form.C_Login_Mainform.Licence_name = "Jan";
                    form.C_Login_Mainform.Licence_surname = "Novák";
                    form.C_Login_Mainform.Licence_company = "Depo";
                    About_form about = new About_form(form);
                    about.Show();
                    string texts = "";
                    // Only top-level controls are read. Joining their texts with "|" lets the
                    // asserts match one control's whole text, such as "|1.01.11|".
                    foreach (System.Windows.Forms.Control control in about.Controls)
                        texts += control.Text + "|";
                    about.Close();
                    Assert.Contains("|1.01.11|", texts);
                    Assert.Contains("Oprávněný uživatel: Jan Novák - Depo|", texts);
                });
            }
            finally
            {
                Stop_Program(form);
            }
        }
    }
}
