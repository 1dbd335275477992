/*
 * Runs the login dialog: the user picks a licence file, which the main form's login object loads
 * and checks, then types the password stored in that licence. Select_licence_file sets the shared
 * correct_loaded_licence flag on main_form.C_Login_Mainform, and Login_user and Login_with_enter
 * both require that flag before they compare the password. On a match that also passes the expiry
 * check, they set Correct_login, pick the program mode from the licence's protection value through
 * Change_UID, call After_Correct_Login and close the form. Load_login_form fills every caption
 * with localized text and restores the licence display from whatever state C_Login_Mainform
 * already holds.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Browser
{
    public partial class Login_form : Form
    {
        /// <summary>
        /// Owner whose C_Login_Mainform holds the licence data and login flags, whose
        /// C_Language_Mainform supplies every shown text and whose C_GUI_Mainform owns the status
        /// line; it is never null-checked, so the form needs a real owner.
        /// </summary>
        private Main_form main_form;
        
        // Aktivace / Deaktivace ovládacích prvků v sekci přihlášení
        private void Dis_En_Able_Login_Information (Boolean state_information) 
        {
          // The licence button, password box and OK button are always switched together; both
          // login paths pass false, so these controls stay locked once login starts.
          button_select_lic.Enabled = state_information;
          textBox_login_in.Enabled = state_information;
          button_login.Enabled = state_information;
        }

        public Login_form(Main_form main_form)
        {
          // Stored before InitializeComponent, so the Load handler, which reads main_form, always
          // finds it set.
          this.main_form = main_form;

          InitializeComponent();
        }


        // Výběr licenčního souboru
        private void Select_licence_file(object sender, EventArgs e)
        {
          // Cancelling the file dialog leaves the loaded licence state and the labels unchanged.
          if (Open_licence_dialog.ShowDialog() == DialogResult.OK)
          {
            // Ve výchozím nastavení se na "licenci" nečeká
            textBox_login_in.Text = "";

            // Zjištění, zda obsahuje licenční soubor dostatek dat, pokud ano vrací se TRUE
            if (main_form.C_Login_Mainform.Load_Licence(Open_licence_dialog.FileName, "CALDANIA_licence_file_VZ_browser", true))
            {
              // Both login handlers check this flag before comparing passwords, so a chosen file
              // must load successfully before any login attempt.
              main_form.C_Login_Mainform.correct_loaded_licence = true;
              // V OK složce, umožnit zadat heslo
              label_selected_state.Text = main_form.C_Language_Mainform.text_licence_state_1;
              // Shows the name, a space, then the surname, e.g. buffers "A" and "B" display "A B".
              label_selected_name.Text = (main_form.C_Login_Mainform.Licence_name_buff + " " + main_form.C_Login_Mainform.Licence_surname_buff);
              label_selected_company.Text = main_form.C_Login_Mainform.Licence_company_buff;
              textBox_login_in.Focus();
              textBox_login_in.Enabled = true;
            }
            else // Neplatný soubor nebo soubor s jinými daty než licenčními
            {
              // On a failed load only the flag and the holder labels are reset; the password box
              // keeps its enabled state, but both login paths still refuse because the flag is
              // false.
              main_form.C_Login_Mainform.correct_loaded_licence = false;
              label_selected_state.Text = main_form.C_Language_Mainform.text_licence_state_2;
              label_selected_name.Text = "";
              label_selected_company.Text = "";                         
            }
          }
        }


        // Přihlášení s licencí - tlačítka
        private void Login_user(object sender, EventArgs e)
        {
          // After a successful login Correct_login is true, so later clicks do nothing.
          if (main_form.C_Login_Mainform.Correct_login == false)
          {
            if (main_form.C_Login_Mainform.correct_loaded_licence == true)
            {
              // String.Compare with default options is case-sensitive and returns 0 only for
              // matching text, so "Abc" does not match "abc".
              if (String.Compare(textBox_login_in.Text, main_form.C_Login_Mainform.Licence_password_buff) == 0)
              {
                // When this returns anything but true, the handler shows no message of its own and
                // the form stays open with its controls enabled.
                if (main_form.C_Login_Mainform.Warning_For_Old_Licence(main_form.C_Login_Mainform.Licence_ending_date_buff) == true)
                {
                  // Deaktivace některých ovladacích prvků v sekci přihlášení
                  Dis_En_Able_Login_Information (false);

                  // Uživatel se úspěšně přihlásil
                  main_form.C_Login_Mainform.Correct_login = true;
                  // Výpis do stavového proužku
                  main_form.C_GUI_Mainform.Write_To_Status_Line(2, main_form.C_Language_Mainform.text_status_action);


                  // Výběr modu programu
                  switch (Convert.ToInt64(main_form.C_Login_Mainform.Licence_protection_buff))
                  {
                    // Values 0 to 3 and 43211234 go to Change_UID unchanged; any other value, for
                    // example 7, shows text_report_3 as an error and falls back to Change_UID(1).
                    case 0: main_form.C_Login_Mainform.Change_UID(0); break;
                    case 1: main_form.C_Login_Mainform.Change_UID(1); break;
                    case 2: main_form.C_Login_Mainform.Change_UID(2); break;
                    case 3: main_form.C_Login_Mainform.Change_UID(3); break;
                    case 43211234: main_form.C_Login_Mainform.Change_UID(43211234); break;
                    default:// Licence přivolená na více počítačů
                      System.Windows.Forms.MessageBox.Show (main_form.C_Language_Mainform.text_report_3, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                      main_form.C_Login_Mainform.Change_UID(1);
                      break;
                  }
                  // Called only after Correct_login is set and Change_UID has chosen the mode.
                  main_form.C_Login_Mainform.After_Correct_Login();

                  // This extra information message appears only when the stored password equals
                  // this literal, and it does not stop the form from closing.
                  if (main_form.C_Login_Mainform.Licence_password_buff == "12340")
                  {
                    System.Windows.Forms.MessageBox.Show (main_form.C_Language_Mainform.text_report_2, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Information);
                  }
                  // Uzavření dialogového okna
                  Close();
                }
              }
              // Výpis hlášení - chybné heslo
              else
              {
                // The typed text is kept and nothing is locked, so the user can correct the
                // password and try again.
                System.Windows.Forms.MessageBox.Show (main_form.C_Language_Mainform.text_report_4, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Error);
              }
            }
            // Licence se nenačetla!
            else
            {
              // Shown as information, not as an error; a licence has to be chosen with the licence
              // button first.
              System.Windows.Forms.MessageBox.Show (main_form.C_Language_Mainform.text_report_5, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          }
        }
        
        
        // Zavírací tlačítko formuláře přilášení
        private void Close_login_form(object sender, EventArgs e)
        {
          // Closing changes no login state, so a licence already loaded stays recorded in
          // C_Login_Mainform.
          Close();
        }

        
        // Přihlášení s licencí - klávesa ENTER
        private void Login_with_enter(object sender, KeyEventArgs e)
        {
          // Only Enter starts a login; other keys go into the password box as usual.
          if (e.KeyCode == Keys.Enter)
          {
            // These checks repeat Login_user step by step, so a change to the login rules has to
            // be made in both handlers.
            if (main_form.C_Login_Mainform.Correct_login == false)
            {
              if (main_form.C_Login_Mainform.correct_loaded_licence == true)
              {
                if (String.Compare(textBox_login_in.Text, main_form.C_Login_Mainform.Licence_password_buff) == 0)
                {
                  // Deaktivace některých ovladacích prvků v sekci přihlášení
                  Dis_En_Able_Login_Information (false);
                  
                  // Here the controls are already disabled before this check, so when it returns
                  // false the password box and OK button stay disabled and only the close button
                  // is left active.
                  if (main_form.C_Login_Mainform.Warning_For_Old_Licence(main_form.C_Login_Mainform.Licence_ending_date_buff) == true)
                  {
                    // Uživatel se úspěšně přihlásil
                    main_form.C_Login_Mainform.Correct_login = true;
                    // Výpis do stavového proužku
                    main_form.C_GUI_Mainform.Write_To_Status_Line(2, main_form.C_Language_Mainform.text_status_action);


                    // Výběr modu programu
                    switch (Convert.ToInt64(main_form.C_Login_Mainform.Licence_protection_buff))
                    {
                      // Same mapping as in Login_user: 0 to 3 and 43211234 unchanged, any other
                      // value gives the error message and mode 1.
                      case 0: main_form.C_Login_Mainform.Change_UID(0); break;
                      case 1: main_form.C_Login_Mainform.Change_UID(1); break;
                      case 2: main_form.C_Login_Mainform.Change_UID(2); break;
                      case 3: main_form.C_Login_Mainform.Change_UID(3); break;
                      case 43211234: main_form.C_Login_Mainform.Change_UID(43211234); break;
                      default:// Licence přivolená na více počítačů
                        System.Windows.Forms.MessageBox.Show (main_form.C_Language_Mainform.text_report_3, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        main_form.C_Login_Mainform.Change_UID(1);
                        break;
                    }
                    main_form.C_Login_Mainform.After_Correct_Login();
                    if (main_form.C_Login_Mainform.Licence_password_buff == "12340")
                    {
                      System.Windows.Forms.MessageBox.Show (main_form.C_Language_Mainform.text_report_2, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Uzavření dialogového okna
                    Close();
                  }
                }
                // Výpis hlášení - chybné heslo
                else
                {
                  System.Windows.Forms.MessageBox.Show (main_form.C_Language_Mainform.text_report_4, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
              }
              // Licence se nenačetla!
              else
              {
                System.Windows.Forms.MessageBox.Show (main_form.C_Language_Mainform.text_report_5, main_form.C_Language_Mainform.text_title_1, MessageBoxButtons.OK, MessageBoxIcon.Information);
              }
            }
          }
        }

        // Zobrazení formuláře přihlášení
        private void Load_login_form (object sender, EventArgs e)
        {
          // Every caption set in the designer is replaced with C_Language_Mainform text each time
          // the form loads.
          this.Text = main_form.C_Language_Mainform.text_title_9;
          label_selected_licence.Text = main_form.C_Language_Mainform.text_licence_file;
          label_lic_company.Text = main_form.C_Language_Mainform.text_about_organization;
          label_lic_name.Text = main_form.C_Language_Mainform.text_name;
          label_password.Text = main_form.C_Language_Mainform.text_password;
          button_cancel_login.Text = main_form.C_Language_Mainform.text_button_cancel;
          button_login.Text = main_form.C_Language_Mainform.text_button_ok;
          button_select_lic.Text = main_form.C_Language_Mainform.text_licence;


          // TRUE : Soubor s licencí byl načten a jsou z něj získány platné údaje (Id a kód)
          // FALSE: Soubor byl buď nenalezen nebo neměl platný soubor s licencí, nebo se license nenačetla vůbec
          if (main_form.C_Login_Mainform.correct_loaded_licence)
          {

            // Reopening the form after an earlier successful file choice shows the same holder
            // data without asking for the file again.
            label_selected_state.Text = main_form.C_Language_Mainform.text_licence_state_1;
            label_selected_name.Text = (main_form.C_Login_Mainform.Licence_name_buff + " " + main_form.C_Login_Mainform.Licence_surname_buff);
            label_selected_company.Text = main_form.C_Login_Mainform.Licence_company_buff;
            textBox_login_in.Select();
          }
          else
          {
            label_selected_state.Text = main_form.C_Language_Mainform.text_licence_state_2;
            label_selected_name.Text = "";
            label_selected_company.Text = "";
            // With no licence loaded the password box stays disabled until Select_licence_file
            // succeeds, and focus goes to the licence button.
            textBox_login_in.Enabled = false;
            button_select_lic.Select();
          }

          // Výchozí složka dialogu: složka posledního licenčního souboru nebo C:\
          if (main_form.C_Login_Mainform.Correct_loaded_licence)
          {
            // The condition reads Correct_loaded_licence, a differently cased member from the flag
            // tested above; GetDirectoryName keeps only the folder, e.g. "D:\lic\a.azdlic" gives
            // "D:\lic".
            Open_licence_dialog.InitialDirectory = System.IO.Path.GetDirectoryName(main_form.C_Login_Mainform.Last_licence_path);
          }
          else//Pokud není načtena licence - >(poprvé)
          {
            // Used when the condition above is false, so the dialog starts at the root of drive C.
            Open_licence_dialog.InitialDirectory = "C:\\";
          }

          // Další prvky v liště Open_licence_dialog
          Open_licence_dialog.Filter = "Licence files (.azdlic)|*.azdlic|All Files (*.*)|*.*";
          // FilterIndex counts from 1, so 1 selects the first pair in the filter, the .azdlic
          // files, not All Files.
          Open_licence_dialog.FilterIndex = 1;
      }
  }
}
