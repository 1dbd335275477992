/*
 * Hosts the main window of a browser for menu pages read from a device over a serial port. It owns
 * the port, two timers and every control, and turns clicks and keys into one-byte commands passed
 * to C_DF1_DL.Send_Command. The constructor builds the controls first, then creates the eight
 * helper objects, each given this form. On load, the data, settings and hash checks must all pass
 * before the bug list is read and C_GUI.Init_GUI runs; each activation can then show the login
 * once or start an update download once. Admin controls send raw command bytes, while user
 * controls pick a target line and let C_GUI's automatic mode walk the device there, with
 * C_DF1_DL.Current_users_command choosing the route.
 */
namespace Browser
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Most controls and all helpers are public fields, so any code holding this form can read or
    /// update them; the handlers below share state mainly through C_GUI and C_DF1_DL.
    /// </summary>
    public class Main_form : Form
    {
        // classes
        public C_Login C_Login_Mainform = null;
        /// <summary>
        /// C_GUI holds the browsing state the handlers read and change, such as Current_page,
        /// Selected_line_index, Max_number_line, More_than_one_page and Automatically_command_run;
        /// like the other helpers it stays null until the constructor assigns it.
        /// </summary>
        public C_GUI C_GUI_Mainform = null;
        public C_Language C_Language_Mainform = null;
        public C_Files C_Files_Mainform = null;
        public C_SerialPort C_SerialPort_Mainform = null;
        public C_DF1_Frame C_DF1_Frame_Mainform = null;
        /// <summary>
        /// Every command byte leaves through Send_Command on this object, and most user and key
        /// handlers first require its sender.State to be READY.
        /// </summary>
        public C_DF1_DL C_DF1_DL_Mainform = null;
        public C_MX_packet C_MX_packet_Mainform = null;
        /// <summary>
        /// Container for the non-visual parts created in InitializeComponent (both timers, the
        /// serial port and the image lists); Dispose releases them through it.
        /// </summary>
        private IContainer components;
        private StatusStrip strip_status;
        public ToolStripStatusLabel Status_1;
        public ToolStripStatusLabel Status_2;
        public ToolStripStatusLabel Status_3;
        public ToolStripProgressBar StatusBar;
        public ToolStripStatusLabel Status_4;
        private Panel panel4;
        private Label label_about_main;
        public Label label_version_main;
        private PictureBox pictureBox1;
        public MenuStrip menu_main;
        public ToolStripMenuItem menu_1;
        public ToolStripMenuItem menu_1_1;
        public ToolStripMenuItem menu_2;
        public ToolStripMenuItem menu_2_1;
        public ToolStripMenuItem menu_2_2;
        public ToolStripMenuItem menu_2_3;
        public ToolStripMenuItem menu_3;
        public ToolStripMenuItem menu_3_2;
        public ToolStripMenuItem menu_4;
        public ToolStripMenuItem menu_4_1;
        public ToolStripMenuItem menu_4_1_1;
        public ToolStripMenuItem menu_4_1_2;
        public ToolStripMenuItem menu_4_1_3;
        public ToolStripMenuItem menu_4_1_4;
        public ToolStripMenuItem menu_4_1_5;
        public ToolStripMenuItem menu_5;
        public ToolStripMenuItem menu_5_1;
        public ToolStripMenuItem menu_5_2;
        /// <summary>
        /// Ticks every 200 ms into Check_new_bytes_from_serial_port; InitializeComponent does not
        /// enable it, so it polls only after being enabled.
        /// </summary>
        public System.Windows.Forms.Timer timer_receive_serial_port;
        /// <summary>
        /// InitializeComponent gives it COM4 and 921600 baud, but Creat_Connection and Open_COM
        /// open it through C_SerialPort with Selected_COM_port.
        /// </summary>
        public System.IO.Ports.SerialPort serial_port;
        public PictureBox pictureBox_panel1;
        public ImageList imageList_panel;
        /// <summary>
        /// Enabled from the start with a 125 ms interval, so Update_info runs about eight times a
        /// second for as long as the form exists.
        /// </summary>
        private System.Windows.Forms.Timer timer_update_info;
        public Label label_unit_subsystem;
        public Label label_unit_name;
        public Label label_device_name;
        private TabPage tabPage_info;
        public TextBox Text_Box_Info;
        public Label label_garbagge;
        public Label label_corrupted_frame;
        public Label label_df1_frame_error;
        private TabPage tabPage_browser;
        public Button button_up;
        public Button button_refresh;
        public Button button_esc;
        public Button button_enter;
        public Button button_down;
        public Button button_next_page;
        public Button button_prev_page;
        public Button button_edit;
        public ToolStripMenuItem menu_3_1;
        private TabPage tabPage_user;
        /// <summary>
        /// Read-only grid with one row selected at a time; a row index maps through
        /// C_GUI.users_lines_index to a device line number. Its KeyDown goes to Check_User_Key and
        /// its double-click to Send_enter_double_click.
        /// </summary>
        public DataGridView dataGridView_Users_GUI;
        public Button button_users_edit;
        public Button button_users_next_page;
        public Button button_users_refresh;
        public Button button_users_esc;
        public Button button_users_enter;
        /// <summary>
        /// Update_info disables the whole tab control while automatic mode runs, so no click on a
        /// tab page can start a second sequence part-way through.
        /// </summary>
        public TabControl tabControl_browser;
        public Panel panel_info;
        public Label label_without_authorization_browser;
        public Panel panel_admin_button;
        private Label label_count_received_bytes;
        public Label label_data_length;
        private Label label_error;
        private Label label_information;
        public Label label_ack_count;
        public TreeView treeView_guide;
        public Label label_admin_gui;
        public Panel panel_user_button;
        public ToolStripMenuItem menu_3_3;
        public Label label_line1;
        public Label label_line2;
        public Label label_line3;
        public Label label_line4;
        public Label label_line26;
        public Label label_line5;
        public Label label_line25;
        public Label label_line6;
        public Label label_line24;
        public Label label_line7;
        public Label label_line23;
        public Label label_line8;
        public Label label_line22;
        public Label label_line9;
        public Label label_line21;
        public Label label_line10;
        public Label label_line20;
        public Label label_line11;
        public Label label_line19;
        public Label label_line12;
        public Label label_line18;
        public Label label_line13;
        public Label label_line17;
        public Label label_line14;
        public Label label_line16;
        public Label label_line15;
        public PictureBox pictureBox_down;
        public PictureBox pictureBox_up;
        public Panel panel_Terminal;
        public Label label_ct_Recovery;
        public ToolStripMenuItem menu_4_2;
        /// <summary>
        /// Hidden at start; Update_info swaps its frames for non-admin users while
        /// C_GUI.Show_circle_cursor is set, and hides it through C_GUI otherwise.
        /// </summary>
        public PictureBox pictureBox_cursor;
        /// <summary>
        /// Twelve frames at indices 0 to 11, which matches the wrap at 12 in Update_info.
        /// </summary>
        public ImageList imageList_cursor;
        public Button button_edit_ok;
        public Button button_edit_cancel;
        public Label label_edit;
        /// <summary>
        /// MaxLength is 2, matching Edit_item, which accepts only one or two digits.
        /// </summary>
        public TextBox textBox_numbers;
        public Panel panel_edit_item;
        public Label label_users_edit;
        public Label label_users_refresh;
        public Label label_users_next_page;
        public Label label_users_esc;
        public Label label_users_enter;
        /// <summary>
        /// Set to the page text plus C_GUI.Index_viewed_page by the next-page handlers; hidden at
        /// start.
        /// </summary>
        public Label label_page_index;
        public Label label_unit_information;
        public ImageList imageList_icons;
        private DataGridViewTextBoxColumn Column_text;
        public TextBox TextBox_CH3;
        public TextBox TextBox_CH4;
        public TextBox TextBox_CH7;
        public Label label_CH7;
        public Label label_CH4;
        public Label label_CH3;
        public Label label_CH2;
        public TextBox TextBox_CH2;
        public Button button_ch_B;
        public Button button_ch_A;
        public Label label_users_connect;
        public Button button_users_connect;
        public Button button_connect;
        public ToolStripMenuItem menu_3_5;
        public ToolStripMenuItem menu_3_4;
        /// <summary>
        /// Shown by Save_BugList to choose the folder the bug list is written to.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog;

        /// <summary>
        /// InitializeComponent runs first so every control field is set before any helper receives
        /// this form; the helpers are then created in a fixed order and none of them is null once
        /// the constructor returns.
        /// </summary>
        public Main_form()
        {
            this.InitializeComponent();

            this.C_Login_Mainform = new C_Login(this);
            this.C_GUI_Mainform = new C_GUI(this);
            this.C_Language_Mainform = new C_Language(this);
            this.C_Files_Mainform = new C_Files(this);
            this.C_SerialPort_Mainform = new C_SerialPort(this);
            this.C_DF1_Frame_Mainform = new C_DF1_Frame(this);
            this.C_DF1_DL_Mainform = new C_DF1_DL(this);
            this.C_MX_packet_Mainform = new C_MX_packet(this);
        }

        /// <summary>
        /// Activated fires each time the window gains focus, so each branch clears its flag before
        /// acting, making it run once. After a good login the update download starts on a
        /// background thread, which keeps the UI responsive and does not keep the process alive on
        /// exit. Before login the login dialog is shown modally once; the flag is cleared before
        /// ShowDialog because returning from the dialog can raise Activated again.
        /// </summary>
        private void After_activated(object sender, EventArgs e)
        {
            if (this.C_Login_Mainform.Correct_login)
            {
                if (this.C_Files_Mainform.Check_last_version)
                {
                    this.C_Files_Mainform.Check_last_version = false;

                    Thread Thread_Download_And_Open_Update_File = new Thread(C_Files_Mainform.Download_Open_Update_File);
                    Thread_Download_And_Open_Update_File.IsBackground = true;
                    Thread_Download_And_Open_Update_File.Start();
                }
            }
            else
            {
                if (this.C_GUI_Mainform.First_login_form)    // vstupni login pri spusteni aplikace
                {
                    this.C_GUI_Mainform.First_login_form = false; // login form se zobrazi pouze jednou
                    Login_form Formular = new Login_form(this);
                    Formular.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Tick handler of the 200 ms receive timer; a Windows Forms timer ticks on the UI thread,
        /// so the work done in C_SerialPort runs there too.
        /// </summary>
        private void Check_new_bytes_from_serial_port(object sender, EventArgs e)
        {
            // kontrola prichozich bytu z COM portu
            this.C_SerialPort_Mainform.Check_And_Process_New_Received_Bytes();
        }

        /// <summary>
        /// Handler of the Alt+F4 menu item; its event signature sets it apart from Form.Close(),
        /// which it reaches through base, so the normal closing path and Closed_MainForm still run.
        /// </summary>
        private void Close(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Does nothing when the port is already closed; a false result from Close_COM_Port only
        /// shows an error box, and the port is left as C_SerialPort left it.
        /// </summary>
        private void Close_COM(object sender, EventArgs e)
        {
            if (serial_port.IsOpen) // pokud je port otevrenny, zavre se
            {
                if (!this.C_SerialPort_Mainform.Close_COM_Port())
                {
                    MessageBox.Show(C_Language_Mainform.text_error_report_43, C_Language_Mainform.text_title_3, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Runs every 125 ms but only while the port is open, so once the port closes the counters
        /// stop changing and the tab control keeps its last enabled state. BytesToRead can throw,
        /// so only that read is guarded, and its exception is logged through C_Files without
        /// stopping the rest of the refresh.
        /// </summary>
        private void Update_info(object sender, EventArgs e)
        {
            // update info panel
            if (this.serial_port.IsOpen)
            {
                
                try
                {
                    label_count_received_bytes.Text = "Count unreaded bytes: " + Convert.ToString(this.serial_port.BytesToRead);    // pocet neprectenych bytu z COM portu
                }
                catch(Exception Ex)
                {
                    this.C_Files_Mainform.Add_Bug_Report_Without_StackTrace(true, true, Ex.ToString());
                }
                

                // The error counters come as they are from the DF1 frame and link layer helpers;
                // this form only formats them into the info labels.
                label_df1_frame_error.Text = "DF1 err: " + Convert.ToString(this.C_DF1_Frame_Mainform.Df1_frame_error);  // chyby prijmu framu na DF1 vrstve
                label_garbagge.Text = "Garbage: " + Convert.ToString(this.C_DF1_Frame_Mainform.Garbage);    //  chyba ve formatu ramce
                label_corrupted_frame.Text = "Corrupted frame: " + Convert.ToString(this.C_DF1_DL_Mainform.Ct_nak_out);
                label_ct_Recovery.Text = "Recovery: " + this.C_DF1_DL_Mainform.Ct_recovery;

                // disable automaticky mod vymena
                tabControl_browser.Enabled = !this.C_GUI_Mainform.Automatically_command_run;

                // lokalni sledovani chybyvejici odpovedi na dotaz - count eand automatickeho modu
                if (this.C_GUI_Mainform.Automatically_command_run)
                {
                    // Wait_to_request counts timer ticks spent in automatic mode, so at 125 ms per
                    // tick a value of 16 means about two seconds; it drops back to 0 on the first
                    // tick after the mode ends.
                    this.C_GUI_Mainform.Wait_to_request++;
                }
                else
                {
                    this.C_GUI_Mainform.Wait_to_request = 0;
                }

                // panel - blikajici kulicka
                if (this.C_GUI_Mainform.Show_circle_cursor && C_Login_Mainform.UID != C_Login.USER_ID.ADMIN)
                {
                    // Cursor_position_index runs 0 to 11 over the twelve frames; when it reaches
                    // 12 it is reset, frame 0 is shown and the index becomes 1, so one full turn
                    // takes twelve ticks, about 1.5 s.
                    if (this.C_GUI_Mainform.Cursor_position_index < 12)
                    {
                        this.pictureBox_cursor.Image = this.imageList_cursor.Images[this.C_GUI_Mainform.Cursor_position_index];
                    }
                    else
                    {
                        this.C_GUI_Mainform.Cursor_position_index = 0;
                        this.pictureBox_cursor.Image = this.imageList_cursor.Images[this.C_GUI_Mainform.Cursor_position_index];
                    }

                    this.C_GUI_Mainform.Cursor_position_index++;
                }
                else
                {
                    // When the cursor should not spin, it is hidden through C_GUI for non-admin
                    // users only; the Visible check means the call is made once rather than on
                    // every tick.
                    if (C_Login_Mainform.UID != C_Login.USER_ID.ADMIN && this.pictureBox_cursor.Visible == true)
                    {
                        this.C_GUI_Mainform.Visibility_Circle_Cursor(false);
                    }
                }
            }
        }

        /// <summary>
        /// Buttons normally use arrows and Enter for focus moves or activation; marking Up, Down
        /// and Return as input keys lets their KeyDown reach Check_Key_In_Terminal instead. Other
        /// keys keep their default handling.
        /// </summary>
        private void Set_input_keys(object sender, PreviewKeyDownEventArgs e)
        {
            // sipky a enter se zpracuji jako vstupni klavesy
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Return:
                    e.IsInputKey = true;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Only clears the displayed terminal through C_GUI; nothing is sent to the device.
        /// </summary>
        private void Clear_screen(object sender, EventArgs e)
        {
            C_GUI_Mainform.Clear_Browser(); // smazat terminal a pripraveni na novy vypis
        }

        /// <summary>
        /// The settings dialog is modal and receives this form, so the main window is blocked until
        /// it closes.
        /// </summary>
        private void Show_COM_settings(object sender, EventArgs e)
        {
            Settings_form Formular = new Settings_form(this);
            Formular.ShowDialog();
        }

        /// <summary>
        /// Shared by the connect menu item (F5) and both connect buttons. Both branches send the
        /// single byte 0x62, wait 200 ms, then start synchronisation to the home page. With the
        /// port closed, it first calls Open_COM_Port with Selected_COM_port, 921600 and two values
        /// of 40 * 1024 = 40960; if that fails an error box appears and nothing is sent.
        /// </summary>
        private void Creat_Connection(object sender, EventArgs e)
        {
            // Only Command[0] is set here and in every handler below; the other nine bytes stay
            // zero, and each Send_Command call passes 1u and 0 after the buffer.
            byte[] Command = new byte[10];

            if (this.serial_port.IsOpen)
            {
                Command[0] = 0x62;
                C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                // Sleeping blocks the UI thread for 200 ms, so neither timer ticks and no input is
                // handled until synchronisation starts.
                Thread.Sleep(200);
                C_GUI_Mainform.Start_Synchronization_To_Homepage();
            }
            else
            {
                // zkus otevrit COM
                if (this.C_SerialPort_Mainform.Open_COM_Port(this.C_SerialPort_Mainform.Selected_COM_port, 921600, 40 * 1024, 40 * 1024))
                {
                    Command[0] = 0x62;
                    C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                    Thread.Sleep(200);
                    C_GUI_Mainform.Start_Synchronization_To_Homepage();
                }
                else
                {
                    MessageBox.Show(C_Language_Mainform.text_error_report_35, C_Language_Mainform.text_title_3, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Sets the flag, then re-renders at once through Refresh_Text so the change shows without
        /// waiting for new data; Prohibit_interpreter below does the reverse.
        /// </summary>
        private void Allow_interpreter(object sender, EventArgs e)
        {
            C_GUI_Mainform.Allow_interpreter = true;
            C_GUI_Mainform.Refresh_Text();
        }
        private void Prohibit_interpreter(object sender, EventArgs e)
        {
            C_GUI_Mainform.Allow_interpreter = false;
            C_GUI_Mainform.Refresh_Text();
        }

        /// <summary>
        /// Admin Up button: sends 0xC8, the same byte as the Up key in Check_Key_In_Terminal,
        /// without checking the link state; Down_line below sends 0xD0 the same way.
        /// </summary>
        private void Up_line(object sender, EventArgs e)
        {
            byte[] Command = new byte[10];
            Command[0] = 0xC8;
            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
        }

        private void Down_line(object sender, EventArgs e)
        {
            byte[] Command = new byte[10];
            Command[0] = 0xD0;
            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
        }
        
        /// <summary>
        /// Sends ESC (0x1B) only when Current_page is above 1, and ignores the click on the first
        /// page; the Escape key handler uses 1 or more as its own condition.
        /// </summary>
        private void Escape(object sender, EventArgs e)
        {
            if (C_GUI_Mainform.Current_page > 1)    // nejsme na prvni obrazovce
            {
                byte[] Command = new byte[10];
                Command[0] = 0x1B;
                C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
            }
        }

        /// <summary>
        /// Shared by the admin and user refresh buttons. The helper state and the terminal are
        /// cleared before the 'r' byte goes out, so nothing from the previous page remains in the
        /// view when replies arrive.
        /// </summary>
        private void Refresh(object sender, EventArgs e)
        {
            this.C_GUI_Mainform.Clear_Users_Information(true);  // Clear helpers for users

            C_GUI_Mainform.Clear_Browser(); // smazat terminal

            byte[] Command = new byte[10];
            Command[0] = (byte)'r'; // obnoveni -> init
            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
        }

        /// <summary>
        /// Only admins send anything, and only while button_prev_page is enabled; other roles fall
        /// through the switch with no effect. 0xC9 is also what the PageUp key sends.
        /// </summary>
        private void Page_up(object sender, EventArgs e)
        {
            byte[] Command = new byte[10];

            switch (C_Login_Mainform.UID)
            {
                case C_Login.USER_ID.ADMIN:
                    if (button_prev_page.Enabled)
                    {
                        Command[0] = 0xC9;
                        C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Mirror of Page_up using button_next_page and 0xD1, the byte also sent by the PageDown
        /// key and by the user next-page path on the last line.
        /// </summary>
        private void Page_down(object sender, EventArgs e)
        {
            byte[] Command = new byte[10];

            switch (C_Login_Mainform.UID)
            {
                case C_Login.USER_ID.ADMIN:
                    if (button_next_page.Enabled)
                    {
                        Command[0] = 0xD1;
                        C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Sends carriage return 0x0D while button_enter is enabled, the same rule the Enter key
        /// follows for admins.
        /// </summary>
        private void Click_Enter(object sender, EventArgs e)
        {
            byte[] Command = new byte[10];

            if (button_enter.Enabled)
            {
                Command[0] = 0x0D;
                C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
            }
        }

        /// <summary>
        /// 0x65 is ASCII 'e', the byte the E key also sends; ChannelA and ChannelB below send 'a'
        /// (0x61) and 'b' (0x62).
        /// </summary>
        private void Edit(object sender, EventArgs e)
        {
            byte[] Command = new byte[10];
            Command[0] = 0x65;
            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
        }

        private void ChannelA(object sender, EventArgs e)
        {
            byte[] Command = new byte[10];
            Command[0] = 0x61;
            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
        }

        private void ChannelB(object sender, EventArgs e)
        {
            byte[] Command = new byte[10];
            Command[0] = 0x62;
            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
        }

        /// <summary>
        /// Starts an automatic walk from the selected device line to the line chosen in the grid,
        /// then enters it. Nothing happens while automatic mode runs, while the user Enter button
        /// is disabled, or while the link sender is not READY. Current_users_command is set before
        /// Start_Auto_Mode in every branch, and Check_User_Key holds a copy of this logic for the
        /// Right key.
        /// </summary>
        private void Click_users_enter(object sender, EventArgs e)
        {
            // kontrola podminky algoritmu pro pokusy o nalezeni polozky
            if (!C_GUI_Mainform.Automatically_command_run && this.button_users_enter.Enabled && C_DF1_DL_Mainform.sender.State == C_DF1_DL.STATE.READY)
            {
                // Rows at or past users_lines_text.Count are refused with an information box and
                // are not looked up.
                if (this.dataGridView_Users_GUI.CurrentCell.RowIndex < this.C_GUI_Mainform.users_lines_text.Count)
                {
                    // tento ridici radek je cilovy radek
                    C_GUI_Mainform.Required_line_number = C_GUI_Mainform.users_lines_index[this.dataGridView_Users_GUI.CurrentCell.RowIndex];

                    // The progress panel is switched on before the route is chosen, so every
                    // branch starts with it visible.
                    C_GUI_Mainform.State_Process_Panel(true, 0);
                    // najdi radik - pokud je radek aktualni a je to ten samy
                    if (C_GUI_Mainform.Required_line_number > C_GUI_Mainform.Selected_line_index)
                    {
                        // Target after the selection: a jump to the end is chosen when the
                        // distance exceeds half the lines left, using integer division. Example:
                        // Selected 2, Max 20, target 15 gives 13 > 18 / 2 = 9, so on a single page
                        // END_ENTER runs with 20 - 15 + 1 = 6 progress steps; target 5 gives 3,
                        // not above 9, so ENTER runs with 5 - 2 + 1 = 4 steps.
                        if (C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index > (C_GUI_Mainform.Max_number_line - C_GUI_Mainform.Selected_line_index) / 2)
                        {
                            // With more than one page the end jump is never used, and far targets
                            // also take the plain ENTER walk.
                            if (!C_GUI_Mainform.More_than_one_page)
                            {
                                // ke konci
                                C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.END_ENTER;
                                C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Max_number_line - C_GUI_Mainform.Required_line_number) + 1, 2);
                                C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahajeni automatickeho modu - setreni dotazu

                            }
                            else
                            {
                                // skok na straek (normal go down)
                                C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.ENTER;
                                C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                                // Plain walks pass the target number, false and the target's
                                // browser_text entry; the end and home jumps pass 0, true and an
                                // empty string.
                                C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahajeni automatickeho modu - setreni dotazu
                            }
                        }
                        else
                        {
                            // skok na straek (normal go down)
                            C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.ENTER;
                            C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                            C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahajeni automatickeho modu - setreni dotazu
                        }
                    }
                    else
                    {
                        // Target at or before the selection: the home jump wins when the target's
                        // offset from Current_page is under half the selection's offset. Example:
                        // Current_page 1, Selected 10, target 2 gives 1 < 9 / 2 = 4, so a single
                        // page runs HOME_ENTER with 2 - 1 + 1 = 2 steps; target 7 gives 6, not
                        // under 4, so ENTER runs with 10 - 7 + 1 = 4 steps; a target equal to the
                        // selection gives ENTER with 1 step.
                        if ((C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Current_page) < (C_GUI_Mainform.Selected_line_index - C_GUI_Mainform.Current_page) / 2)
                        {
                            if (!C_GUI_Mainform.More_than_one_page)
                            {
                                // skok na zacatek a nasledny skok na recnou polozku
                                C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.HOME_ENTER;
                                C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Current_page) + 1, 2);
                                C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahajeni automatickeho modu - setreni dotazu
                            }
                            else
                            {
                                // skok na strame (normal go up)
                                C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.ENTER;
                                C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                                C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahajeni automatickeho modu - setreni dotazu
                            }
                        }
                        else
                        {
                            // skok na straek (normal go up)
                            C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.ENTER;
                            C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                            C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahajeni automatickeho modu - setreni dotazu
                        }
                    }
                }
                else
                {
                    MessageBox.Show(C_Language_Mainform.text_error_report_33, C_Language_Mainform.text_title_2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Same guards as Click_users_enter except the button check. On pages above 1 the ESC
        /// command runs through automatic mode; on the first page an information box appears. No
        /// Init_Process_Panel call is made on this path.
        /// </summary>
        private void Click_users_esc(object sender, EventArgs e)
        {
            // kontrola podminky algoritmu pro pokusy o nalezeni polozky
            if (!C_GUI_Mainform.Automatically_command_run && C_DF1_DL_Mainform.sender.State == C_DF1_DL.STATE.READY) // pokud neprobiha automaticky rezim
            {
                if (C_GUI_Mainform.Current_page > 1)    // nejsme na prvni obrazovce
                {
                    C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.ESC;
                    C_GUI_Mainform.State_Process_Panel(true, 0);
                    C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahajeni automatickeho modu - setreni dotazu
                }
                else
                {
                    MessageBox.Show(C_Language_Mainform.text_report_15, C_Language_Mainform.text_title_2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Same route choice as Click_users_enter, but END_EDIT, HOME_EDIT and EDIT open the target
        /// line for editing instead of entering it. Edit_save_time is set from whether the chosen
        /// row's header contains the fixed time-setting text, and is reset to false for every other
        /// row so an earlier choice does not carry over. A row out of range gets an error icon, not
        /// the information icon of the Enter path.
        /// </summary>
        private void Click_user_edit(object sender, EventArgs e)
        {
            // kontrola podmínky algoritmu pro pokusy o nalezení položky
            if (!C_GUI_Mainform.Automatically_command_run && button_users_edit.Enabled && C_DF1_DL_Mainform.sender.State == C_DF1_DL.STATE.READY)
            {
                if (this.dataGridView_Users_GUI.CurrentCell.RowIndex < this.C_GUI_Mainform.users_lines_text.Count)
                {
                    // tento řídící řádek je cílový řádek
                    C_GUI_Mainform.Required_line_number = C_GUI_Mainform.users_lines_index[this.dataGridView_Users_GUI.CurrentCell.RowIndex];

                    C_GUI_Mainform.State_Process_Panel(true, 0);

                    // najdi ridik - pokud je radek aktualni a je to ten samy
                    if (C_GUI_Mainform.users_lines_headers[this.dataGridView_Users_GUI.CurrentCell.RowIndex].Contains("UI_8 set time?"))
                    {
                        C_GUI_Mainform.Edit_save_time = true;
                    }
                    else
                    {
                        C_GUI_Mainform.Edit_save_time = false;
                    }

                    if (C_GUI_Mainform.Required_line_number > C_GUI_Mainform.Selected_line_index)
                    {
                        // The thresholds match the Enter path; for example Selected 0, Max 10,
                        // target 8 gives 8 > 10 / 2 = 5, so a single page uses END_EDIT with 10 -
                        // 8 + 1 = 3 steps.
                        if ((C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) > (C_GUI_Mainform.Max_number_line - C_GUI_Mainform.Selected_line_index) / 2)
                        {
                            if (!C_GUI_Mainform.More_than_one_page)
                            {
                                // přeskakuj k editu
                                C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.END_EDIT;
                                C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Max_number_line - C_GUI_Mainform.Required_line_number) + 1, 2);
                                C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahájení automatického módu - setrvaní dotazů
                            }
                            else
                            {
                                // skoci na radek aktualni (normal go down)
                                C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.EDIT;
                                C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                                C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahájení automatického módu - setrvaní dotazů
                            }

                        }
                        else
                        {
                            // skoci na radek aktualni (normal go down)
                            C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.EDIT;
                            C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                            C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahájení automatického módu - setrvaní dotazů
                        }
                    }
                    else
                    {
                        // Backward case example: Current_page 1, Selected 6, target 1 gives 0 < 5
                        // / 2 = 2, so a single page uses HOME_EDIT with 1 - 1 + 1 = 1 step.
                        if ((C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Current_page) < (C_GUI_Mainform.Selected_line_index - C_GUI_Mainform.Current_page) / 2)
                        {
                            if (!C_GUI_Mainform.More_than_one_page)
                            {
                                // skoci na zacatek a nasledne na editovanou polozku
                                C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.HOME_EDIT;
                                C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Current_page) + 1, 2);
                                C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahájení automatického módu - setrvaní dotazů
                            }
                            else
                            {
                                // skoci na radek aktualni (normal go down)
                                C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.EDIT;
                                C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                                C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahájení automatického módu - setrvaní dotazů
                            }
                        }
                        else
                        {
                            // skoci na radek aktualni (normal go down)
                            C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.EDIT;
                            C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                            C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahájení automatického módu - setrvaní dotazů
                        }
                    }
                }
                else
                {
                    MessageBox.Show(C_Language_Mainform.text_error_report_33, C_Language_Mainform.text_title_2, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// A double-click on any cell acts as the user Enter button with all of its guards; the
        /// target comes from the grid's CurrentCell, not from the event arguments.
        /// </summary>
        private void Send_enter_double_click(object sender, DataGridViewCellEventArgs e)
        {
            this.Click_users_enter(this, new EventArgs());
        }

        /// <summary>
        /// Acts only outside automatic mode, with more than one page and a READY sender. When the
        /// selection is not on the last line (Max_number_line - 1), automatic mode moves on: with
        /// no next page but a previous one, HOME wraps to the start and the page label resets to 1;
        /// otherwise PAGE_DOWN runs and the label counts up. For example, with Max 20 and Selected
        /// 19 the raw 0xD1 byte is sent directly instead and the label still counts up.
        /// </summary>
        private void Click_user_next(object sender, EventArgs e)
        {
            // kontrola podminky algoritmu pro pokusy o nalezeni polozky
            if (!C_GUI_Mainform.Automatically_command_run && C_GUI_Mainform.More_than_one_page && C_DF1_DL_Mainform.sender.State == C_DF1_DL.STATE.READY)
            {
                byte[] Command = new byte[10];

                if (C_GUI_Mainform.Selected_line_index != C_GUI_Mainform.Max_number_line - 1)
                {
                    if (!C_GUI_Mainform.Available_next_page && C_GUI_Mainform.Available_prev_page)
                    {
                        // pokud uz neni sljedujici stranka a jsem na posledni stranke, jdi na zacatek
                        C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.HOME;
                        C_GUI_Mainform.Init_Process_Panel(1, 2);
                        C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahajeni automatickeho modu - setreni dotazu
                        // The page label is updated right after Start_Auto_Mode is called, before
                        // the device has answered.
                        C_GUI_Mainform.Index_viewed_page = 1;
                        label_page_index.Text = C_Language_Mainform.text_page + " " + C_GUI_Mainform.Index_viewed_page;
                    }
                    else
                    {
                        // pokud jsem nenasel stranku jdi o 1 stranku dal
                        C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.PAGE_DOWN;
                        C_GUI_Mainform.Init_Process_Panel(1, 2);
                        C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahajeni automatickeho modu - setreni dotazu
                        C_GUI_Mainform.Index_viewed_page++;
                        label_page_index.Text = C_Language_Mainform.text_page + " " + C_GUI_Mainform.Index_viewed_page;
                    }
                }
                else
                {
                    C_GUI_Mainform.Index_viewed_page++;
                    label_page_index.Text = C_Language_Mainform.text_page + " " + C_GUI_Mainform.Index_viewed_page;
                    Command[0] = 0xD1;
                    C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                }
            }
        }

        /// <summary>
        /// KeyDown handler of the admin navigation buttons, reached for arrows and Enter because
        /// Set_input_keys marks them as input keys. Nothing is sent unless the link sender is
        /// READY. Most keys send one byte for admins only; Enter, Escape, E and R also serve other
        /// roles, checked against the user buttons instead of the admin ones.
        /// </summary>
        private void Check_Key_In_Terminal(object sender, KeyEventArgs e)
        {
            byte[] Command = new byte[10];

            if (C_DF1_DL_Mainform.sender.State == C_DF1_DL.STATE.READY)
            {
                switch (e.KeyCode)
                {
                    // hlavni panel - klavese pro adminy
                    case Keys.Enter:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            if (button_enter.Enabled)
                            {
                                Command[0] = 0x0D;
                                C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                            }
                        }
                        else
                        {
                            if (button_users_enter.Enabled)
                            {
                                Command[0] = 0x0D;
                                C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                            }
                        }
                        break;

                    case Keys.Escape:
                        // Escape is sent from page 1 upward; a Current_page below 1 shows an
                        // information box instead.
                        if (C_GUI_Mainform.Current_page >= 1)
                        {
                            if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN )
                            {
                                if (button_esc.Enabled)
                                {
                                    Command[0] = 0x1B;
                                    C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                                }
                            }
                            else
                            {
                                if (button_users_esc.Enabled)
                                {
                                    Command[0] = 0x1B;
                                    C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(C_Language_Mainform.text_report_12, C_Language_Mainform.text_title_2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;

                    // navigace - hlavni panel, adminsky klavesy
                    case Keys.Home:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0xC7;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;

                    case Keys.End:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0xCF;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;

                    case Keys.PageUp:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0xC9;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;

                    case Keys.PageDown:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0xD1;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;

                    case Keys.Up:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            if (button_up.Enabled)
                            {
                                Command[0] = 0xC8;
                                C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                                // Up also starts C_GUI.stopwatch after sending; no other key
                                // touches it.
                                this.C_GUI_Mainform.stopwatch.Start();
                            }
                        }
                        break;

                    case Keys.Down:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            if (button_down.Enabled)
                            {
                                Command[0] = 0xD0;
                                C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                            }
                        }
                        break;

                    // ostatni funkce ()
                    case Keys.E:    // funkce: edit
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            if (button_edit.Enabled)
                            {
                                Command[0] = 0x65;
                                C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                            }
                        }
                        else
                        {
                            if (button_users_edit.Enabled)
                            {
                                Command[0] = 0x65;
                                C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                            }
                        }
                        break;
                    case Keys.R:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            if (button_refresh.Enabled)
                            {
                                // For admins, R clears the helpers and the terminal exactly as
                                // Refresh does, then returns; other roles send 'r' without
                                // clearing, and only while the user refresh button is enabled.
                                this.C_GUI_Mainform.Clear_Users_Information(true);  // Clear helpers for users

                                C_GUI_Mainform.Clear_Browser(); // smazat terminal

                                Command[0] = (byte)'r'; // obnoveni -> init
                                C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                                return;
                            }
                        }
                        else
                        {
                            if (!button_users_refresh.Enabled) break;

                            Command[0] = (byte)'r'; // obnoveni -> init
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        
                        break;
                    case Keys.A:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN && button_ch_A.Enabled)
                        {
                            Command[0] = 0x61;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.B:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN && button_ch_B.Enabled)
                        {
                            Command[0] = 0x62;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    // Keypad and top-row digits map to the same ASCII bytes 0x30 to 0x39, so
                    // NumPad1 and D1 both send 0x31.
                    case Keys.NumPad1:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x31;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.NumPad2:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x32;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.NumPad3:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x33;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.NumPad4:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x34;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.NumPad5:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x35;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.NumPad6:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x36;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.NumPad7:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x37;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.NumPad8:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x38;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.NumPad9:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x39;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.NumPad0:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x30;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.D0:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x30;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.D1:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x31;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.D2:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x32;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.D3:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x33;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.D4:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x34;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.D5:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x35;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.D6:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x36;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.D7:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x37;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.D8:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x38;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;
                    case Keys.D9:
                        if (C_Login_Mainform.UID == C_Login.USER_ID.ADMIN)
                        {
                            Command[0] = 0x39;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                        break;

                    default:
                        break;
                }
            }
        }
        
        /// <summary>
        /// Clicks on the terminal panel, its line labels or its arrow pictures move focus to
        /// button_refresh, so later keystrokes go to its KeyDown handler, Check_Key_In_Terminal.
        /// </summary>
        private void Focus_to_button(object sender, EventArgs e)
        {
            this.button_refresh.Focus();
        }

        /// <summary>
        /// Runs on SizeChanged and MaximumSizeChanged; the grid's only column gets a minimum width
        /// of the grid width plus 700, so a 669-pixel grid gives 1369 and the fill column stays
        /// wider than the grid.
        /// </summary>
        private void Change_Form_Size(object sender, EventArgs e)
        {
            this.dataGridView_Users_GUI.Columns[0].MinimumWidth = this.dataGridView_Users_GUI.Width + 700;
        }

        /// <summary>
        /// The edit box must hold one or two characters, so values up to 99, each a digit, or an
        /// information box appears and nothing starts; empty or longer text fails before any digit
        /// is looked at. Digits are appended to C_GUI.chars_to_send as they are checked. For "42"
        /// the send index becomes 0, the size 2, the full text "42" and the first character "4",
        /// then the NUMBER command starts in automatic mode with a 2-step progress panel.
        /// </summary>
        private void Edit_item(object sender, EventArgs e)
        {
            bool Correct_numbers = true;
            string buffer = textBox_numbers.Text;

            if ((buffer.Length < 3) && (buffer.Length > 0))    // pokud se zadava cislo max 99
            {
                for (int index = 0; index < buffer.Length; index++)
                {
                    if (Char.IsDigit(buffer[index]))
                    {
                        C_GUI_Mainform.chars_to_send.Add(buffer[index]);    // pokud se jedna o cislo pridej do seznamu cilso k editaci
                    }
                    else
                    {
                        Correct_numbers = false;    // jinak podminka neplati
                    }
                }

                if (Correct_numbers)    // pokud jsou zadane prvky cisla
                {
                    C_GUI_Mainform.Index_sent_numbers = 0;
                    C_GUI_Mainform.Size_numbers_text = buffer.Length;
                    C_GUI_Mainform.Current_completed_numbers = buffer;
                    C_GUI_Mainform.Current_sent_numbers = buffer[0].ToString();
                    C_GUI_Mainform.Init_Process_Panel(2, 1);
                    C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.NUMBER;
                    C_GUI_Mainform.State_Process_Panel(true, 0);
                    C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahajeni automatickeho modu - setreni dotazu

                }
                else
                {
                    MessageBox.Show(C_Language_Mainform.text_error_report_39, C_Language_Mainform.text_title_2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show(C_Language_Mainform.text_error_report_39, C_Language_Mainform.text_title_2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Leaves editing through automatic mode with ESC_EDIT instead of sending ESC directly,
        /// using the same 2-step panel setup as a number entry.
        /// </summary>
        private void Cancel_edit(object sender, EventArgs e)
        {
            C_GUI_Mainform.Init_Process_Panel(2, 1);
            // Send ESC
            C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.ESC_EDIT;
            C_GUI_Mainform.State_Process_Panel(true, 0);
            C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahajeni automatickeho modu - setreni dotazu
        }

        /// <summary>
        /// Builds the help PDF path by joining Application_path and the file name with a backslash;
        /// a false return from Start_Process shows an error box.
        /// </summary>
        private void Open_Help(object sender, EventArgs e)
        {
            if(!C_Miscellaneous.Start_Process(this.C_Files_Mainform.Application_path + "\\Help_cz.pdf", false, ""))
            {
                MessageBox.Show(C_Language_Mainform.text_error_report_45, C_Language_Mainform.text_title_4, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// KeyDown handler of the user grid; each listed key repeats a user button: PageDown the
        /// next-page handler, Right the Enter path, Left the Esc path, E the edit path, R a
        /// refresh. Keys not listed, such as Up and Down, are left to the grid's own handling.
        /// </summary>
        private void Check_User_Key(object sender, KeyEventArgs e)
        {
            byte[] Command = new byte[10];

            switch (e.KeyCode)
            {
                // Keys.Next is PageDown; this branch matches Click_user_next, guards included, so
                // a change to one should be mirrored in the other.
                case Keys.Next:
                    if (!this.C_GUI_Mainform.Automatically_command_run && this.C_GUI_Mainform.More_than_one_page && C_DF1_DL_Mainform.sender.State == C_DF1_DL.STATE.READY)
                    {
                        if (this.C_GUI_Mainform.Selected_line_index != C_GUI_Mainform.Max_number_line - 1)
                        {
                            if (!this.C_GUI_Mainform.Available_next_page && this.C_GUI_Mainform.Available_prev_page)
                            {
                                // pokud uz neni sljedujici stranka a jsem na posledni stranke, jdi na zacatek
                                C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.HOME;
                                C_GUI_Mainform.Init_Process_Panel(1, 2);
                                C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahajeni automatickeho modu - setreni dotazu
                                C_GUI_Mainform.Index_viewed_page = 1;
                                label_page_index.Text = C_Language_Mainform.text_page + " " + C_GUI_Mainform.Index_viewed_page;
                            }
                            else
                            {
                                // pokud jsem nenasel stranku jdi o 1 stranku dal
                                C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.PAGE_DOWN;
                                C_GUI_Mainform.Init_Process_Panel(1, 2);
                                C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahajeni automatickeho modu - setreni dotazu
                                C_GUI_Mainform.Index_viewed_page++;
                                label_page_index.Text = C_Language_Mainform.text_page + " " + C_GUI_Mainform.Index_viewed_page;
                            }
                        }
                        else
                        {
                            C_GUI_Mainform.Index_viewed_page++;
                            label_page_index.Text = C_Language_Mainform.text_page + " " + C_GUI_Mainform.Index_viewed_page;
                            Command[0] = 0xD1;
                            C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                        }
                    }
                    break;
                // Right repeats Click_users_enter, with the same guards, thresholds and messages.
                case Keys.Right:
                    if (!this.C_GUI_Mainform.Automatically_command_run && this.button_users_enter.Enabled && C_DF1_DL_Mainform.sender.State == C_DF1_DL.STATE.READY)
                    {
                        if (dataGridView_Users_GUI.CurrentCell.RowIndex < C_GUI_Mainform.users_lines_text.Count)
                        {
                            // tento ridici radek je cilovy radek
                            C_GUI_Mainform.Required_line_number = C_GUI_Mainform.users_lines_index[this.dataGridView_Users_GUI.CurrentCell.RowIndex];

                            C_GUI_Mainform.State_Process_Panel(true, 0);
                            // najdi radik - pokud je radek aktualni a je to ten samy
                            if (C_GUI_Mainform.Required_line_number > C_GUI_Mainform.Selected_line_index)
                            {
                                if ((C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) > (C_GUI_Mainform.Max_number_line - C_GUI_Mainform.Selected_line_index) / 2)
                                {
                                    if (!C_GUI_Mainform.More_than_one_page)
                                    {
                                        // na konec
                                        C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.END_ENTER;
                                        C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Max_number_line - C_GUI_Mainform.Required_line_number) + 1, 2);
                                        C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahajeni automatickeho modu - setreni dotazu
                                    }
                                    else
                                    {
                                        // skok na radek aktualni (normal go down)
                                        C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.ENTER;
                                        C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                                        C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahajeni automatickeho modu - setreni dotazu
                                    }
                                }
                                else
                                {
                                    // skok na radek aktualni (normal go down)
                                    C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.ENTER;
                                    C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                                    C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahajeni automatickeho modu - setreni dotazu
                                }
                            }
                            else
                            {
                                if ((C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Current_page) < (C_GUI_Mainform.Selected_line_index - C_GUI_Mainform.Current_page) / 2)
                                {
                                    if (!C_GUI_Mainform.More_than_one_page)
                                    {
                                        // na zacatek a nasleudjici skok na radius
                                        C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.HOME_ENTER;
                                        C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Current_page) + 1, 2);
                                        C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahajeni automatickeho modu - setreni dotazu
                                    }
                                    else
                                    {
                                        // skok na straek (normal go up)
                                        C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.ENTER;
                                        C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                                        C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahajeni automatickeho modu - setreni dotazu
                                    }
                                }
                                else
                                {
                                    // skok na straek (normal go down)
                                    C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.ENTER;
                                    C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                                    C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahajeni automatickeho modu - setreni dotazu
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(C_Language_Mainform.text_error_report_33, C_Language_Mainform.text_title_2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;

                // Left repeats Click_users_esc, including the first-page message.
                case Keys.Left:
                    if (!this.C_GUI_Mainform.Automatically_command_run && C_DF1_DL_Mainform.sender.State == C_DF1_DL.STATE.READY) // pokud neprobiha automaticky rezim
                    {
                        if (C_GUI_Mainform.Current_page > 1)    // nejsme na prvni obrazovce
                        {
                            C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.ESC;
                            C_GUI_Mainform.State_Process_Panel(true, 0);
                            C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahajeni automatickeho modu - setreni dotazu
                        }
                        else
                        {
                            MessageBox.Show(C_Language_Mainform.text_report_15, C_Language_Mainform.text_title_2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;

            
                // E repeats Click_user_edit, including the Edit_save_time check on the row header.
                case Keys.E:
                    if (!this.C_GUI_Mainform.Automatically_command_run && this.button_users_edit.Enabled && C_DF1_DL_Mainform.sender.State == C_DF1_DL.STATE.READY)
                    {
                        if (this.dataGridView_Users_GUI.CurrentCell.RowIndex < this.C_GUI_Mainform.users_lines_text.Count)
                        {
                            // tento řídící řádek je cílový řádek
                            this.C_GUI_Mainform.Required_line_number = this.C_GUI_Mainform.users_lines_index[this.dataGridView_Users_GUI.CurrentCell.RowIndex];

                            C_GUI_Mainform.State_Process_Panel(true, 0);

                            // najdi ridik - pokud je radek aktualni a je to ten samy
                            if (C_GUI_Mainform.users_lines_headers[this.dataGridView_Users_GUI.CurrentCell.RowIndex].Contains("UI_8 set time?"))
                            {
                                this.C_GUI_Mainform.Edit_save_time = true;
                            }
                            else
                            {
                                this.C_GUI_Mainform.Edit_save_time = false;
                            }

                            if (C_GUI_Mainform.Required_line_number > C_GUI_Mainform.Selected_line_index)
                            {
                                if ((C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) > (C_GUI_Mainform.Max_number_line - C_GUI_Mainform.Selected_line_index) / 2)
                                {
                                    if (!C_GUI_Mainform.More_than_one_page)
                                    {
                                        // preskakuj k editu
                                        C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.END_EDIT;
                                        C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Max_number_line - C_GUI_Mainform.Required_line_number) + 1, 2);
                                        C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahajeni automatickeho modu - setreni dotazu
                                    }
                                    else
                                    {
                                        // skoci na radek aktualni (normal go down)
                                        C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.EDIT;
                                        C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                                        C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahajeni automatickeho modu - setreni dotazu
                                    }

                                }
                                else
                                {
                                    // skoci na radek aktualni (normal go down)
                                    C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.EDIT;
                                    C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                                    C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahajeni automatickeho modu - setreni dotazu
                                }
                            }
                            else
                            {
                                if ((C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Current_page) < (C_GUI_Mainform.Selected_line_index - C_GUI_Mainform.Current_page) / 2)
                                {
                                    if (!C_GUI_Mainform.More_than_one_page)
                                    {
                                        // skoci na zacatek a nasledne na editovanou polozku
                                        C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.HOME_EDIT;
                                        C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Current_page) + 1, 2);
                                        C_GUI_Mainform.Start_Auto_Mode(0, true, ""); // zahajeni automatickeho modu - setreni dotazu
                                    }
                                    else
                                    {
                                        // skoci na radek aktualni (normal go down)
                                        C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.EDIT;
                                        C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                                        C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahajeni automatickeho modu - setreni dotazu
                                    }
                                }
                                else
                                {
                                    // skoci na radek aktualni (normal go down)
                                    C_DF1_DL_Mainform.Current_users_command = C_DF1_DL.users_command.EDIT;
                                    C_GUI_Mainform.Init_Process_Panel(Math.Abs(C_GUI_Mainform.Required_line_number - C_GUI_Mainform.Selected_line_index) + 1, 2);
                                    C_GUI_Mainform.Start_Auto_Mode(C_GUI_Mainform.Required_line_number, false, C_GUI_Mainform.browser_text[C_GUI_Mainform.Required_line_number]); // zahajeni automatickeho modu - setreni dotazu
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(C_Language_Mainform.text_error_report_33, C_Language_Mainform.text_title_2, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    break;
                // R here clears the user helpers and sends 'r' with no READY, automatic-mode or
                // button check, and does not clear the terminal.
                case Keys.R:
                    this.C_GUI_Mainform.Clear_Users_Information(true);  // Clear helpers for users

                    Command[0] = (byte)'r'; // obnoveni -> init
                    C_DF1_DL_Mainform.Send_Command(Command, 1u, 0);
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Closes the port after the form has closed; the result of Close_COM_Port is not checked
        /// here.
        /// </summary>
        private void Closed_MainForm(object sender, FormClosedEventArgs e)
        {
            if (this.serial_port.IsOpen)    // pokud je port otevrenny, zavre se
            {
                this.C_SerialPort_Mainform.Close_COM_Port();
            }
        }

        private void New_Bytes_Serial_Port(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {

        }

        /// <summary>
        /// An already open port is refused with a message; otherwise the same Open_COM_Port call as
        /// in Creat_Connection runs, with an error box on failure and no command sent on success.
        /// </summary>
        private void Open_COM(object sender, EventArgs e)
        {
            if (this.serial_port.IsOpen)    // pokud je port uz otevrenny
            {
                MessageBox.Show(C_Language_Mainform.text_error_report_36, C_Language_Mainform.text_title_3, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (this.C_SerialPort_Mainform.Open_COM_Port(this.C_SerialPort_Mainform.Selected_COM_port, 921600, 40 * 1024, 40 * 1024))
                {
                    
                }
                else
                {
                    MessageBox.Show(C_Language_Mainform.text_error_report_35, C_Language_Mainform.text_title_3, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Saves C_Files.xml_bug_list as bug_list_ plus Get_Date_String(4) plus .xml in the chosen
        /// folder. Cancelling the dialog does nothing, and any exception from the dialog or the
        /// save shows one fixed message.
        /// </summary>
        private void Save_BugList(object sender, EventArgs e)
        {
            folderBrowserDialog.Description = "Vyberte složku pro uložení seznamu chyb";

            try
            {
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    this.C_Files_Mainform.xml_bug_list.Save(folderBrowserDialog.SelectedPath + "\\bug_list_" + C_Miscellaneous.Get_Date_String(4) + ".xml");
                }
            }
            catch
            {
                MessageBox.Show("Soubor se seznamem chyb nebyl uložen!", "Správce souborů", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Shows the login dialog only while no valid login exists, otherwise an information box;
        /// Show_loginform below, used by the login menu item, differs only in the message text.
        /// </summary>
        private void Show_login_form(object sender, EventArgs e)
        {
            if (!this.C_Login_Mainform.Correct_login)
            {
                Login_form Formular = new Login_form(this);
                Formular.ShowDialog();
            }
            else
            {
                MessageBox.Show(C_Language_Mainform.text_report_1, C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void Show_loginform(object sender, EventArgs e)
        {
            if (!this.C_Login_Mainform.Correct_login)
            {
                Login_form Formular = new Login_form(this);
                Formular.ShowDialog();
            }
            else
            {
                MessageBox.Show(C_Language_Mainform.text_report_8, C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens the password dialog modally without checking the login state.
        /// </summary>
        private void Show_passwordform(object sender, EventArgs e)
        {
            Password_form Formular = new Password_form(this);
            Formular.ShowDialog();
        }

        /// <summary>
        /// Builds one message from the licence fields. The ending date shows as text_unlimited when
        /// it equals one fixed sentinel string, compared literally, and as stored otherwise.
        /// </summary>
        private void Show_user_information(object sender, EventArgs e)
        {
            string ending_date;

            if (C_Login_Mainform.Licence_ending_date == "1.1.3000")
            {
                ending_date = C_Language_Mainform.text_unlimited;
            }
            else
            {
                ending_date = C_Login_Mainform.Licence_ending_date;
            }
            
            MessageBox.Show(C_Language_Mainform.text_about_name + C_Login_Mainform.Licence_name + " " + C_Login_Mainform.Licence_surname + "\r\n" +
                            C_Language_Mainform.text_about_organization + C_Login_Mainform.Licence_company + "\r\n" +
                            C_Language_Mainform.text_about_authorization + Convert.ToString(C_Login_Mainform.User_authorization) + "\r\n" +
                            C_Language_Mainform.text_about_ending_date + ending_date,
                            C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        
        private void Show_about(object sender, EventArgs e)
        {
            About_form Formular = new About_form(this);
            Formular.ShowDialog();
        }

        /// <summary>
        /// The three checks run in order: data files, then settings, then the settings hash. The
        /// first failure shows an error, closes the form and returns, so later steps never run and
        /// Check_hash_code only runs once settings have loaded. Only after all three pass is the
        /// bug list read from Data_path and Init_GUI called, so GUI setup comes last.
        /// </summary>
        private void Main_form_load(object sender, EventArgs e)
        {
            // kontrola dat
            if (!this.C_Files_Mainform.Check_Data_Files(false))
            {
                MessageBox.Show("Error Data files - Apllication will be closed.", "APPLICATION ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                base.Close();
                return;
            }

            if (!this.C_Login_Mainform.Load_DD_settings())
            {
                MessageBox.Show("Error Settings files - Apllication will be closed.", "APPLICATION ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                base.Close();
                return;
            }

            if (!this.C_Login_Mainform.Check_hash_code())
            {
                MessageBox.Show("Error Test Settings files - Apllication will be closed.", "APPLICATION ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                base.Close();
                return;
            }

            // nahrani listu chyb
            this.C_Files_Mainform.Load_Bug_File(this.C_Files_Mainform.Data_path + "\\bug_list.xml");
            
            this.C_GUI_Mainform.Init_GUI();
        }

        /// <summary>
        /// When disposing, the timers, serial port and image lists held in components are released
        /// first, then the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the events. timer_update_info starts
        /// enabled at 125 ms, timer_receive_serial_port is set to 200 ms but not enabled, the admin
        /// navigation buttons send KeyDown to Check_Key_In_Terminal and PreviewKeyDown to
        /// Set_input_keys, and the grid sends KeyDown to Check_User_Key. Most action buttons start
        /// disabled, so their handlers do nothing until something enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main_form));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.strip_status = new StatusStrip();
            this.Status_1 = new ToolStripStatusLabel();
            this.Status_2 = new ToolStripStatusLabel();
            this.Status_3 = new ToolStripStatusLabel();
            this.StatusBar = new ToolStripProgressBar();
            this.Status_4 = new ToolStripStatusLabel();
            this.panel4 = new Panel();
            this.label_about_main = new Label();
            this.label_version_main = new Label();
            this.pictureBox1 = new PictureBox();
            this.menu_main = new MenuStrip();
            this.menu_1 = new ToolStripMenuItem();
            this.menu_1_1 = new ToolStripMenuItem();
            this.menu_2 = new ToolStripMenuItem();
            this.menu_2_1 = new ToolStripMenuItem();
            this.menu_2_2 = new ToolStripMenuItem();
            this.menu_2_3 = new ToolStripMenuItem();
            this.menu_3 = new ToolStripMenuItem();
            this.menu_3_1 = new ToolStripMenuItem();
            this.menu_3_2 = new ToolStripMenuItem();
            this.menu_3_3 = new ToolStripMenuItem();
            this.menu_3_4 = new ToolStripMenuItem();
            this.menu_3_5 = new ToolStripMenuItem();
            this.menu_4 = new ToolStripMenuItem();
            this.menu_4_1 = new ToolStripMenuItem();
            this.menu_4_1_1 = new ToolStripMenuItem();
            this.menu_4_1_2 = new ToolStripMenuItem();
            this.menu_4_1_3 = new ToolStripMenuItem();
            this.menu_4_1_4 = new ToolStripMenuItem();
            this.menu_4_1_5 = new ToolStripMenuItem();
            this.menu_4_2 = new ToolStripMenuItem();
            this.menu_5 = new ToolStripMenuItem();
            this.menu_5_1 = new ToolStripMenuItem();
            this.menu_5_2 = new ToolStripMenuItem();
            this.timer_receive_serial_port = new System.Windows.Forms.Timer(this.components);
            this.serial_port = new System.IO.Ports.SerialPort(this.components);
            this.pictureBox_panel1 = new PictureBox();
            this.imageList_panel = new ImageList(this.components);
            this.timer_update_info = new System.Windows.Forms.Timer(this.components);
            this.label_device_name = new Label();
            this.label_unit_name = new Label();
            this.label_unit_subsystem = new Label();
            this.tabPage_info = new TabPage();
            this.TextBox_CH3 = new TextBox();
            this.TextBox_CH4 = new TextBox();
            this.TextBox_CH7 = new TextBox();
            this.label_CH7 = new Label();
            this.label_CH4 = new Label();
            this.label_CH3 = new Label();
            this.label_CH2 = new Label();
            this.TextBox_CH2 = new TextBox();
            this.label_unit_information = new Label();
            this.panel_info = new Panel();
            this.label_ct_Recovery = new Label();
            this.label_ack_count = new Label();
            this.label_information = new Label();
            this.label_error = new Label();
            this.label_data_length = new Label();
            this.label_df1_frame_error = new Label();
            this.label_garbagge = new Label();
            this.label_count_received_bytes = new Label();
            this.label_corrupted_frame = new Label();
            this.Text_Box_Info = new TextBox();
            this.tabPage_browser = new TabPage();
            this.panel_Terminal = new Panel();
            this.label_line1 = new Label();
            this.pictureBox_down = new PictureBox();
            this.label_line2 = new Label();
            this.pictureBox_up = new PictureBox();
            this.label_line3 = new Label();
            this.label_line4 = new Label();
            this.label_line26 = new Label();
            this.label_line5 = new Label();
            this.label_line25 = new Label();
            this.label_line6 = new Label();
            this.label_line24 = new Label();
            this.label_line7 = new Label();
            this.label_line23 = new Label();
            this.label_line8 = new Label();
            this.label_line22 = new Label();
            this.label_line9 = new Label();
            this.label_line21 = new Label();
            this.label_line10 = new Label();
            this.label_line20 = new Label();
            this.label_line11 = new Label();
            this.label_line19 = new Label();
            this.label_line12 = new Label();
            this.label_line18 = new Label();
            this.label_line13 = new Label();
            this.label_line17 = new Label();
            this.label_line14 = new Label();
            this.label_line16 = new Label();
            this.label_line15 = new Label();
            this.panel_admin_button = new Panel();
            this.button_connect = new Button();
            this.button_ch_B = new Button();
            this.button_ch_A = new Button();
            this.button_up = new Button();
            this.button_down = new Button();
            this.button_edit = new Button();
            this.button_enter = new Button();
            this.button_next_page = new Button();
            this.button_esc = new Button();
            this.button_prev_page = new Button();
            this.button_refresh = new Button();
            this.label_without_authorization_browser = new Label();
            this.tabControl_browser = new TabControl();
            this.tabPage_user = new TabPage();
            this.label_users_connect = new Label();
            this.panel_edit_item = new Panel();
            this.textBox_numbers = new TextBox();
            this.button_edit_ok = new Button();
            this.button_edit_cancel = new Button();
            this.label_edit = new Label();
            this.label_page_index = new Label();
            this.pictureBox_cursor = new PictureBox();
            this.button_users_connect = new Button();
            this.panel_user_button = new Panel();
            this.label_users_edit = new Label();
            this.label_users_refresh = new Label();
            this.label_users_next_page = new Label();
            this.label_users_esc = new Label();
            this.label_users_enter = new Label();
            this.button_users_enter = new Button();
            this.button_users_esc = new Button();
            this.button_users_next_page = new Button();
            this.button_users_refresh = new Button();
            this.button_users_edit = new Button();
            this.label_admin_gui = new Label();
            this.treeView_guide = new TreeView();
            this.dataGridView_Users_GUI = new DataGridView();
            this.Column_text = new DataGridViewTextBoxColumn();
            this.imageList_cursor = new ImageList(this.components);
            this.imageList_icons = new ImageList(this.components);
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.strip_status.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menu_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_panel1)).BeginInit();
            this.tabPage_info.SuspendLayout();
            this.panel_info.SuspendLayout();
            this.tabPage_browser.SuspendLayout();
            this.panel_Terminal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_down)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_up)).BeginInit();
            this.panel_admin_button.SuspendLayout();
            this.tabControl_browser.SuspendLayout();
            this.tabPage_user.SuspendLayout();
            this.panel_edit_item.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_cursor)).BeginInit();
            this.panel_user_button.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Users_GUI)).BeginInit();
            this.SuspendLayout();
            // 
            // strip_status
            // 
            this.strip_status.Items.AddRange(new ToolStripItem[] {
            this.Status_1,
            this.Status_2,
            this.Status_3,
            this.StatusBar,
            this.Status_4});
            this.strip_status.Location = new Point(0, 677);
            this.strip_status.Name = "strip_status";
            this.strip_status.Size = new Size(1104, 26);
            this.strip_status.SizingGrip = false;
            this.strip_status.TabIndex = 19;
            this.strip_status.Text = "statusStrip2";
            // 
            // Status_1
            // 
            this.Status_1.Font = new Font("Microsoft Sans Serif", 8F);
            this.Status_1.Name = "Status_1";
            this.Status_1.Size = new Size(242, 21);
            this.Status_1.Spring = true;
            this.Status_1.Text = "Oprávnění:";
            // 
            // Status_2
            // 
            this.Status_2.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Status_2.Name = "Status_2";
            this.Status_2.Size = new Size(242, 21);
            this.Status_2.Spring = true;
            this.Status_2.Text = "Stav:";
            // 
            // Status_3
            // 
            this.Status_3.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Status_3.Name = "Status_3";
            this.Status_3.Size = new Size(242, 21);
            this.Status_3.Spring = true;
            this.Status_3.Text = "Akce:";
            // 
            // StatusBar
            // 
            this.StatusBar.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new Size(116, 20);
            this.StatusBar.Style = ProgressBarStyle.Continuous;
            // 
            // Status_4
            // 
            this.Status_4.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Status_4.Name = "Status_4";
            this.Status_4.Size = new Size(242, 21);
            this.Status_4.Spring = true;
            this.Status_4.Text = "Nordwick Systems s.r.o.";
            // 
            // panel4
            // 
            this.panel4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel4.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(147)))));
            this.panel4.Controls.Add(this.label_about_main);
            this.panel4.Controls.Add(this.label_version_main);
            this.panel4.Location = new Point(0, 27);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(1104, 35);
            this.panel4.TabIndex = 51;
            // 
            // label_about_main
            // 
            this.label_about_main.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label_about_main.AutoSize = true;
            this.label_about_main.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(147)))));
            this.label_about_main.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_about_main.ForeColor = Color.White;
            this.label_about_main.Location = new Point(827, 5);
            this.label_about_main.Name = "label_about_main";
            this.label_about_main.Size = new Size(138, 24);
            this.label_about_main.TabIndex = 2;
            this.label_about_main.Text = "Průzkumník VZ";
            // 
            // label_version_main
            // 
            this.label_version_main.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label_version_main.AutoSize = true;
            this.label_version_main.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(147)))));
            this.label_version_main.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label_version_main.ForeColor = Color.White;
            this.label_version_main.Location = new Point(983, 11);
            this.label_version_main.Name = "label_version_main";
            this.label_version_main.Size = new Size(97, 17);
            this.label_version_main.TabIndex = 3;
            this.label_version_main.Text = "version: x.xx";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(15, 31);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(70, 60);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // menu_main
            // 
            this.menu_main.BackColor = SystemColors.Control;
            this.menu_main.Items.AddRange(new ToolStripItem[] {
            this.menu_1,
            this.menu_2,
            this.menu_3,
            this.menu_4,
            this.menu_5});
            this.menu_main.Location = new Point(0, 0);
            this.menu_main.Name = "menu_main";
            this.menu_main.Size = new Size(1104, 24);
            this.menu_main.TabIndex = 52;
            this.menu_main.Text = "menuStrip1";
            // 
            // menu_1
            // 
            this.menu_1.DropDownItems.AddRange(new ToolStripItem[] {
            this.menu_1_1});
            this.menu_1.Name = "menu_1";
            this.menu_1.Size = new Size(52, 20);
            this.menu_1.Text = "soubor";
            // 
            // menu_1_1
            // 
            this.menu_1_1.Name = "menu_1_1";
            this.menu_1_1.ShortcutKeys = ((Keys)((Keys.Alt | Keys.F4)));
            this.menu_1_1.Size = new Size(153, 22);
            this.menu_1_1.Text = "konec";
            this.menu_1_1.Click += new EventHandler(this.Close);
            // 
            // menu_2
            // 
            this.menu_2.DropDownItems.AddRange(new ToolStripItem[] {
            this.menu_2_1,
            this.menu_2_2,
            this.menu_2_3});
            this.menu_2.Name = "menu_2";
            this.menu_2.Size = new Size(56, 20);
            this.menu_2.Text = "uživatel";
            // 
            // menu_2_1
            // 
            this.menu_2_1.Name = "menu_2_1";
            this.menu_2_1.ShortcutKeys = ((Keys)((Keys.Control | Keys.L)));
            this.menu_2_1.Size = new Size(222, 22);
            this.menu_2_1.Text = "přihlášení";
            this.menu_2_1.Click += new EventHandler(this.Show_loginform);
            // 
            // menu_2_2
            // 
            this.menu_2_2.Name = "menu_2_2";
            this.menu_2_2.ShortcutKeys = ((Keys)((Keys.Control | Keys.W)));
            this.menu_2_2.Size = new Size(222, 22);
            this.menu_2_2.Text = "změnit heslo";
            this.menu_2_2.Click += new EventHandler(this.Show_passwordform);
            // 
            // menu_2_3
            // 
            this.menu_2_3.Name = "menu_2_3";
            this.menu_2_3.ShortcutKeys = ((Keys)((Keys.Control | Keys.U)));
            this.menu_2_3.Size = new Size(222, 22);
            this.menu_2_3.Text = "informace o uživateli";
            this.menu_2_3.Click += new EventHandler(this.Show_user_information);
            // 
            // menu_3
            // 
            this.menu_3.DropDownItems.AddRange(new ToolStripItem[] {
            this.menu_3_1,
            this.menu_3_2,
            this.menu_3_3,
            this.menu_3_4,
            this.menu_3_5});
            this.menu_3.Name = "menu_3";
            this.menu_3.Size = new Size(41, 20);
            this.menu_3.Text = "akce";
            // 
            // menu_3_1
            // 
            this.menu_3_1.Name = "menu_3_1";
            this.menu_3_1.ShortcutKeys = Keys.F5;
            this.menu_3_1.Size = new Size(213, 22);
            this.menu_3_1.Text = "připojit";
            this.menu_3_1.Click += new EventHandler(this.Creat_Connection);
            // 
            // menu_3_2
            // 
            this.menu_3_2.Name = "menu_3_2";
            this.menu_3_2.ShortcutKeys = ((Keys)((Keys.Control | Keys.B)));
            this.menu_3_2.Size = new Size(213, 22);
            this.menu_3_2.Text = "uložit seznam chyb";
            this.menu_3_2.Click += new EventHandler(this.Save_BugList);
            // 
            // menu_3_3
            // 
            this.menu_3_3.Name = "menu_3_3";
            this.menu_3_3.Size = new Size(213, 22);
            this.menu_3_3.Text = "smazat obrazovku";
            this.menu_3_3.Click += new EventHandler(this.Clear_screen);
            // 
            // menu_3_4
            // 
            this.menu_3_4.Name = "menu_3_4";
            this.menu_3_4.Size = new Size(213, 22);
            this.menu_3_4.Text = "otevřít COM";
            this.menu_3_4.Click += new EventHandler(this.Open_COM);
            // 
            // menu_3_5
            // 
            this.menu_3_5.Name = "menu_3_5";
            this.menu_3_5.Size = new Size(213, 22);
            this.menu_3_5.Text = "uzavřít COM";
            this.menu_3_5.Click += new EventHandler(this.Close_COM);
            // 
            // menu_4
            // 
            this.menu_4.DropDownItems.AddRange(new ToolStripItem[] {
            this.menu_4_1,
            this.menu_4_2});
            this.menu_4.Name = "menu_4";
            this.menu_4.Size = new Size(66, 20);
            this.menu_4.Text = "nastavení";
            // 
            // menu_4_1
            // 
            this.menu_4_1.DropDownItems.AddRange(new ToolStripItem[] {
            this.menu_4_1_1,
            this.menu_4_1_2,
            this.menu_4_1_3,
            this.menu_4_1_4,
            this.menu_4_1_5});
            this.menu_4_1.Name = "menu_4_1";
            this.menu_4_1.Size = new Size(126, 22);
            this.menu_4_1.Text = "jazyk";
            // 
            // menu_4_1_1
            // 
            this.menu_4_1_1.Name = "menu_4_1_1";
            this.menu_4_1_1.Size = new Size(140, 22);
            this.menu_4_1_1.Text = "čeština";
            // 
            // menu_4_1_2
            // 
            this.menu_4_1_2.Name = "menu_4_1_2";
            this.menu_4_1_2.Size = new Size(140, 22);
            this.menu_4_1_2.Text = "angličtina";
            // 
            // menu_4_1_3
            // 
            this.menu_4_1_3.Name = "menu_4_1_3";
            this.menu_4_1_3.Size = new Size(140, 22);
            this.menu_4_1_3.Text = "polština";
            // 
            // menu_4_1_4
            // 
            this.menu_4_1_4.Name = "menu_4_1_4";
            this.menu_4_1_4.Size = new Size(140, 22);
            this.menu_4_1_4.Text = "němčina";
            // 
            // menu_4_1_5
            // 
            this.menu_4_1_5.Name = "menu_4_1_5";
            this.menu_4_1_5.Size = new Size(140, 22);
            this.menu_4_1_5.Text = "maďarština";
            // 
            // menu_4_2
            // 
            this.menu_4_2.Name = "menu_4_2";
            this.menu_4_2.Size = new Size(126, 22);
            this.menu_4_2.Text = "Připojení";
            this.menu_4_2.Click += new EventHandler(this.Show_COM_settings);
            // 
            // menu_5
            // 
            this.menu_5.DropDownItems.AddRange(new ToolStripItem[] {
            this.menu_5_1,
            this.menu_5_2});
            this.menu_5.Name = "menu_5";
            this.menu_5.Size = new Size(67, 20);
            this.menu_5.Text = "nápověda";
            // 
            // menu_5_1
            // 
            this.menu_5_1.Name = "menu_5_1";
            this.menu_5_1.ShortcutKeys = Keys.F1;
            this.menu_5_1.Size = new Size(167, 22);
            this.menu_5_1.Text = "nápověda";
            this.menu_5_1.Click += new EventHandler(this.Open_Help);
            // 
            // menu_5_2
            // 
            this.menu_5_2.Name = "menu_5_2";
            this.menu_5_2.ShortcutKeys = ((Keys)((Keys.Control | Keys.A)));
            this.menu_5_2.Size = new Size(167, 22);
            this.menu_5_2.Text = "o aplikaci";
            this.menu_5_2.Click += new EventHandler(this.Show_about);
            // 
            // timer_receive_serial_port
            // 
            this.timer_receive_serial_port.Interval = 200;
            this.timer_receive_serial_port.Tick += new EventHandler(this.Check_new_bytes_from_serial_port);
            // 
            // serial_port
            // 
            this.serial_port.BaudRate = 921600;
            this.serial_port.PortName = "COM4";
            this.serial_port.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.New_Bytes_Serial_Port);
            // 
            // pictureBox_panel1
            // 
            this.pictureBox_panel1.BackColor = SystemColors.Control;
            this.pictureBox_panel1.ErrorImage = null;
            this.pictureBox_panel1.Location = new Point(0, 55);
            this.pictureBox_panel1.Name = "pictureBox_panel1";
            this.pictureBox_panel1.Size = new Size(130, 40);
            this.pictureBox_panel1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox_panel1.TabIndex = 55;
            this.pictureBox_panel1.TabStop = false;
            // 
            // imageList_panel
            // 
            this.imageList_panel.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_panel.ImageStream")));
            this.imageList_panel.TransparentColor = Color.Yellow;
            this.imageList_panel.Images.SetKeyName(0, "panel3.bmp");
            this.imageList_panel.Images.SetKeyName(1, "panel4.bmp");
            // 
            // timer_update_info
            // 
            this.timer_update_info.Enabled = true;
            this.timer_update_info.Interval = 125;
            this.timer_update_info.Tick += new EventHandler(this.Update_info);
            // 
            // label_device_name
            // 
            this.label_device_name.Anchor = AnchorStyles.Top;
            this.label_device_name.AutoSize = true;
            this.label_device_name.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_device_name.Location = new Point(18, 48);
            this.label_device_name.Name = "label_device_name";
            this.label_device_name.Size = new Size(61, 17);
            this.label_device_name.TabIndex = 63;
            this.label_device_name.Text = "zařízení:";
            // 
            // label_unit_name
            // 
            this.label_unit_name.Anchor = AnchorStyles.Top;
            this.label_unit_name.AutoSize = true;
            this.label_unit_name.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_unit_name.Location = new Point(18, 68);
            this.label_unit_name.Name = "label_unit_name";
            this.label_unit_name.Size = new Size(66, 17);
            this.label_unit_name.TabIndex = 64;
            this.label_unit_name.Text = "jednotka:";
            // 
            // label_unit_subsystem
            // 
            this.label_unit_subsystem.Anchor = AnchorStyles.Top;
            this.label_unit_subsystem.AutoSize = true;
            this.label_unit_subsystem.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_unit_subsystem.Location = new Point(18, 88);
            this.label_unit_subsystem.Name = "label_unit_subsystem";
            this.label_unit_subsystem.Size = new Size(79, 17);
            this.label_unit_subsystem.TabIndex = 65;
            this.label_unit_subsystem.Text = "subsystém:";
            // 
            // tabPage_info
            // 
            this.tabPage_info.BackColor = SystemColors.Window;
            this.tabPage_info.Controls.Add(this.TextBox_CH3);
            this.tabPage_info.Controls.Add(this.TextBox_CH4);
            this.tabPage_info.Controls.Add(this.TextBox_CH7);
            this.tabPage_info.Controls.Add(this.label_CH7);
            this.tabPage_info.Controls.Add(this.label_CH4);
            this.tabPage_info.Controls.Add(this.label_CH3);
            this.tabPage_info.Controls.Add(this.label_CH2);
            this.tabPage_info.Controls.Add(this.TextBox_CH2);
            this.tabPage_info.Controls.Add(this.label_unit_information);
            this.tabPage_info.Controls.Add(this.panel_info);
            this.tabPage_info.Controls.Add(this.label_unit_subsystem);
            this.tabPage_info.Controls.Add(this.Text_Box_Info);
            this.tabPage_info.Controls.Add(this.label_unit_name);
            this.tabPage_info.Controls.Add(this.label_device_name);
            this.tabPage_info.Location = new Point(4, 22);
            this.tabPage_info.Name = "tabPage_info";
            this.tabPage_info.Size = new Size(1088, 546);
            this.tabPage_info.TabIndex = 2;
            this.tabPage_info.Text = "informace";
            // 
            // TextBox_CH3
            // 
            this.TextBox_CH3.Anchor = AnchorStyles.Top;
            this.TextBox_CH3.BackColor = Color.Black;
            this.TextBox_CH3.BorderStyle = BorderStyle.None;
            this.TextBox_CH3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.TextBox_CH3.ForeColor = Color.Red;
            this.TextBox_CH3.ImeMode = ImeMode.NoControl;
            this.TextBox_CH3.Location = new Point(284, 405);
            this.TextBox_CH3.Multiline = true;
            this.TextBox_CH3.Name = "TextBox_CH3";
            this.TextBox_CH3.ReadOnly = true;
            this.TextBox_CH3.ScrollBars = ScrollBars.Vertical;
            this.TextBox_CH3.Size = new Size(250, 124);
            this.TextBox_CH3.TabIndex = 87;
            this.TextBox_CH3.TabStop = false;
            // 
            // TextBox_CH4
            // 
            this.TextBox_CH4.Anchor = AnchorStyles.Top;
            this.TextBox_CH4.BackColor = Color.Black;
            this.TextBox_CH4.BorderStyle = BorderStyle.None;
            this.TextBox_CH4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.TextBox_CH4.ForeColor = Color.Red;
            this.TextBox_CH4.ImeMode = ImeMode.NoControl;
            this.TextBox_CH4.Location = new Point(547, 405);
            this.TextBox_CH4.Multiline = true;
            this.TextBox_CH4.Name = "TextBox_CH4";
            this.TextBox_CH4.ReadOnly = true;
            this.TextBox_CH4.ScrollBars = ScrollBars.Vertical;
            this.TextBox_CH4.Size = new Size(250, 124);
            this.TextBox_CH4.TabIndex = 86;
            this.TextBox_CH4.TabStop = false;
            // 
            // TextBox_CH7
            // 
            this.TextBox_CH7.Anchor = AnchorStyles.Top;
            this.TextBox_CH7.BackColor = Color.Black;
            this.TextBox_CH7.BorderStyle = BorderStyle.None;
            this.TextBox_CH7.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.TextBox_CH7.ForeColor = Color.Red;
            this.TextBox_CH7.ImeMode = ImeMode.NoControl;
            this.TextBox_CH7.Location = new Point(810, 405);
            this.TextBox_CH7.Multiline = true;
            this.TextBox_CH7.Name = "TextBox_CH7";
            this.TextBox_CH7.ReadOnly = true;
            this.TextBox_CH7.ScrollBars = ScrollBars.Vertical;
            this.TextBox_CH7.Size = new Size(250, 124);
            this.TextBox_CH7.TabIndex = 85;
            this.TextBox_CH7.TabStop = false;
            // 
            // label_CH7
            // 
            this.label_CH7.Anchor = AnchorStyles.Top;
            this.label_CH7.AutoSize = true;
            this.label_CH7.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_CH7.Location = new Point(807, 386);
            this.label_CH7.Name = "label_CH7";
            this.label_CH7.Size = new Size(130, 16);
            this.label_CH7.TabIndex = 84;
            this.label_CH7.Text = "CH 7 - USB/I2C Error";
            // 
            // label_CH4
            // 
            this.label_CH4.Anchor = AnchorStyles.Top;
            this.label_CH4.AutoSize = true;
            this.label_CH4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_CH4.Location = new Point(544, 386);
            this.label_CH4.Name = "label_CH4";
            this.label_CH4.Size = new Size(79, 16);
            this.label_CH4.TabIndex = 83;
            this.label_CH4.Text = "CH 4 - DIAG";
            // 
            // label_CH3
            // 
            this.label_CH3.Anchor = AnchorStyles.Top;
            this.label_CH3.AutoSize = true;
            this.label_CH3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_CH3.Location = new Point(281, 386);
            this.label_CH3.Name = "label_CH3";
            this.label_CH3.Size = new Size(74, 16);
            this.label_CH3.TabIndex = 82;
            this.label_CH3.Text = "CH 3 - FAIL";
            // 
            // label_CH2
            // 
            this.label_CH2.Anchor = AnchorStyles.Top;
            this.label_CH2.AutoSize = true;
            this.label_CH2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_CH2.Location = new Point(18, 386);
            this.label_CH2.Name = "label_CH2";
            this.label_CH2.Size = new Size(74, 16);
            this.label_CH2.TabIndex = 77;
            this.label_CH2.Text = "CH 2 - LOG";
            // 
            // TextBox_CH2
            // 
            this.TextBox_CH2.Anchor = AnchorStyles.Top;
            this.TextBox_CH2.BackColor = Color.Black;
            this.TextBox_CH2.BorderStyle = BorderStyle.None;
            this.TextBox_CH2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.TextBox_CH2.ForeColor = Color.Red;
            this.TextBox_CH2.ImeMode = ImeMode.NoControl;
            this.TextBox_CH2.Location = new Point(21, 405);
            this.TextBox_CH2.Multiline = true;
            this.TextBox_CH2.Name = "TextBox_CH2";
            this.TextBox_CH2.ReadOnly = true;
            this.TextBox_CH2.ScrollBars = ScrollBars.Vertical;
            this.TextBox_CH2.Size = new Size(250, 124);
            this.TextBox_CH2.TabIndex = 76;
            this.TextBox_CH2.TabStop = false;
            // 
            // label_unit_information
            // 
            this.label_unit_information.Anchor = AnchorStyles.Top;
            this.label_unit_information.AutoSize = true;
            this.label_unit_information.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label_unit_information.Location = new Point(18, 18);
            this.label_unit_information.Name = "label_unit_information";
            this.label_unit_information.Size = new Size(160, 17);
            this.label_unit_information.TabIndex = 75;
            this.label_unit_information.Text = "informace o jednotce";
            // 
            // panel_info
            // 
            this.panel_info.Anchor = AnchorStyles.Top;
            this.panel_info.Controls.Add(this.label_ct_Recovery);
            this.panel_info.Controls.Add(this.label_ack_count);
            this.panel_info.Controls.Add(this.label_information);
            this.panel_info.Controls.Add(this.label_error);
            this.panel_info.Controls.Add(this.label_data_length);
            this.panel_info.Controls.Add(this.label_df1_frame_error);
            this.panel_info.Controls.Add(this.label_garbagge);
            this.panel_info.Controls.Add(this.label_count_received_bytes);
            this.panel_info.Controls.Add(this.label_corrupted_frame);
            this.panel_info.Location = new Point(331, 3);
            this.panel_info.Name = "panel_info";
            this.panel_info.Size = new Size(731, 133);
            this.panel_info.TabIndex = 74;
            // 
            // label_ct_Recovery
            // 
            this.label_ct_Recovery.AutoSize = true;
            this.label_ct_Recovery.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_ct_Recovery.Location = new Point(491, 49);
            this.label_ct_Recovery.Name = "label_ct_Recovery";
            this.label_ct_Recovery.Size = new Size(70, 16);
            this.label_ct_Recovery.TabIndex = 76;
            this.label_ct_Recovery.Text = "Recovery:";
            // 
            // label_ack_count
            // 
            this.label_ack_count.AutoSize = true;
            this.label_ack_count.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_ack_count.Location = new Point(271, 107);
            this.label_ack_count.Name = "label_ack_count";
            this.label_ack_count.Size = new Size(75, 16);
            this.label_ack_count.TabIndex = 75;
            this.label_ack_count.Text = "ACK count: ";
            // 
            // label_information
            // 
            this.label_information.AutoSize = true;
            this.label_information.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label_information.Location = new Point(271, 15);
            this.label_information.Name = "label_information";
            this.label_information.Size = new Size(119, 17);
            this.label_information.TabIndex = 74;
            this.label_information.Text = "INFORMATION:";
            // 
            // label_error
            // 
            this.label_error.AutoSize = true;
            this.label_error.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label_error.Location = new Point(21, 15);
            this.label_error.Name = "label_error";
            this.label_error.Size = new Size(68, 17);
            this.label_error.TabIndex = 73;
            this.label_error.Text = "ERROR:";
            // 
            // label_data_length
            // 
            this.label_data_length.AutoSize = true;
            this.label_data_length.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_data_length.Location = new Point(271, 78);
            this.label_data_length.Name = "label_data_length";
            this.label_data_length.Size = new Size(79, 16);
            this.label_data_length.TabIndex = 72;
            this.label_data_length.Text = "Data length:";
            // 
            // label_df1_frame_error
            // 
            this.label_df1_frame_error.AutoSize = true;
            this.label_df1_frame_error.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_df1_frame_error.Location = new Point(21, 78);
            this.label_df1_frame_error.Name = "label_df1_frame_error";
            this.label_df1_frame_error.Size = new Size(55, 16);
            this.label_df1_frame_error.TabIndex = 68;
            this.label_df1_frame_error.Text = "DF1 err:";
            // 
            // label_garbagge
            // 
            this.label_garbagge.AutoSize = true;
            this.label_garbagge.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_garbagge.Location = new Point(21, 49);
            this.label_garbagge.Name = "label_garbagge";
            this.label_garbagge.Size = new Size(73, 16);
            this.label_garbagge.TabIndex = 70;
            this.label_garbagge.Text = "Garbagge:";
            // 
            // label_count_received_bytes
            // 
            this.label_count_received_bytes.AutoSize = true;
            this.label_count_received_bytes.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_count_received_bytes.Location = new Point(271, 49);
            this.label_count_received_bytes.Name = "label_count_received_bytes";
            this.label_count_received_bytes.Size = new Size(137, 16);
            this.label_count_received_bytes.TabIndex = 58;
            this.label_count_received_bytes.Text = "Count received bytes:";
            // 
            // label_corrupted_frame
            // 
            this.label_corrupted_frame.AutoSize = true;
            this.label_corrupted_frame.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_corrupted_frame.Location = new Point(21, 107);
            this.label_corrupted_frame.Name = "label_corrupted_frame";
            this.label_corrupted_frame.Size = new Size(107, 16);
            this.label_corrupted_frame.TabIndex = 71;
            this.label_corrupted_frame.Text = "Corrupted frame:";
            // 
            // Text_Box_Info
            // 
            this.Text_Box_Info.Anchor = AnchorStyles.Top;
            this.Text_Box_Info.BackColor = Color.Black;
            this.Text_Box_Info.BorderStyle = BorderStyle.None;
            this.Text_Box_Info.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Text_Box_Info.ForeColor = Color.White;
            this.Text_Box_Info.ImeMode = ImeMode.NoControl;
            this.Text_Box_Info.Location = new Point(21, 142);
            this.Text_Box_Info.Multiline = true;
            this.Text_Box_Info.Name = "Text_Box_Info";
            this.Text_Box_Info.ReadOnly = true;
            this.Text_Box_Info.ScrollBars = ScrollBars.Vertical;
            this.Text_Box_Info.Size = new Size(1041, 228);
            this.Text_Box_Info.TabIndex = 72;
            this.Text_Box_Info.TabStop = false;
            // 
            // tabPage_browser
            // 
            this.tabPage_browser.BackColor = SystemColors.Window;
            this.tabPage_browser.Controls.Add(this.panel_Terminal);
            this.tabPage_browser.Controls.Add(this.panel_admin_button);
            this.tabPage_browser.Controls.Add(this.label_without_authorization_browser);
            this.tabPage_browser.Location = new Point(4, 22);
            this.tabPage_browser.Name = "tabPage_browser";
            this.tabPage_browser.Padding = new Padding(3);
            this.tabPage_browser.Size = new Size(1088, 546);
            this.tabPage_browser.TabIndex = 0;
            this.tabPage_browser.Text = "administrátor";
            // 
            // panel_Terminal
            // 
            this.panel_Terminal.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel_Terminal.BackColor = Color.WhiteSmoke;
            this.panel_Terminal.BorderStyle = BorderStyle.FixedSingle;
            this.panel_Terminal.Controls.Add(this.label_line1);
            this.panel_Terminal.Controls.Add(this.pictureBox_down);
            this.panel_Terminal.Controls.Add(this.label_line2);
            this.panel_Terminal.Controls.Add(this.pictureBox_up);
            this.panel_Terminal.Controls.Add(this.label_line3);
            this.panel_Terminal.Controls.Add(this.label_line4);
            this.panel_Terminal.Controls.Add(this.label_line26);
            this.panel_Terminal.Controls.Add(this.label_line5);
            this.panel_Terminal.Controls.Add(this.label_line25);
            this.panel_Terminal.Controls.Add(this.label_line6);
            this.panel_Terminal.Controls.Add(this.label_line24);
            this.panel_Terminal.Controls.Add(this.label_line7);
            this.panel_Terminal.Controls.Add(this.label_line23);
            this.panel_Terminal.Controls.Add(this.label_line8);
            this.panel_Terminal.Controls.Add(this.label_line22);
            this.panel_Terminal.Controls.Add(this.label_line9);
            this.panel_Terminal.Controls.Add(this.label_line21);
            this.panel_Terminal.Controls.Add(this.label_line10);
            this.panel_Terminal.Controls.Add(this.label_line20);
            this.panel_Terminal.Controls.Add(this.label_line11);
            this.panel_Terminal.Controls.Add(this.label_line19);
            this.panel_Terminal.Controls.Add(this.label_line12);
            this.panel_Terminal.Controls.Add(this.label_line18);
            this.panel_Terminal.Controls.Add(this.label_line13);
            this.panel_Terminal.Controls.Add(this.label_line17);
            this.panel_Terminal.Controls.Add(this.label_line14);
            this.panel_Terminal.Controls.Add(this.label_line16);
            this.panel_Terminal.Controls.Add(this.label_line15);
            this.panel_Terminal.Location = new Point(4, 7);
            this.panel_Terminal.Name = "panel_Terminal";
            this.panel_Terminal.Size = new Size(950, 531);
            this.panel_Terminal.TabIndex = 13;
            this.panel_Terminal.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line1
            // 
            this.label_line1.AutoSize = true;
            this.label_line1.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line1.Location = new Point(14, 9);
            this.label_line1.Name = "label_line1";
            this.label_line1.Size = new Size(13, 13);
            this.label_line1.TabIndex = 0;
            this.label_line1.Text = "1";
            this.label_line1.Click += new EventHandler(this.Focus_to_button);
            // 
            // pictureBox_down
            // 
            this.pictureBox_down.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.pictureBox_down.BackColor = Color.Transparent;
            this.pictureBox_down.Location = new Point(905, 485);
            this.pictureBox_down.Name = "pictureBox_down";
            this.pictureBox_down.Size = new Size(40, 40);
            this.pictureBox_down.TabIndex = 28;
            this.pictureBox_down.TabStop = false;
            this.pictureBox_down.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line2
            // 
            this.label_line2.AutoSize = true;
            this.label_line2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line2.Location = new Point(14, 27);
            this.label_line2.Name = "label_line2";
            this.label_line2.Size = new Size(14, 15);
            this.label_line2.TabIndex = 0;
            this.label_line2.Text = "2";
            this.label_line2.Click += new EventHandler(this.Focus_to_button);
            // 
            // pictureBox_up
            // 
            this.pictureBox_up.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pictureBox_up.BackColor = Color.Transparent;
            this.pictureBox_up.Location = new Point(905, 2);
            this.pictureBox_up.Name = "pictureBox_up";
            this.pictureBox_up.Size = new Size(40, 40);
            this.pictureBox_up.TabIndex = 27;
            this.pictureBox_up.TabStop = false;
            this.pictureBox_up.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line3
            // 
            this.label_line3.AutoSize = true;
            this.label_line3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line3.Location = new Point(14, 47);
            this.label_line3.Name = "label_line3";
            this.label_line3.Size = new Size(14, 15);
            this.label_line3.TabIndex = 0;
            this.label_line3.Text = "3";
            this.label_line3.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line4
            // 
            this.label_line4.AutoSize = true;
            this.label_line4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line4.Location = new Point(14, 67);
            this.label_line4.Name = "label_line4";
            this.label_line4.Size = new Size(14, 15);
            this.label_line4.TabIndex = 0;
            this.label_line4.Text = "4";
            this.label_line4.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line26
            // 
            this.label_line26.AutoSize = true;
            this.label_line26.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line26.Location = new Point(14, 509);
            this.label_line26.Name = "label_line26";
            this.label_line26.Size = new Size(21, 15);
            this.label_line26.TabIndex = 25;
            this.label_line26.Text = "26";
            this.label_line26.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line5
            // 
            this.label_line5.AutoSize = true;
            this.label_line5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line5.Location = new Point(14, 87);
            this.label_line5.Name = "label_line5";
            this.label_line5.Size = new Size(14, 15);
            this.label_line5.TabIndex = 0;
            this.label_line5.Text = "5";
            this.label_line5.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line25
            // 
            this.label_line25.AutoSize = true;
            this.label_line25.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line25.Location = new Point(14, 489);
            this.label_line25.Name = "label_line25";
            this.label_line25.Size = new Size(21, 15);
            this.label_line25.TabIndex = 0;
            this.label_line25.Text = "25";
            this.label_line25.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line6
            // 
            this.label_line6.AutoSize = true;
            this.label_line6.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line6.Location = new Point(14, 107);
            this.label_line6.Name = "label_line6";
            this.label_line6.Size = new Size(14, 15);
            this.label_line6.TabIndex = 0;
            this.label_line6.Text = "6";
            this.label_line6.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line24
            // 
            this.label_line24.AutoSize = true;
            this.label_line24.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line24.Location = new Point(14, 469);
            this.label_line24.Name = "label_line24";
            this.label_line24.Size = new Size(21, 15);
            this.label_line24.TabIndex = 0;
            this.label_line24.Text = "24";
            this.label_line24.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line7
            // 
            this.label_line7.AutoSize = true;
            this.label_line7.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line7.Location = new Point(14, 127);
            this.label_line7.Name = "label_line7";
            this.label_line7.Size = new Size(14, 15);
            this.label_line7.TabIndex = 0;
            this.label_line7.Text = "7";
            this.label_line7.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line23
            // 
            this.label_line23.AutoSize = true;
            this.label_line23.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line23.Location = new Point(14, 449);
            this.label_line23.Name = "label_line23";
            this.label_line23.Size = new Size(21, 15);
            this.label_line23.TabIndex = 0;
            this.label_line23.Text = "23";
            this.label_line23.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line8
            // 
            this.label_line8.AutoSize = true;
            this.label_line8.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line8.Location = new Point(14, 147);
            this.label_line8.Name = "label_line8";
            this.label_line8.Size = new Size(14, 15);
            this.label_line8.TabIndex = 0;
            this.label_line8.Text = "8";
            this.label_line8.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line22
            // 
            this.label_line22.AutoSize = true;
            this.label_line22.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line22.Location = new Point(14, 429);
            this.label_line22.Name = "label_line22";
            this.label_line22.Size = new Size(21, 15);
            this.label_line22.TabIndex = 0;
            this.label_line22.Text = "22";
            this.label_line22.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line9
            // 
            this.label_line9.AutoSize = true;
            this.label_line9.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line9.Location = new Point(14, 167);
            this.label_line9.Name = "label_line9";
            this.label_line9.Size = new Size(14, 15);
            this.label_line9.TabIndex = 0;
            this.label_line9.Text = "9";
            this.label_line9.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line21
            // 
            this.label_line21.AutoSize = true;
            this.label_line21.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line21.Location = new Point(14, 409);
            this.label_line21.Name = "label_line21";
            this.label_line21.Size = new Size(21, 15);
            this.label_line21.TabIndex = 0;
            this.label_line21.Text = "21";
            this.label_line21.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line10
            // 
            this.label_line10.AutoSize = true;
            this.label_line10.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line10.Location = new Point(14, 187);
            this.label_line10.Name = "label_line10";
            this.label_line10.Size = new Size(21, 15);
            this.label_line10.TabIndex = 0;
            this.label_line10.Text = "10";
            this.label_line10.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line20
            // 
            this.label_line20.AutoSize = true;
            this.label_line20.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line20.Location = new Point(14, 389);
            this.label_line20.Name = "label_line20";
            this.label_line20.Size = new Size(21, 15);
            this.label_line20.TabIndex = 0;
            this.label_line20.Text = "20";
            this.label_line20.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line11
            // 
            this.label_line11.AutoSize = true;
            this.label_line11.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line11.Location = new Point(14, 207);
            this.label_line11.Name = "label_line11";
            this.label_line11.Size = new Size(24, 17);
            this.label_line11.TabIndex = 0;
            this.label_line11.Text = "11";
            this.label_line11.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line19
            // 
            this.label_line19.AutoSize = true;
            this.label_line19.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line19.Location = new Point(14, 369);
            this.label_line19.Name = "label_line19";
            this.label_line19.Size = new Size(21, 15);
            this.label_line19.TabIndex = 0;
            this.label_line19.Text = "19";
            this.label_line19.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line12
            // 
            this.label_line12.AutoSize = true;
            this.label_line12.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line12.Location = new Point(14, 229);
            this.label_line12.Name = "label_line12";
            this.label_line12.Size = new Size(21, 15);
            this.label_line12.TabIndex = 0;
            this.label_line12.Text = "12";
            this.label_line12.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line18
            // 
            this.label_line18.AutoSize = true;
            this.label_line18.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line18.Location = new Point(14, 349);
            this.label_line18.Name = "label_line18";
            this.label_line18.Size = new Size(21, 15);
            this.label_line18.TabIndex = 0;
            this.label_line18.Text = "18";
            this.label_line18.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line13
            // 
            this.label_line13.AutoSize = true;
            this.label_line13.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line13.Location = new Point(14, 249);
            this.label_line13.Name = "label_line13";
            this.label_line13.Size = new Size(21, 15);
            this.label_line13.TabIndex = 0;
            this.label_line13.Text = "13";
            this.label_line13.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line17
            // 
            this.label_line17.AutoSize = true;
            this.label_line17.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line17.Location = new Point(14, 329);
            this.label_line17.Name = "label_line17";
            this.label_line17.Size = new Size(21, 15);
            this.label_line17.TabIndex = 0;
            this.label_line17.Text = "17";
            this.label_line17.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line14
            // 
            this.label_line14.AutoSize = true;
            this.label_line14.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line14.Location = new Point(14, 269);
            this.label_line14.Name = "label_line14";
            this.label_line14.Size = new Size(21, 15);
            this.label_line14.TabIndex = 0;
            this.label_line14.Text = "14";
            this.label_line14.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line16
            // 
            this.label_line16.AutoSize = true;
            this.label_line16.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line16.Location = new Point(14, 309);
            this.label_line16.Name = "label_line16";
            this.label_line16.Size = new Size(21, 15);
            this.label_line16.TabIndex = 0;
            this.label_line16.Text = "16";
            this.label_line16.Click += new EventHandler(this.Focus_to_button);
            // 
            // label_line15
            // 
            this.label_line15.AutoSize = true;
            this.label_line15.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_line15.Location = new Point(14, 289);
            this.label_line15.Name = "label_line15";
            this.label_line15.Size = new Size(21, 15);
            this.label_line15.TabIndex = 0;
            this.label_line15.Text = "15";
            this.label_line15.Click += new EventHandler(this.Focus_to_button);
            // 
            // panel_admin_button
            // 
            this.panel_admin_button.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.panel_admin_button.BackColor = Color.White;
            this.panel_admin_button.Controls.Add(this.button_connect);
            this.panel_admin_button.Controls.Add(this.button_ch_B);
            this.panel_admin_button.Controls.Add(this.button_ch_A);
            this.panel_admin_button.Controls.Add(this.button_up);
            this.panel_admin_button.Controls.Add(this.button_down);
            this.panel_admin_button.Controls.Add(this.button_edit);
            this.panel_admin_button.Controls.Add(this.button_enter);
            this.panel_admin_button.Controls.Add(this.button_next_page);
            this.panel_admin_button.Controls.Add(this.button_esc);
            this.panel_admin_button.Controls.Add(this.button_prev_page);
            this.panel_admin_button.Controls.Add(this.button_refresh);
            this.panel_admin_button.Location = new Point(962, 7);
            this.panel_admin_button.Name = "panel_admin_button";
            this.panel_admin_button.Size = new Size(120, 532);
            this.panel_admin_button.TabIndex = 12;
            // 
            // button_connect
            // 
            this.button_connect.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_connect.BackgroundImageLayout = ImageLayout.Center;
            this.button_connect.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_connect.Location = new Point(10, 484);
            this.button_connect.Name = "button_connect";
            this.button_connect.Size = new Size(100, 30);
            this.button_connect.TabIndex = 13;
            this.button_connect.TabStop = false;
            this.button_connect.Text = "připojit";
            this.button_connect.UseVisualStyleBackColor = true;
            this.button_connect.Click += new EventHandler(this.Creat_Connection);
            // 
            // button_ch_B
            // 
            this.button_ch_B.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_ch_B.BackgroundImageLayout = ImageLayout.Center;
            this.button_ch_B.Enabled = false;
            this.button_ch_B.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_ch_B.Location = new Point(10, 437);
            this.button_ch_B.Name = "button_ch_B";
            this.button_ch_B.Size = new Size(100, 30);
            this.button_ch_B.TabIndex = 12;
            this.button_ch_B.TabStop = false;
            this.button_ch_B.Text = "kanál B";
            this.button_ch_B.UseVisualStyleBackColor = true;
            this.button_ch_B.Click += new EventHandler(this.ChannelB);
            this.button_ch_B.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Set_input_keys);
            // 
            // button_ch_A
            // 
            this.button_ch_A.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_ch_A.BackgroundImageLayout = ImageLayout.Center;
            this.button_ch_A.Enabled = false;
            this.button_ch_A.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_ch_A.Location = new Point(10, 390);
            this.button_ch_A.Name = "button_ch_A";
            this.button_ch_A.Size = new Size(100, 30);
            this.button_ch_A.TabIndex = 11;
            this.button_ch_A.TabStop = false;
            this.button_ch_A.Text = "kanál A";
            this.button_ch_A.UseVisualStyleBackColor = true;
            this.button_ch_A.Click += new EventHandler(this.ChannelA);
            this.button_ch_A.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Set_input_keys);
            // 
            // button_up
            // 
            this.button_up.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_up.BackgroundImageLayout = ImageLayout.Center;
            this.button_up.Enabled = false;
            this.button_up.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_up.Location = new Point(10, 61);
            this.button_up.Name = "button_up";
            this.button_up.Size = new Size(100, 30);
            this.button_up.TabIndex = 2;
            this.button_up.TabStop = false;
            this.button_up.Text = "nahoru";
            this.button_up.UseVisualStyleBackColor = true;
            this.button_up.Click += new EventHandler(this.Up_line);
            this.button_up.KeyDown += new KeyEventHandler(this.Check_Key_In_Terminal);
            this.button_up.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Set_input_keys);
            // 
            // button_down
            // 
            this.button_down.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_down.BackgroundImageLayout = ImageLayout.Center;
            this.button_down.Enabled = false;
            this.button_down.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_down.Location = new Point(10, 108);
            this.button_down.Name = "button_down";
            this.button_down.Size = new Size(100, 30);
            this.button_down.TabIndex = 3;
            this.button_down.TabStop = false;
            this.button_down.Text = "dolů";
            this.button_down.UseVisualStyleBackColor = true;
            this.button_down.Click += new EventHandler(this.Down_line);
            this.button_down.KeyDown += new KeyEventHandler(this.Check_Key_In_Terminal);
            this.button_down.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Set_input_keys);
            // 
            // button_edit
            // 
            this.button_edit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_edit.BackgroundImageLayout = ImageLayout.Center;
            this.button_edit.Enabled = false;
            this.button_edit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_edit.Location = new Point(10, 343);
            this.button_edit.Name = "button_edit";
            this.button_edit.Size = new Size(100, 30);
            this.button_edit.TabIndex = 10;
            this.button_edit.TabStop = false;
            this.button_edit.Text = "editovat";
            this.button_edit.UseVisualStyleBackColor = true;
            this.button_edit.Click += new EventHandler(this.Edit);
            this.button_edit.KeyDown += new KeyEventHandler(this.Check_Key_In_Terminal);
            this.button_edit.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Set_input_keys);
            // 
            // button_enter
            // 
            this.button_enter.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_enter.BackgroundImageLayout = ImageLayout.Center;
            this.button_enter.Enabled = false;
            this.button_enter.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_enter.Location = new Point(10, 155);
            this.button_enter.Name = "button_enter";
            this.button_enter.Size = new Size(100, 30);
            this.button_enter.TabIndex = 4;
            this.button_enter.TabStop = false;
            this.button_enter.Text = "vstoupit";
            this.button_enter.UseVisualStyleBackColor = true;
            this.button_enter.Click += new EventHandler(this.Click_Enter);
            this.button_enter.KeyDown += new KeyEventHandler(this.Check_Key_In_Terminal);
            this.button_enter.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Set_input_keys);
            // 
            // button_next_page
            // 
            this.button_next_page.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_next_page.BackgroundImageLayout = ImageLayout.Center;
            this.button_next_page.Enabled = false;
            this.button_next_page.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_next_page.Location = new Point(10, 296);
            this.button_next_page.Name = "button_next_page";
            this.button_next_page.Size = new Size(100, 30);
            this.button_next_page.TabIndex = 9;
            this.button_next_page.TabStop = false;
            this.button_next_page.Text = "další";
            this.button_next_page.UseVisualStyleBackColor = true;
            this.button_next_page.Click += new EventHandler(this.Page_down);
            this.button_next_page.KeyDown += new KeyEventHandler(this.Check_Key_In_Terminal);
            this.button_next_page.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Set_input_keys);
            // 
            // button_esc
            // 
            this.button_esc.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_esc.BackgroundImageLayout = ImageLayout.Center;
            this.button_esc.Enabled = false;
            this.button_esc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_esc.Location = new Point(10, 202);
            this.button_esc.Name = "button_esc";
            this.button_esc.Size = new Size(100, 30);
            this.button_esc.TabIndex = 5;
            this.button_esc.TabStop = false;
            this.button_esc.Text = "zpět";
            this.button_esc.UseVisualStyleBackColor = true;
            this.button_esc.Click += new EventHandler(this.Escape);
            this.button_esc.KeyDown += new KeyEventHandler(this.Check_Key_In_Terminal);
            this.button_esc.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Set_input_keys);
            // 
            // button_prev_page
            // 
            this.button_prev_page.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_prev_page.BackgroundImageLayout = ImageLayout.Center;
            this.button_prev_page.Enabled = false;
            this.button_prev_page.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_prev_page.Location = new Point(10, 249);
            this.button_prev_page.Name = "button_prev_page";
            this.button_prev_page.Size = new Size(100, 30);
            this.button_prev_page.TabIndex = 8;
            this.button_prev_page.TabStop = false;
            this.button_prev_page.Text = "předchozí";
            this.button_prev_page.UseVisualStyleBackColor = true;
            this.button_prev_page.Click += new EventHandler(this.Page_up);
            this.button_prev_page.KeyDown += new KeyEventHandler(this.Check_Key_In_Terminal);
            this.button_prev_page.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Set_input_keys);
            // 
            // button_refresh
            // 
            this.button_refresh.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_refresh.BackgroundImageLayout = ImageLayout.Center;
            this.button_refresh.Enabled = false;
            this.button_refresh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_refresh.Location = new Point(10, 14);
            this.button_refresh.Name = "button_refresh";
            this.button_refresh.Size = new Size(100, 30);
            this.button_refresh.TabIndex = 6;
            this.button_refresh.TabStop = false;
            this.button_refresh.Text = "obnovit";
            this.button_refresh.UseVisualStyleBackColor = true;
            this.button_refresh.Click += new EventHandler(this.Refresh);
            this.button_refresh.KeyDown += new KeyEventHandler(this.Check_Key_In_Terminal);
            this.button_refresh.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Set_input_keys);
            // 
            // label_without_authorization_browser
            // 
            this.label_without_authorization_browser.AutoSize = true;
            this.label_without_authorization_browser.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label_without_authorization_browser.Location = new Point(18, 18);
            this.label_without_authorization_browser.Name = "label_without_authorization_browser";
            this.label_without_authorization_browser.Size = new Size(80, 17);
            this.label_without_authorization_browser.TabIndex = 11;
            this.label_without_authorization_browser.Text = "oprávnění";
            // 
            // tabControl_browser
            // 
            this.tabControl_browser.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tabControl_browser.Controls.Add(this.tabPage_user);
            this.tabControl_browser.Controls.Add(this.tabPage_browser);
            this.tabControl_browser.Controls.Add(this.tabPage_info);
            this.tabControl_browser.Location = new Point(5, 101);
            this.tabControl_browser.Name = "tabControl_browser";
            this.tabControl_browser.SelectedIndex = 0;
            this.tabControl_browser.Size = new Size(1096, 572);
            this.tabControl_browser.TabIndex = 61;
            this.tabControl_browser.TabStop = false;
            this.tabControl_browser.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Set_input_keys);
            // 
            // tabPage_user
            // 
            this.tabPage_user.BackColor = SystemColors.Window;
            this.tabPage_user.Controls.Add(this.label_users_connect);
            this.tabPage_user.Controls.Add(this.panel_edit_item);
            this.tabPage_user.Controls.Add(this.label_page_index);
            this.tabPage_user.Controls.Add(this.pictureBox_cursor);
            this.tabPage_user.Controls.Add(this.button_users_connect);
            this.tabPage_user.Controls.Add(this.panel_user_button);
            this.tabPage_user.Controls.Add(this.label_admin_gui);
            this.tabPage_user.Controls.Add(this.treeView_guide);
            this.tabPage_user.Controls.Add(this.dataGridView_Users_GUI);
            this.tabPage_user.Location = new Point(4, 22);
            this.tabPage_user.Name = "tabPage_user";
            this.tabPage_user.Size = new Size(1088, 546);
            this.tabPage_user.TabIndex = 3;
            this.tabPage_user.Text = "průzkumník";
            // 
            // label_users_connect
            // 
            this.label_users_connect.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label_users_connect.AutoSize = true;
            this.label_users_connect.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_users_connect.Location = new Point(990, 458);
            this.label_users_connect.Name = "label_users_connect";
            this.label_users_connect.Size = new Size(50, 17);
            this.label_users_connect.TabIndex = 152;
            this.label_users_connect.Text = "připojit";
            // 
            // panel_edit_item
            // 
            this.panel_edit_item.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel_edit_item.BackColor = Color.White;
            this.panel_edit_item.BorderStyle = BorderStyle.FixedSingle;
            this.panel_edit_item.Controls.Add(this.textBox_numbers);
            this.panel_edit_item.Controls.Add(this.button_edit_ok);
            this.panel_edit_item.Controls.Add(this.button_edit_cancel);
            this.panel_edit_item.Controls.Add(this.label_edit);
            this.panel_edit_item.Location = new Point(288, 457);
            this.panel_edit_item.Name = "panel_edit_item";
            this.panel_edit_item.Size = new Size(669, 80);
            this.panel_edit_item.TabIndex = 67;
            // 
            // textBox_numbers
            // 
            this.textBox_numbers.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.textBox_numbers.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_numbers.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.textBox_numbers.HideSelection = false;
            this.textBox_numbers.Location = new Point(27, 42);
            this.textBox_numbers.MaxLength = 2;
            this.textBox_numbers.Name = "textBox_numbers";
            this.textBox_numbers.Size = new Size(244, 23);
            this.textBox_numbers.TabIndex = 144;
            // 
            // button_edit_ok
            // 
            this.button_edit_ok.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button_edit_ok.BackgroundImageLayout = ImageLayout.Center;
            this.button_edit_ok.Enabled = false;
            this.button_edit_ok.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_edit_ok.Location = new Point(417, 18);
            this.button_edit_ok.Name = "button_edit_ok";
            this.button_edit_ok.Size = new Size(100, 50);
            this.button_edit_ok.TabIndex = 72;
            this.button_edit_ok.TabStop = false;
            this.button_edit_ok.Text = "ok";
            this.button_edit_ok.UseVisualStyleBackColor = true;
            this.button_edit_ok.Click += new EventHandler(this.Edit_item);
            // 
            // button_edit_cancel
            // 
            this.button_edit_cancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button_edit_cancel.BackgroundImageLayout = ImageLayout.Center;
            this.button_edit_cancel.Enabled = false;
            this.button_edit_cancel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_edit_cancel.Location = new Point(543, 18);
            this.button_edit_cancel.Name = "button_edit_cancel";
            this.button_edit_cancel.Size = new Size(100, 50);
            this.button_edit_cancel.TabIndex = 17;
            this.button_edit_cancel.TabStop = false;
            this.button_edit_cancel.Text = "zavřít";
            this.button_edit_cancel.UseVisualStyleBackColor = true;
            this.button_edit_cancel.Click += new EventHandler(this.Cancel_edit);
            // 
            // label_edit
            // 
            this.label_edit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label_edit.AutoSize = true;
            this.label_edit.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label_edit.Location = new Point(24, 11);
            this.label_edit.Name = "label_edit";
            this.label_edit.Size = new Size(127, 17);
            this.label_edit.TabIndex = 71;
            this.label_edit.Text = "Editace položky:";
            // 
            // label_page_index
            // 
            this.label_page_index.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label_page_index.AutoSize = true;
            this.label_page_index.BackColor = Color.WhiteSmoke;
            this.label_page_index.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label_page_index.Location = new Point(19, 508);
            this.label_page_index.Name = "label_page_index";
            this.label_page_index.Size = new Size(57, 15);
            this.label_page_index.TabIndex = 150;
            this.label_page_index.Text = "Strana: ";
            this.label_page_index.Visible = false;
            // 
            // pictureBox_cursor
            // 
            this.pictureBox_cursor.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.pictureBox_cursor.BackColor = Color.WhiteSmoke;
            this.pictureBox_cursor.Location = new Point(191, 448);
            this.pictureBox_cursor.Name = "pictureBox_cursor";
            this.pictureBox_cursor.Size = new Size(75, 75);
            this.pictureBox_cursor.TabIndex = 66;
            this.pictureBox_cursor.TabStop = false;
            this.pictureBox_cursor.Visible = false;
            // 
            // button_users_connect
            // 
            this.button_users_connect.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_users_connect.BackgroundImageLayout = ImageLayout.Center;
            this.button_users_connect.Enabled = false;
            this.button_users_connect.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_users_connect.Image = ((Image)(resources.GetObject("button_users_connect.Image")));
            this.button_users_connect.Location = new Point(972, 476);
            this.button_users_connect.Name = "button_users_connect";
            this.button_users_connect.Size = new Size(100, 50);
            this.button_users_connect.TabIndex = 151;
            this.button_users_connect.UseVisualStyleBackColor = true;
            this.button_users_connect.Click += new EventHandler(this.Creat_Connection);
            // 
            // panel_user_button
            // 
            this.panel_user_button.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.panel_user_button.BackColor = Color.White;
            this.panel_user_button.Controls.Add(this.label_users_edit);
            this.panel_user_button.Controls.Add(this.label_users_refresh);
            this.panel_user_button.Controls.Add(this.label_users_next_page);
            this.panel_user_button.Controls.Add(this.label_users_esc);
            this.panel_user_button.Controls.Add(this.label_users_enter);
            this.panel_user_button.Controls.Add(this.button_users_enter);
            this.panel_user_button.Controls.Add(this.button_users_esc);
            this.panel_user_button.Controls.Add(this.button_users_next_page);
            this.panel_user_button.Controls.Add(this.button_users_refresh);
            this.panel_user_button.Controls.Add(this.button_users_edit);
            this.panel_user_button.Location = new Point(963, 9);
            this.panel_user_button.Name = "panel_user_button";
            this.panel_user_button.Size = new Size(120, 443);
            this.panel_user_button.TabIndex = 60;
            // 
            // label_users_edit
            // 
            this.label_users_edit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label_users_edit.AutoSize = true;
            this.label_users_edit.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_users_edit.Location = new Point(22, 368);
            this.label_users_edit.Name = "label_users_edit";
            this.label_users_edit.Size = new Size(58, 17);
            this.label_users_edit.TabIndex = 149;
            this.label_users_edit.Text = "editovat";
            // 
            // label_users_refresh
            // 
            this.label_users_refresh.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label_users_refresh.AutoSize = true;
            this.label_users_refresh.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_users_refresh.Location = new Point(21, 280);
            this.label_users_refresh.Name = "label_users_refresh";
            this.label_users_refresh.Size = new Size(54, 17);
            this.label_users_refresh.TabIndex = 148;
            this.label_users_refresh.Text = "obnovit";
            // 
            // label_users_next_page
            // 
            this.label_users_next_page.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label_users_next_page.AutoSize = true;
            this.label_users_next_page.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_users_next_page.Location = new Point(32, 192);
            this.label_users_next_page.Name = "label_users_next_page";
            this.label_users_next_page.Size = new Size(37, 17);
            this.label_users_next_page.TabIndex = 147;
            this.label_users_next_page.Text = "další";
            // 
            // label_users_esc
            // 
            this.label_users_esc.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label_users_esc.AutoSize = true;
            this.label_users_esc.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_users_esc.Location = new Point(32, 104);
            this.label_users_esc.Name = "label_users_esc";
            this.label_users_esc.Size = new Size(35, 17);
            this.label_users_esc.TabIndex = 146;
            this.label_users_esc.Text = "zpět";
            // 
            // label_users_enter
            // 
            this.label_users_enter.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label_users_enter.AutoSize = true;
            this.label_users_enter.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_users_enter.Location = new Point(18, 16);
            this.label_users_enter.Name = "label_users_enter";
            this.label_users_enter.Size = new Size(57, 17);
            this.label_users_enter.TabIndex = 145;
            this.label_users_enter.Text = "vstoupit";
            // 
            // button_users_enter
            // 
            this.button_users_enter.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_users_enter.BackgroundImageLayout = ImageLayout.Center;
            this.button_users_enter.Enabled = false;
            this.button_users_enter.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_users_enter.Image = ((Image)(resources.GetObject("button_users_enter.Image")));
            this.button_users_enter.Location = new Point(10, 34);
            this.button_users_enter.Name = "button_users_enter";
            this.button_users_enter.Size = new Size(100, 50);
            this.button_users_enter.TabIndex = 11;
            this.button_users_enter.UseVisualStyleBackColor = true;
            this.button_users_enter.Click += new EventHandler(this.Click_users_enter);
            // 
            // button_users_esc
            // 
            this.button_users_esc.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_users_esc.BackgroundImageLayout = ImageLayout.Center;
            this.button_users_esc.Enabled = false;
            this.button_users_esc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_users_esc.Image = ((Image)(resources.GetObject("button_users_esc.Image")));
            this.button_users_esc.Location = new Point(10, 122);
            this.button_users_esc.Name = "button_users_esc";
            this.button_users_esc.Size = new Size(100, 50);
            this.button_users_esc.TabIndex = 12;
            this.button_users_esc.UseVisualStyleBackColor = true;
            this.button_users_esc.Click += new EventHandler(this.Click_users_esc);
            // 
            // button_users_next_page
            // 
            this.button_users_next_page.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_users_next_page.BackgroundImageLayout = ImageLayout.Center;
            this.button_users_next_page.Enabled = false;
            this.button_users_next_page.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_users_next_page.Image = ((Image)(resources.GetObject("button_users_next_page.Image")));
            this.button_users_next_page.Location = new Point(10, 210);
            this.button_users_next_page.Name = "button_users_next_page";
            this.button_users_next_page.Size = new Size(100, 50);
            this.button_users_next_page.TabIndex = 15;
            this.button_users_next_page.UseVisualStyleBackColor = true;
            this.button_users_next_page.Click += new EventHandler(this.Click_user_next);
            // 
            // button_users_refresh
            // 
            this.button_users_refresh.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_users_refresh.BackgroundImageLayout = ImageLayout.Center;
            this.button_users_refresh.Enabled = false;
            this.button_users_refresh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_users_refresh.Image = ((Image)(resources.GetObject("button_users_refresh.Image")));
            this.button_users_refresh.Location = new Point(9, 298);
            this.button_users_refresh.Name = "button_users_refresh";
            this.button_users_refresh.Size = new Size(100, 50);
            this.button_users_refresh.TabIndex = 13;
            this.button_users_refresh.UseVisualStyleBackColor = true;
            this.button_users_refresh.Click += new EventHandler(this.Refresh);
            // 
            // button_users_edit
            // 
            this.button_users_edit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button_users_edit.BackgroundImageLayout = ImageLayout.Center;
            this.button_users_edit.Enabled = false;
            this.button_users_edit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_users_edit.Image = ((Image)(resources.GetObject("button_users_edit.Image")));
            this.button_users_edit.Location = new Point(10, 386);
            this.button_users_edit.Name = "button_users_edit";
            this.button_users_edit.Size = new Size(100, 50);
            this.button_users_edit.TabIndex = 16;
            this.button_users_edit.UseVisualStyleBackColor = true;
            this.button_users_edit.Click += new EventHandler(this.Click_user_edit);
            // 
            // label_admin_gui
            // 
            this.label_admin_gui.AutoSize = true;
            this.label_admin_gui.BackColor = SystemColors.Window;
            this.label_admin_gui.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label_admin_gui.Location = new Point(28, 30);
            this.label_admin_gui.Name = "label_admin_gui";
            this.label_admin_gui.Size = new Size(80, 17);
            this.label_admin_gui.TabIndex = 59;
            this.label_admin_gui.Text = "oprávnění";
            // 
            // treeView_guide
            // 
            this.treeView_guide.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.treeView_guide.BackColor = Color.WhiteSmoke;
            this.treeView_guide.BorderStyle = BorderStyle.FixedSingle;
            this.treeView_guide.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.treeView_guide.ForeColor = Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.treeView_guide.Location = new Point(7, 9);
            this.treeView_guide.Name = "treeView_guide";
            this.treeView_guide.Size = new Size(275, 528);
            this.treeView_guide.TabIndex = 58;
            // 
            // dataGridView_Users_GUI
            // 
            this.dataGridView_Users_GUI.AllowUserToAddRows = false;
            this.dataGridView_Users_GUI.AllowUserToDeleteRows = false;
            this.dataGridView_Users_GUI.AllowUserToOrderColumns = true;
            this.dataGridView_Users_GUI.AllowUserToResizeColumns = false;
            this.dataGridView_Users_GUI.AllowUserToResizeRows = false;
            this.dataGridView_Users_GUI.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dataGridView_Users_GUI.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Users_GUI.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Users_GUI.ColumnHeadersVisible = false;
            this.dataGridView_Users_GUI.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_text});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.DimGray;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = Color.Gray;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridView_Users_GUI.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_Users_GUI.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridView_Users_GUI.Location = new Point(288, 9);
            this.dataGridView_Users_GUI.MultiSelect = false;
            this.dataGridView_Users_GUI.Name = "dataGridView_Users_GUI";
            this.dataGridView_Users_GUI.ReadOnly = true;
            this.dataGridView_Users_GUI.RightToLeft = RightToLeft.No;
            this.dataGridView_Users_GUI.RowHeadersVisible = false;
            this.dataGridView_Users_GUI.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Users_GUI.Size = new Size(669, 443);
            this.dataGridView_Users_GUI.TabIndex = 56;
            this.dataGridView_Users_GUI.TabStop = false;
            this.dataGridView_Users_GUI.CellDoubleClick += new DataGridViewCellEventHandler(this.Send_enter_double_click);
            this.dataGridView_Users_GUI.KeyDown += new KeyEventHandler(this.Check_User_Key);
            // 
            // Column_text
            // 
            this.Column_text.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.BackColor = Color.DimGray;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = Color.Gray;
            dataGridViewCellStyle2.SelectionBackColor = Color.RoyalBlue;
            dataGridViewCellStyle2.SelectionForeColor = Color.White;
            this.Column_text.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column_text.HeaderText = "Položka";
            this.Column_text.MinimumWidth = 100;
            this.Column_text.Name = "Column_text";
            this.Column_text.ReadOnly = true;
            this.Column_text.Resizable = DataGridViewTriState.True;
            // 
            // imageList_cursor
            // 
            this.imageList_cursor.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_cursor.ImageStream")));
            this.imageList_cursor.TransparentColor = Color.Transparent;
            this.imageList_cursor.Images.SetKeyName(0, "12_2.png");
            this.imageList_cursor.Images.SetKeyName(1, "1_2.png");
            this.imageList_cursor.Images.SetKeyName(2, "2_2.png");
            this.imageList_cursor.Images.SetKeyName(3, "3_2.png");
            this.imageList_cursor.Images.SetKeyName(4, "4_2.png");
            this.imageList_cursor.Images.SetKeyName(5, "5_2.png");
            this.imageList_cursor.Images.SetKeyName(6, "6_2.png");
            this.imageList_cursor.Images.SetKeyName(7, "7_2.png");
            this.imageList_cursor.Images.SetKeyName(8, "8_2.png");
            this.imageList_cursor.Images.SetKeyName(9, "9_2.png");
            this.imageList_cursor.Images.SetKeyName(10, "10_2.png");
            this.imageList_cursor.Images.SetKeyName(11, "11_2.png");
            // 
            // imageList_icons
            // 
            this.imageList_icons.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_icons.ImageStream")));
            this.imageList_icons.TransparentColor = SystemColors.Control;
            this.imageList_icons.Images.SetKeyName(0, "t_up_small.bmp");
            this.imageList_icons.Images.SetKeyName(1, "t_down_small.bmp");
            this.imageList_icons.Images.SetKeyName(2, "t_none.bmp");
            // 
            // Main_form
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1104, 703);
            this.Controls.Add(this.tabControl_browser);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.menu_main);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.strip_status);
            this.Controls.Add(this.pictureBox_panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(1110, 735);
            this.Name = "Main_form";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Průzkumník VZ";
            this.MaximumSizeChanged += new EventHandler(this.Change_Form_Size);
            this.Activated += new EventHandler(this.After_activated);
            this.FormClosed += new FormClosedEventHandler(this.Closed_MainForm);
            this.Load += new EventHandler(this.Main_form_load);
            this.SizeChanged += new EventHandler(this.Change_Form_Size);
            this.strip_status.ResumeLayout(false);
            this.strip_status.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menu_main.ResumeLayout(false);
            this.menu_main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_panel1)).EndInit();
            this.tabPage_info.ResumeLayout(false);
            this.tabPage_info.PerformLayout();
            this.panel_info.ResumeLayout(false);
            this.panel_info.PerformLayout();
            this.tabPage_browser.ResumeLayout(false);
            this.tabPage_browser.PerformLayout();
            this.panel_Terminal.ResumeLayout(false);
            this.panel_Terminal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_down)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_up)).EndInit();
            this.panel_admin_button.ResumeLayout(false);
            this.tabControl_browser.ResumeLayout(false);
            this.tabPage_user.ResumeLayout(false);
            this.tabPage_user.PerformLayout();
            this.panel_edit_item.ResumeLayout(false);
            this.panel_edit_item.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_cursor)).EndInit();
            this.panel_user_button.ResumeLayout(false);
            this.panel_user_button.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Users_GUI)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
