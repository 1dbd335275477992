/*
 * Drives a connected program against the Stubs.C_Unit object on one end of a C_Line. Each test
 * starts the unit in the constructor, logs in with the ADMIN or USER protection value, connects,
 * and then uses keys, buttons and grid rows to move through menus, pages and edits. Waits poll the
 * form until a condition holds, and most of them include Idle, so the next click is not sent while
 * a command sequence runs or the DF1 sender is busy. The last tests stop the unit mid-session to
 * see how a lost link is reported.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Browser.Tests.C_Test_Ui;

namespace Browser.Tests
{
    // Jobs 6 (connect), 8 (admin terminal), 9 (users' browser), 10 (edit an item) against the
    // unit stand-in over a socat pair
    public class Unit_Tests : IDisposable
    {
        /// <summary>
        /// Passed to Start_Behind_Login as the protection; Connect picks the administrator's
        /// connect button only for this value, and any other value uses the users' button.
        /// </summary>
        private const int ADMIN = 43211234;
        private const int USER = 0;

        /// <summary>
        /// Field initializers run before the constructor body, so the line exists when its Unit_end
        /// is handed to the unit.
        /// </summary>
        private readonly C_Line line = new C_Line();
        private readonly Stubs.C_Unit unit;
        /// <summary>
        /// Set only by Connect, so a test that never connects leaves it null and Dispose skips
        /// stopping the program.
        /// </summary>
        private Main_form form;

        public Unit_Tests()
        {
            this.unit = new Stubs.C_Unit(this.line.Unit_end);
            this.unit.Start();
        }

        /// <summary>
        /// Teardown order is program, then unit, then line; the line is disposed last because both
        /// the program's port and the unit's end belong to it.
        /// </summary>
        public void Dispose()
        {
            if (this.form != null)
                Stop_Program(this.form);
            this.unit.Stop();
            this.line.Dispose();
        }

        private C_GUI Gui
        {
            get { return this.form.C_GUI_Mainform; }
        }

        private void Connect(int protection)
        {
            this.form = Start_Behind_Login(protection);
            // Selected_COM_port is set before the click so the connection uses C_Line.Port, the
            // program's end of the line.
            Run(() => this.form.C_SerialPort_Mainform.Selected_COM_port = C_Line.Port);
            Run(() => (protection == ADMIN ? this.form.button_connect : this.form.button_users_connect).PerformClick());
            // All three conditions must hold together: the connected status text, Current_page 1
            // for the home screen, and Idle, so the test's first action meets a finished home
            // screen.
            Wait(() => this.form.Status_2.Text == "Stav: připojeno" && this.Gui.Current_page == 1 && this.Idle(), "the home screen");
        }

        // no sequence runs and Update_info has enabled the tabs again, so the buttons take clicks
        private bool Idle()
        {
            // If the sender never returns to READY, every wait that includes Idle ends with its
            // description instead of passing.
            return !this.Gui.Automatically_command_run && this.form.tabControl_browser.Enabled && this.form.C_DF1_DL_Mainform.sender.State == C_DF1_DL.STATE.READY;
        }

        private void Admin_Key(Keys key)
        {
            // Key calls the form's Check_Key_In_Terminal handler by name with the key, the way a
            // key press in the administrator terminal reaches it.
            Key(this.form, "Check_Key_In_Terminal", key);
        }

        private void Wait_Screen(string title, int level)
        {
            // The title line carries the channel suffix, and level is the expected Current_page
            // depth: 1 for the home menu, 2 for a first submenu.
            Wait(() => this.form.label_line1.Text == title + " (kanál B)" && this.Gui.Current_page == level && this.Idle(), "screen " + title);
        }

        // the users' Enter on a grid row, as a double click or the Enter button does
        private void Users_Enter(int row)
        {
            Run(() =>
            {
                // The current cell marks the row the Enter button acts on; row 2, for example, is
                // the third text in users_lines_text.
                this.form.dataGridView_Users_GUI.CurrentCell = this.form.dataGridView_Users_GUI.Rows[row].Cells[0];
                this.form.button_users_enter.PerformClick();
            });
        }

        [Fact]
        public void Connect_reaches_the_home_screen()
        {
            this.Connect(ADMIN);

            Run(() =>
            {
                Assert.Equal("Hlavní nabídka (kanál B)", this.form.label_line1.Text);
                Assert.Equal("> Servisní menu jednotky VZ", this.form.label_line2.Text);
                Assert.Equal("  UI_1 Diagnostika", this.form.label_line3.Text);
                Assert.True(this.form.button_enter.Enabled);
                Assert.False(this.form.button_esc.Enabled);
                Assert.False(this.form.button_next_page.Enabled);
            });
        }

        [Fact]
        public void Admin_keys_move_the_selection_and_open_and_leave_a_submenu()
        {
            this.Connect(ADMIN);

            this.Admin_Key(Keys.Down);
            Wait(() => this.Gui.Selected_line_index == 1 && this.form.label_line3.Text == "> UI_1 Diagnostika", "the selection on UI_1");
            this.Admin_Key(Keys.Enter);
            this.Wait_Screen("Diagnostika", 2);
            Assert.True(Run(() => this.form.button_esc.Enabled));
            this.Admin_Key(Keys.Escape);
            this.Wait_Screen("Hlavní nabídka", 1);
            // After Escape the home screen keeps the selection that was current before Enter.
            Assert.Equal(1, Run(() => this.Gui.Selected_line_index));
        }

        [Fact]
        public void The_users_Enter_on_a_row_several_items_away_reaches_its_submenu()
        {
            this.Connect(USER);
            // These four texts fix the row numbers used below: row 1 is Nastavení, row 2 Záznam
            // událostí, row 3 Informace o jednotce.
            Assert.Equal(new[] { "Diagnostika", "Nastavení", "Záznam událostí", "Informace o jednotce" }, Run(() => this.Gui.users_lines_text.ToArray()));

            this.Users_Enter(2);

            this.Wait_Screen("Záznam událostí", 2);
            Run(() =>
            {
                // The guide tree grows by one node per level: the home node holds the opened
                // submenu as its first child.
                TreeNode home = this.form.treeView_guide.Nodes[0];
                Assert.Equal("Hlavní nabídka (kanál B)", home.Text);
                Assert.Equal("Záznam událostí (kanál B)", home.Nodes[0].Text);
                Assert.Equal("Strana 1", this.form.label_page_index.Text);
            });
        }

        [Fact]
        public void Next_page_shows_the_second_page()
        {
            this.Connect(USER);
            this.Users_Enter(2);
            this.Wait_Screen("Záznam událostí", 2);

            Run(() => this.form.button_users_next_page.PerformClick());

            // The wait requires page 2, a non-empty line list and Idle together, so the first line
            // is read only after the page has been filled.
            Wait(() => this.Gui.Index_viewed_page == 2 && this.Gui.users_lines_text.Count > 0 && this.Idle(), "page 2");
            Run(() =>
            {
                Assert.Equal("Strana 2", this.form.label_page_index.Text);
                Assert.Equal("Událost 7 - kontrola okruhu 4", this.Gui.users_lines_text[0]);
                // Once page 2 is shown, a previous page is available.
                Assert.True(this.Gui.Available_prev_page);
            });
        }

        [Fact]
        public void Editing_sets_a_number_and_cancelling_keeps_it()
        {
            this.Connect(USER);
            this.Users_Enter(1);
            this.Wait_Screen("Nastavení", 2);

            Run(() => this.form.button_users_edit.PerformClick());
            // Edit mode is recognised by the OK button becoming enabled.
            Wait(() => this.form.button_edit_ok.Enabled && this.Idle(), "edit mode");
            Run(() =>
            {
                // 12 replaces the value 5 the unit reported, which is why the log line on channel
                // 2 reads 5 -> 12.
                this.form.textBox_numbers.Text = "12";
                this.form.button_edit_ok.PerformClick();
            });
            // Leaving edit mode disables OK again, and by then the grid line must show the new
            // value.
            Wait(() => !this.form.button_edit_ok.Enabled && this.Gui.users_lines_text[0] == "Zpoždění relé [s] = 12" && this.Idle(), "the new value");
            Assert.Contains("LOG: UI_21 Zpoždění relé [s] 5 -> 12", Run(() => this.form.TextBox_CH2.Text));

            Run(() => this.form.button_users_edit.PerformClick());
            Wait(() => this.form.button_edit_cancel.Enabled && this.Idle(), "edit mode again");
            // Cancelling a second edit must leave the line at 12, the value saved by the first
            // edit.
            Run(() => this.form.button_edit_cancel.PerformClick());
            Wait(() => !this.form.button_edit_cancel.Enabled && this.Idle(), "edit cancelled");
            Assert.Equal("Zpoždění relé [s] = 12", Run(() => this.Gui.users_lines_text[0]));
        }

        [Fact]
        public void Esc_on_the_home_screen_gives_its_message()
        {
            this.Connect(USER);

            Run(() => this.form.button_users_esc.PerformClick());

            Wait_Message("Jste na hlavní obrazovce, není kam se vrátit.");
            // The refusal leaves Current_page at 1.
            Assert.Equal(1, Run(() => this.Gui.Current_page));
        }

        [Fact]
        public void A_silent_unit_drops_the_link_with_its_message()
        {
            this.Connect(ADMIN);

            // From here the program keeps polling a line that no longer answers.
            this.unit.Stop();

            Wait_Message("Spojení s jednotkou bylo ztraceno.");
            Wait(() => !this.form.serial_port.IsOpen && this.form.Status_2.Text == "Stav: odpojeno" && !this.form.button_up.Enabled, "the link dropped");
            // the later polls find the port closed, but the loss is reported once
            System.Threading.Thread.Sleep(600);
            Assert.DoesNotContain("Sériový port byl uzavřen.", Messages());
        }

        [Fact]
        public void A_unit_falling_silent_during_a_sequence_ends_the_sequence()
        {
            this.Connect(USER);
            // The unit is stopped before the Enter, so the sequence that Enter starts gets no
            // answers.
            this.unit.Stop();

            this.Users_Enter(3);
            // Checked right after the click: the sequence and the cursor picture have started
            // before the loss is detected.
            Assert.True(Run(() => this.Gui.Automatically_command_run && this.form.pictureBox_cursor.Visible));

            Wait_Message("Spojení s jednotkou bylo ztraceno.");
            // Ending the sequence hides the status bar and the cursor and sets Current_page to 0,
            // below the home level 1.
            Wait(() => !this.Gui.Automatically_command_run && !this.form.StatusBar.Visible && !this.form.pictureBox_cursor.Visible && this.Gui.Current_page == 0, "the sequence ended");
            // The DF1 sender is back in READY instead of being left mid-exchange.
            Assert.Equal(C_DF1_DL.STATE.READY, Run(() => this.form.C_DF1_DL_Mainform.sender.State));
        }

        [Fact]
        public void The_channel_boxes_fill()
        {
            this.Connect(ADMIN);

            // Enter on a note line is refused by the unit
            this.Admin_Key(Keys.Enter);
            // a frame with a wrong CRC, written to the program's end of the line
            using (FileStream port = new FileStream(C_Line.Port, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
                port.Write(new byte[] { 0x10, 0x02, 0x00, 0x72, 0x10, 0x03, 0x00, 0x00 }, 0, 8);

            // Each box is waited on separately: channel 3 gets the refused key, channel 4
            // diagnostics, and channel 7 the bad frame.
            Wait(() => this.form.TextBox_CH3.Text.Contains("FAIL: klávesa 0x0D odmítnuta"), "FAIL on channel 3");
            Wait(() => this.form.TextBox_CH4.Text.Contains("DIAG"), "DIAG on channel 4");
            Wait(() => this.form.TextBox_CH7.Text.Contains("USB/I2C: chybné CRC"), "the CRC error on channel 7");

            // the administrator sees the boxes on the "informace" tab
            Run(() =>
            {
                // The boxes share the tab page that is TextBox_CH2's parent; selecting that page
                // makes all four visible.
                this.form.tabControl_browser.SelectedTab = (TabPage)this.form.TextBox_CH2.Parent;
                Assert.All(new[] { this.form.TextBox_CH2, this.form.TextBox_CH3, this.form.TextBox_CH4, this.form.TextBox_CH7 }, box => Assert.True(box.Visible && box.Enabled, box.Name));
            });
        }
    }
}
