/*
 * Updates the main window from the unit's replies. Write_Lines_To_Terminal takes the decoded text
 * of one received channel, appends the debug channels to their text boxes and parses the console
 * channel as a screen. Its header line gives the level, the selected line, the page, the page
 * count and the edit flag. Each parsed screen refreshes the admin terminal, the user grid and the
 * path tree. It then advances either the synchronization or the automatic key sequence.
 * Synchronization sends 'r' first and then 0x1B on each screen until level 1 is reached. The
 * automatic sequence sends exactly one key per received screen and ends on the screen after the
 * key marked last. Both send only while the C_DF1_DL sender is READY. The automatic sequence also
 * stops on a failed send, an unexpected line text, a communication error or the Wait_to_request
 * timeout.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace Browser
{
    /// <summary>
    /// Obsluha GUI hlavniho okna: stav pred prihlasenim, stavovy radek, report log, obrazovka
    /// jednotky (kanal 1) na terminalu administratora i v pruzkumniku uzivatelu, synchronizace na
    /// domovskou obrazovku a automaticke sekvence klaves (Start_Auto_Mode).
    /// </summary>
    public class C_GUI
    {
        private Main_form main_form;

        // Login form se zobrazi pouze pri prvni aktivaci
        public bool First_login_form = true;

        // Obrazovka jednotky (radek 0: uroven vybrana_polozka strana stran edit)
        public List<string> browser_text = new List<string>();
        public int Current_page;            // uroven obrazovky, 1 = domovska, 0 = zadna obrazovka
        /// <summary>
        /// Index into browser_text taken from the screen header; Go_To_Line compares it with
        /// Required_line_number.
        /// </summary>
        public int Selected_line_index;
        public int Max_number_line;
        public bool More_than_one_page;
        public bool Available_prev_page;
        public bool Available_next_page;
        public int Index_viewed_page;
        /// <summary>
        /// Fifth header field; 1 puts Enable_Screen_Buttons into edit mode.
        /// </summary>
        private int edit_state;
        private string browser_title = "";
        /// <summary>
        /// One title per level, index level - 1, rebuilt by Show_Users_Screen and drawn as a nested
        /// chain in treeView_guide.
        /// </summary>
        private List<string> guide_titles = new List<string>();

        // Radky pro uzivatele (polozky s id UI_n)
        public List<string> users_lines_text = new List<string>();
        /// <summary>
        /// Parallel to users_lines_text and users_lines_headers: entry k holds the browser_text
        /// index of grid row k.
        /// </summary>
        public List<int> users_lines_index = new List<int>();
        public List<string> users_lines_headers = new List<string>();

        // Automaticky rezim
        public bool Automatically_command_run;
        public bool Request_to_synchronization;
        /// <summary>
        /// Target line for Go_To_Line; Start_Auto_Mode keeps the previous value when jump is set.
        /// </summary>
        public int Required_line_number;
        public bool Edit_save_time;
        /// <summary>
        /// Cleared after the last NUMBER key is sent.
        /// </summary>
        public List<char> chars_to_send = new List<char>();
        public int Index_sent_numbers;
        /// <summary>
        /// NUMBER sends Current_completed_numbers one character per screen while Index_sent_numbers
        /// &lt; Size_numbers_text, so Size_numbers_text must not exceed that string's length.
        /// </summary>
        public int Size_numbers_text;
        public string Current_completed_numbers = "";
        /// <summary>
        /// Holds the character sent last.
        /// </summary>
        public string Current_sent_numbers = "";
        /// <summary>
        /// When set, Go_To_Line skips the check of the target line text.
        /// </summary>
        private bool auto_jump;
        private string auto_text = "";
        /// <summary>
        /// Set after the END_/HOME_ prefix key, so the next screens walk to the line.
        /// </summary>
        private bool auto_prefix_sent;
        /// <summary>
        /// Set when the final key has been sent; the following screen ends the sequence.
        /// </summary>
        private bool auto_last_sent;

        public bool Show_circle_cursor;
        public int Cursor_position_index;
        public bool Allow_interpreter;
        /// <summary>
        /// While running, the next screen reports its elapsed time and resets it.
        /// </summary>
        public Stopwatch stopwatch = new Stopwatch();

        // Pocet tiku Update_info (125 ms) bez obrazovky; po 3 s se sekvence ukonci
        private int wait_to_request;
        public int Wait_to_request
        {
            get { return this.wait_to_request; }
            set
            {
                this.wait_to_request = value;
                // More than 24 ticks is at least 25 × 125 ms = 3125 ms. End_Auto_Mode clears
                // Automatically_command_run, so later ticks do not show the warning again; each
                // screen and Start_Auto_Mode reset the count to 0.
                if (value > 24 && this.Automatically_command_run)
                {
                    this.End_Auto_Mode();
                    MessageBox.Show(this.main_form.C_Language_Mainform.text_error_report_40, this.main_form.C_Language_Mainform.text_title_2, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        public C_GUI(Main_form main_form)
        {
            this.main_form = main_form;
        }

        //Stav GUI pred prihlasenim (After_Correct_Login jej meni)
        public void Init_GUI()
        {
            // The whole browser tab, the menus and the connect buttons stay disabled until login;
            // Enable_Screen_Buttons(false) also disables every screen key.
            main_form.tabControl_browser.Enabled = false;

            main_form.menu_2_2.Enabled = false;
            main_form.menu_2_3.Enabled = false;
            main_form.menu_3_1.Enabled = false;
            main_form.menu_3_2.Enabled = false;
            main_form.menu_3_2.Visible = false;
            main_form.menu_3_3.Enabled = false;
            main_form.menu_3_3.Visible = false;
            main_form.menu_3_4.Enabled = false;
            main_form.menu_3_5.Enabled = false;
            main_form.menu_4_1.Enabled = false;
            main_form.menu_4_2.Enabled = false;

            main_form.button_connect.Enabled = false;
            main_form.button_users_connect.Enabled = false;
            this.Enable_Screen_Buttons(false);

            //Prvky pouze pro admina
            this.Visibility_Panel_Text_Info(false);
            main_form.TextBox_CH2.Enabled = false;
            main_form.TextBox_CH3.Enabled = false;
            main_form.TextBox_CH4.Enabled = false;
            main_form.TextBox_CH7.Enabled = false;
            main_form.label_CH2.Visible = false;
            main_form.label_CH3.Visible = false;
            main_form.label_CH4.Visible = false;
            main_form.label_CH7.Visible = false;
            main_form.label_admin_gui.Visible = false;

            main_form.label_version_main.Text = main_form.C_Language_Mainform.text_version + " " + main_form.C_Files_Mainform.Version_sw;
            this.Write_To_Status_Line(1, main_form.C_Language_Mainform.text_status_authorization);
            this.Write_To_Status_Line(2, main_form.C_Language_Mainform.text_status_state + " " + main_form.C_Language_Mainform.text_login);
            this.Write_To_Status_Line(3, main_form.C_Language_Mainform.text_status_4);
            main_form.StatusBar.Visible = false;

            this.Clear_Browser();

            //Prijem z COM portu se dotazuje i pri zavrenem portu
            main_form.timer_receive_serial_port.Enabled = true;
        }

        /// <summary>
        /// Line numbers other than 1 to 4 are ignored.
        /// </summary>
        public void Write_To_Status_Line(int line, string text)
        {
            switch (line)
            {
                case 1: main_form.Status_1.Text = text; break;
                case 2: main_form.Status_2.Text = text; break;
                case 3: main_form.Status_3.Text = text; break;
                case 4: main_form.Status_4.Text = text; break;
                default: break;
            }
        }

        //Prida radek do report logu; lze volat i z vlakna stahovani aktualizace (chyba do seznamu chyb)
        public void Write_Report_To_TextBox(string text)
        {
            if (main_form.Text_Box_Info.InvokeRequired)
            {
                // Posts the same call to the UI thread and returns without waiting for the text to
                // be appended.
                main_form.Text_Box_Info.BeginInvoke(new Action<string>(this.Write_Report_To_TextBox), text);
                return;
            }
            main_form.Text_Box_Info.AppendText(text + "\r\n");
        }

        public void Visibility_Panel_Text_Info(bool visible)
        {
            main_form.panel_info.Visible = visible;
            main_form.Text_Box_Info.Visible = visible;
        }

        public void Update_available_language()
        {
            main_form.menu_4_1_1.Enabled = main_form.C_Login_Mainform.Available_czech;
            main_form.menu_4_1_2.Enabled = main_form.C_Login_Mainform.Available_english;
            main_form.menu_4_1_3.Enabled = main_form.C_Login_Mainform.Available_polish;
            main_form.menu_4_1_4.Enabled = main_form.C_Login_Mainform.Available_german;
            main_form.menu_4_1_5.Enabled = main_form.C_Login_Mainform.Available_hungarian;
        }

        public void Visibility_Circle_Cursor(bool visible)
        {
            main_form.pictureBox_cursor.Visible = visible;
        }

        //Zpracovani dat kanalu z MX paketu
        public void Write_Lines_To_Terminal(byte[] data, int length, uint channel)
        {
            // Decoded with Windows code page 1250 on every channel.
            string text = Encoding.GetEncoding(1250).GetString(data, 0, length);

            // Only the console channel goes on to screen parsing; the other listed channels are
            // appended raw, and unknown channels are dropped.
            switch (channel)
            {
                case C_Constants.DBG_TX_CHANNEL_CONSOLE:
                    break;
                case C_Constants.DBG_TX_CHANNEL_LOG:
                    main_form.TextBox_CH2.AppendText(text);
                    return;
                case C_Constants.DBG_TX_CHANNEL_FAIL:
                    main_form.TextBox_CH3.AppendText(text);
                    return;
                case C_Constants.DBG_TX_CHANNEL_DIAG:
                    main_form.TextBox_CH4.AppendText(text);
                    return;
                case C_Constants.DBG_CHANNEL_CONVERTOR:
                    main_form.TextBox_CH7.AppendText(text);
                    return;
                default:
                    return;
            }

            string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            string[] head = lines[0].Split(' ');
            int page, pages;
            // A screen needs a title line and five header fields; otherwise the previous screen
            // data stays as it was.
            if (lines.Length < 2 || head.Length < 5)
            {
                this.Write_Report_To_TextBox("SCREEN FORMAT IS WRONG");
                return;
            }
            this.Current_page = Convert.ToInt32(head[0]);
            this.Selected_line_index = Convert.ToInt32(head[1]);
            page = Convert.ToInt32(head[2]);
            pages = Convert.ToInt32(head[3]);
            this.edit_state = Convert.ToInt32(head[4]);
            this.More_than_one_page = pages > 1;
            this.Available_prev_page = page > 1;
            this.Available_next_page = page < pages;
            this.Index_viewed_page = page;
            this.browser_title = lines[1];
            this.browser_text.Clear();
            for (int i = 2; i < lines.Length; i++)
            {
                // Drops only the empty element that a trailing "\r\n" leaves after the split;
                // empty lines in the middle are kept, so in the example browser_text is ["A",
                // "B"].
                if (i < lines.Length - 1 || lines[i] != "")
                    this.browser_text.Add(lines[i]);
            }
            this.Max_number_line = this.browser_text.Count;

            //Doba odezvy od klavesy Up
            if (this.stopwatch.IsRunning)
            {
                this.stopwatch.Stop();
                this.Write_Report_To_TextBox("Screen after UP: " + this.stopwatch.ElapsedMilliseconds.ToString() + " ms");
                this.stopwatch.Reset();
            }

            // Both views are refreshed before the synchronization or automatic steps decide on the
            // next key.
            this.Refresh_Text();
            this.Show_Users_Screen();

            //Behem synchronizace zustavaji tlacitka vypnuta
            if (this.Request_to_synchronization)
            {
                this.Synchronization_Step();
                return;
            }
            this.Enable_Screen_Buttons(true);
            if (this.Automatically_command_run)
            {
                // Each screen during an automatic sequence moves the progress bar by one, capped
                // at Maximum.
                if (main_form.StatusBar.Value < main_form.StatusBar.Maximum)
                    main_form.StatusBar.Value++;
                this.Wait_to_request = 0;
                this.Auto_Mode_Step();
            }
        }

        //Zobrazi browser_text na terminalu administratora
        public void Refresh_Text()
        {
            // The terminal has 25 lines, label_line2 to label_line26; lines past 25 are not shown,
            // and the selected one is prefixed with "> ".
            main_form.label_line1.Text = this.browser_title;
            for (int i = 0; i < 25; i++)
            {
                Label line = (Label)main_form.panel_Terminal.Controls["label_line" + (i + 2)];
                if (i < this.browser_text.Count)
                    line.Text = (i == this.Selected_line_index ? "> " : "  ") + this.browser_text[i];
                else
                    line.Text = "";
            }
            // Images 0 and 1 show an available previous or next page, and image 2 shows that it is
            // unavailable.
            main_form.pictureBox_up.Image = main_form.imageList_icons.Images[this.Available_prev_page ? 0 : 2];
            main_form.pictureBox_down.Image = main_form.imageList_icons.Images[this.Available_next_page ? 1 : 2];
        }

        //Zobrazi polozky s id v tabulce uzivatelu a cestu v treeView_guide
        private void Show_Users_Screen()
        {
            DataGridView grid = main_form.dataGridView_Users_GUI;
            int selected_row = 0;

            this.Clear_Users_Information(false);
            for (int i = 0; i < this.browser_text.Count; i++)
            {
                string line = this.browser_text[i];
                int space = line.IndexOf(' ');
                if (line.StartsWith("UI_") && space > 3)
                {
                    if (i == this.Selected_line_index)
                        selected_row = this.users_lines_text.Count;
                    this.users_lines_text.Add(line.Substring(space + 1));
                    this.users_lines_headers.Add(line);
                    this.users_lines_index.Add(i);
                    grid.Rows.Add(line.Substring(space + 1));
                }
            }
            // If the selected line is not a user row, the first row becomes current.
            if (grid.Rows.Count > 0)
                grid.CurrentCell = grid.Rows[selected_row].Cells[0];

            //Cesta od domovske obrazovky
            if (this.Current_page > 0)
            {
                // Keeps the titles of the levels below the current one, pads levels never seen
                // with "", then adds this title; e.g. going from level 1 straight to level 3 gives
                // [home, "", title], and returning to level 2 then trims it to [home, title2]. At
                // level 0 the path is left unchanged.
                while (this.guide_titles.Count >= this.Current_page)
                    this.guide_titles.RemoveAt(this.guide_titles.Count - 1);
                while (this.guide_titles.Count < this.Current_page - 1)
                    this.guide_titles.Add("");
                this.guide_titles.Add(this.browser_title);
            }
            main_form.treeView_guide.Nodes.Clear();
            TreeNodeCollection nodes = main_form.treeView_guide.Nodes;
            foreach (string title in this.guide_titles)
            {
                // Each title is added under the previous node, so the path forms a single nested
                // chain.
                TreeNode node = nodes.Add(title);
                nodes = node.Nodes;
            }
            main_form.treeView_guide.ExpandAll();

            main_form.label_page_index.Text = main_form.C_Language_Mainform.text_page + " " + this.Index_viewed_page;
            main_form.label_page_index.Visible = this.More_than_one_page;
        }

        //Tlacitka terminalu a uzivatelu podle zobrazene obrazovky
        private void Enable_Screen_Buttons(bool screen_shown)
        {
            // Every key is disabled at level 0 or when no screen is shown; escape also needs a
            // level above 1.
            bool shown = screen_shown && this.Current_page > 0;
            bool edit = shown && this.edit_state == 1;

            main_form.button_up.Enabled = shown;
            main_form.button_down.Enabled = shown;
            main_form.button_enter.Enabled = shown;
            main_form.button_edit.Enabled = shown;
            main_form.button_refresh.Enabled = shown;
            main_form.button_ch_A.Enabled = shown;
            main_form.button_ch_B.Enabled = shown;
            main_form.button_esc.Enabled = shown && this.Current_page > 1;
            main_form.button_prev_page.Enabled = shown && this.Available_prev_page;
            main_form.button_next_page.Enabled = shown && this.Available_next_page;

            // In edit mode only the number box and OK/cancel are active on the user side, apart
            // from refresh.
            main_form.button_users_enter.Enabled = shown && !edit && this.users_lines_text.Count > 0;
            main_form.button_users_edit.Enabled = shown && !edit && this.users_lines_text.Count > 0;
            main_form.button_users_esc.Enabled = shown && !edit;
            main_form.button_users_next_page.Enabled = shown && !edit && this.More_than_one_page;
            main_form.button_users_refresh.Enabled = shown;
            main_form.textBox_numbers.Enabled = edit;
            main_form.button_edit_ok.Enabled = edit;
            main_form.button_edit_cancel.Enabled = edit;
        }

        public void Clear_Browser()
        {
            // Current_page and Selected_line_index are left as they are.
            this.browser_text.Clear();
            this.browser_title = "";
            this.Max_number_line = 0;
            this.Available_prev_page = false;
            this.Available_next_page = false;
            this.Refresh_Text();
        }

        //Smaze pomocne seznamy uzivatelu a tabulku; s with_guide i cestu
        public void Clear_Users_Information(bool with_guide)
        {
            this.users_lines_text.Clear();
            this.users_lines_index.Clear();
            this.users_lines_headers.Clear();
            main_form.dataGridView_Users_GUI.Rows.Clear();
            if (with_guide)
            {
                this.guide_titles.Clear();
                main_form.treeView_guide.Nodes.Clear();
            }
        }

        //Synchronizace na domovskou obrazovku po pripojeni
        public void Start_Synchronization_To_Homepage()
        {
            byte[] Command = new byte[10];

            this.Clear_Users_Information(true);
            this.Clear_Browser();
            Command[0] = (byte)'r';
            //Synchronizace zacina odpovedi na 'r', drive prijate obrazovky se nepocitaji
            if (main_form.C_DF1_DL_Mainform.Send_Command(Command, 1u, 0))
            {
                this.Request_to_synchronization = true;
                this.Write_To_Status_Line(3, main_form.C_Language_Mainform.text_status_5);
            }
        }

        private void Synchronization_Step()
        {
            byte[] Command = new byte[10];

            // If the sender is busy, this screen is skipped and synchronization continues only
            // when another screen arrives.
            if (main_form.C_DF1_DL_Mainform.sender.State != C_DF1_DL.STATE.READY)
                return;
            // Sends one 0x1B per screen until the header reports a level of 1 or lower; e.g. from
            // level 3 it takes two keys.
            if (this.Current_page > 1)
            {
                Command[0] = 0x1B;
                main_form.C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                return;
            }
            this.Request_to_synchronization = false;
            this.Enable_Screen_Buttons(true);
            this.Write_To_Status_Line(2, main_form.C_Language_Mainform.text_status_state + " " + main_form.C_Language_Mainform.text_report_16);
            this.Write_To_Status_Line(3, main_form.C_Language_Mainform.text_status_4);
        }

        //Po chybe komunikace
        public void Action_After_Communication_Error()
        {
            // Stops the automatic sequence first, so the cursor and status line it resets are not
            // changed again by a later screen step.
            this.End_Auto_Mode();
            //Port muze byt zavreny, Update_info pak kurzor neskryje
            this.Visibility_Circle_Cursor(false);
            this.Request_to_synchronization = false;
            main_form.C_DF1_DL_Mainform.Sender_End();
            this.Current_page = 0;
            this.Enable_Screen_Buttons(false);
            this.Write_To_Status_Line(2, main_form.C_Language_Mainform.text_status_state + " " + main_form.C_Language_Mainform.text_report_17);
            this.Write_To_Status_Line(3, main_form.C_Language_Mainform.text_status_4);
        }

        public void Init_Process_Panel(int steps, int mode)
        {
            main_form.StatusBar.Maximum = steps;
            main_form.StatusBar.Value = 0;
            // Mode 1 shows text_status_3; any other value shows text_status_2.
            this.Write_To_Status_Line(3, mode == 1 ? main_form.C_Language_Mainform.text_status_3 : main_form.C_Language_Mainform.text_status_2);
        }

        public void State_Process_Panel(bool visible, int value)
        {
            main_form.StatusBar.Visible = visible;
            main_form.StatusBar.Value = Math.Min(value, main_form.StatusBar.Maximum);
            if (!visible)
                this.Write_To_Status_Line(3, main_form.C_Language_Mainform.text_status_4);
        }

        //Spusteni automaticke sekvence klaves podle C_DF1_DL.Current_users_command
        public void Start_Auto_Mode(int line, bool jump, string text)
        {
            // With jump set, line is ignored and the previous target is reused, and Go_To_Line
            // then skips the text check.
            this.Required_line_number = jump ? this.Required_line_number : line;
            this.auto_jump = jump;
            this.auto_text = text;
            this.auto_prefix_sent = false;
            this.auto_last_sent = false;
            this.Automatically_command_run = true;
            this.Wait_to_request = 0;
            this.Show_circle_cursor = true;
            // The circle cursor is shown only to non-admin users.
            this.Visibility_Circle_Cursor(main_form.C_Login_Mainform.UID != C_Login.USER_ID.ADMIN);
            this.Auto_Mode_Step();
        }

        //Jedna klavesa na kazdou prijatou obrazovku
        private void Auto_Mode_Step()
        {
            C_DF1_DL DL = main_form.C_DF1_DL_Mainform;

            // A busy sender skips this screen; the sequence then waits for the next screen or for
            // the Wait_to_request timeout.
            if (DL.sender.State != C_DF1_DL.STATE.READY)
                return;
            // The final key was answered by the screen now shown, so the sequence ends without
            // sending.
            if (this.auto_last_sent)
            {
                this.End_Auto_Mode();
                return;
            }

            switch (DL.Current_users_command)
            {
                case C_DF1_DL.users_command.END_ENTER:
                case C_DF1_DL.users_command.END_EDIT:
                case C_DF1_DL.users_command.HOME_ENTER:
                case C_DF1_DL.users_command.HOME_EDIT:
                    // END_* commands first send 0xCF and HOME_* commands first send 0xC7, as one
                    // separate step; the following screens walk to the line and press 0x0D for
                    // *_ENTER or 'e' for *_EDIT.
                    if (!this.auto_prefix_sent)
                    {
                        this.auto_prefix_sent = true;
                        bool end = DL.Current_users_command == C_DF1_DL.users_command.END_ENTER || DL.Current_users_command == C_DF1_DL.users_command.END_EDIT;
                        this.Send_Auto_Key(end ? (byte)0xCF : (byte)0xC7, false);
                        return;
                    }
                    bool enter = DL.Current_users_command == C_DF1_DL.users_command.END_ENTER || DL.Current_users_command == C_DF1_DL.users_command.HOME_ENTER;
                    this.Go_To_Line(enter ? (byte)0x0D : (byte)'e');
                    break;
                case C_DF1_DL.users_command.ENTER:
                    this.Go_To_Line(0x0D);
                    break;
                case C_DF1_DL.users_command.EDIT:
                    this.Go_To_Line((byte)'e');
                    break;
                case C_DF1_DL.users_command.ESC:
                case C_DF1_DL.users_command.ESC_EDIT:
                    this.Send_Auto_Key(0x1B, true);
                    break;
                case C_DF1_DL.users_command.HOME:
                    this.Send_Auto_Key(0xC7, true);
                    break;
                case C_DF1_DL.users_command.PAGE_DOWN:
                    this.Send_Auto_Key(0xD1, true);
                    break;
                case C_DF1_DL.users_command.NUMBER:
                    // Example: Current_completed_numbers "12" with Size_numbers_text 2 sends '1'
                    // and '2' on two screens, then 0x0D as the last key, and the screen after that
                    // ends the sequence.
                    if (this.Index_sent_numbers < this.Size_numbers_text)
                    {
                        this.Current_sent_numbers = this.Current_completed_numbers[this.Index_sent_numbers].ToString();
                        this.Index_sent_numbers++;
                        this.Send_Auto_Key((byte)this.Current_sent_numbers[0], false);
                    }
                    else
                    {
                        this.chars_to_send.Clear();
                        this.Send_Auto_Key(0x0D, true);
                    }
                    break;
                default:
                    // Commands not listed end the sequence without sending a key.
                    this.End_Auto_Mode();
                    break;
            }
        }

        //Krok k radku Required_line_number, na nem kontrola textu a klavesa key
        private void Go_To_Line(byte key)
        {
            // One step per screen: 0xD0 while the selected index is below the target, 0xC8 while
            // it is above; e.g. selected 0 and target 2 takes two such keys before key is sent.
            if (this.Selected_line_index < this.Required_line_number)
            {
                this.Send_Auto_Key(0xD0, false);
            }
            else if (this.Selected_line_index > this.Required_line_number)
            {
                this.Send_Auto_Key(0xC8, false);
            }
            else if (!this.auto_jump && (this.Required_line_number >= this.browser_text.Count || this.browser_text[this.Required_line_number] != this.auto_text))
            {
                this.End_Auto_Mode();
                MessageBox.Show(main_form.C_Language_Mainform.text_error_report_41, main_form.C_Language_Mainform.text_title_2, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                this.Send_Auto_Key(key, true);
            }
        }

        private void Send_Auto_Key(byte key, bool last)
        {
            byte[] Command = new byte[10];

            Command[0] = key;
            // Set before sending; a failed send ends the mode, which clears it again.
            this.auto_last_sent = last;
            if (!main_form.C_DF1_DL_Mainform.Send_Command(Command, 1u, 0))
                this.End_Auto_Mode();
        }

        private void End_Auto_Mode()
        {
            this.Automatically_command_run = false;
            this.auto_last_sent = false;
            this.Show_circle_cursor = false;
            this.State_Process_Panel(false, 0);
        }
    }
}
