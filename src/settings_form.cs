/*
 * Lets the user pick a serial port and stores the choice through the Main_form passed to the
 * constructor. On load and on refresh, the list is rebuilt from the main form's serial-port object
 * and its first entry is selected. A pick, by the select button or a double-click on the list,
 * sets the port on that object, writes it to the Selected_COM node of the settings XML, saves the
 * file, calls Save_New_Hash_Code and closes the form.
 */
using System;
using System.Windows.Forms;

namespace Browser
{
    public partial class Settings_form : Form
    {

        Main_form main_form;

        public Settings_form(Main_form main_form)
        {
            this.main_form = main_form;
            InitializeComponent();
        }

        void Save_settings(object sender, EventArgs e)
        {

            // An index of -1 means no item is selected, so nothing is saved and the form stays
            // open.
            if (listBox_com_numbers.SelectedIndex >= 0)
            {
                main_form.C_SerialPort_Mainform.Selected_COM_port = listBox_com_numbers.SelectedItem.ToString();

                // The found node is kept in B_conf_node on the login object, and XPath ignores the
                // spaces around the slash.
                main_form.C_Login_Mainform.B_conf_node = main_form.C_Login_Mainform.B_conf_file.SelectSingleNode("B_settings_file / Selected_COM");
                main_form.C_Login_Mainform.B_conf_node.InnerText = listBox_com_numbers.SelectedItem.ToString();
                main_form.C_Login_Mainform.B_conf_file.Save(main_form.C_Files_Mainform.Data_path + @"\settings.xml");

                main_form.C_Login_Mainform.Save_New_Hash_Code();
                this.Close();
            }
        }
        void Refresh_all_ports(object sender, EventArgs e)
        {
            main_form.C_SerialPort_Mainform.Read_All_COM_Ports();
            listBox_com_numbers.Items.Clear();
            // The loop is bounded by Count_ports, not by the length of all_COM_ports.
            for (int i = 0; i < main_form.C_SerialPort_Mainform.Count_ports; i++)
            {
                
                listBox_com_numbers.Items.Add(main_form.C_SerialPort_Mainform.all_COM_ports[i]);
            }

            // Index 0 is set only when there are items, since setting it on an empty list throws.
            if (listBox_com_numbers.Items.Count > 0)
            {
                listBox_com_numbers.SelectedIndex = 0;
            }
        }

        void Close_form(object sender, EventArgs e)
        {
            this.Close();
        }

        void Settings_load(object sender, EventArgs e)
        {
            label_COM_number.Text = main_form.C_Language_Mainform.text_title_10;
            button_refresh.Text = main_form.C_Language_Mainform.text_button_refresh;
            button_selection.Text = main_form.C_Language_Mainform.text_button_selection;
            button_cancel_settings.Text = main_form.C_Language_Mainform.text_button_cancel;

            // This is the same rebuild as Refresh_all_ports, done after the labels get their
            // language strings.
            main_form.C_SerialPort_Mainform.Read_All_COM_Ports();
            listBox_com_numbers.Items.Clear();
            for (int i = 0; i < main_form.C_SerialPort_Mainform.Count_ports; i++)
            {

                listBox_com_numbers.Items.Add(main_form.C_SerialPort_Mainform.all_COM_ports[i]);
            }

            if (listBox_com_numbers.Items.Count > 0)
            {
                listBox_com_numbers.SelectedIndex = 0;
            }
        }
    }
}
