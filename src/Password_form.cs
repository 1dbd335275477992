/*
 * Backs a password-change dialog that reaches the login and language objects through the main form
 * passed to its constructor. Load_form replaces the captions with localized texts. Change_password
 * runs a chain of checks (old password, then length, then confirmation) and only then stores and
 * saves the new password. Cancel_password closes the dialog without changing anything.
 */
namespace Browser {
    using System;
    
    
    public partial class Password_form {
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="main_form"> Vazba na hlavní formulář </param>
        public Password_form(Main_form main_form)
        {
            // Stored for the handlers, which read every text and all login data through this
            // reference.
            this.main_form=main_form;
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Metoda cancel password
        /// </summary>
        void Cancel_password(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// Metoda change password
        /// </summary>
        void Change_password(object sender, EventArgs e)
        {
            // Each failed check shows its own error and leaves the dialog open with the typed text
            // still in place.
            if(this.main_form.C_Login_Mainform.Check_Old_Password(this.TextBox_old_password.Text))
            {
                // More than three characters means at least four, so "abc" is rejected and "abcd"
                // passes. Only the first new-password box is measured; the confirmation only has
                // to equal it.
                if(this.TextBox_new1_password.Text.Length>3)
                {
                    // A result of zero means the two new-password entries match.
                    if(string.Compare(this.TextBox_new1_password.Text, this.TextBox_new2_password.Text)==0)
                    {
                        // The new password is assigned on the login object before the save call,
                        // so the save works from the new value.
                        this.main_form.C_Login_Mainform.Licence_password = this.TextBox_new2_password.Text;
                        if(this.main_form.C_Login_Mainform.Save_Licence(this.main_form.C_Login_Mainform.Licence_path))
                        {
                            // The fields are cleared only after a successful save, just before the
                            // dialog closes.
                            this.TextBox_old_password.Text = "";
                            this.TextBox_new1_password.Text = "";
                            this.TextBox_new2_password.Text = "";
                            System.Windows.Forms.MessageBox.Show(this.main_form.C_Language_Mainform.text_report_9, this.main_form.C_Language_Mainform.text_title_1, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.Close();
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(this.main_form.C_Language_Mainform.text_error_report_22, this.main_form.C_Language_Mainform.text_title_1, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(this.main_form.C_Language_Mainform.text_error_report_23, this.main_form.C_Language_Mainform.text_title_1, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this.main_form.C_Language_Mainform.text_error_report_24, this.main_form.C_Language_Mainform.text_title_1, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this.main_form.C_Language_Mainform.text_error_report_25, this.main_form.C_Language_Mainform.text_title_1, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Metoda load form
        /// </summary>
        void Load_form(object sender, EventArgs e)
        {
            // Runs on every load and overwrites the designer's fixed captions with texts from the
            // main form's language object.
            this.Text = this.main_form.C_Language_Mainform.text_title_7;
            this.label_old_password.Text = this.main_form.C_Language_Mainform.text_old_password;
            this.label_new_password.Text = this.main_form.C_Language_Mainform.text_new_password;
            this.label_confirm_new_password.Text = this.main_form.C_Language_Mainform.text_confirmation;
            this.button_canceled_password.Text = this.main_form.C_Language_Mainform.text_button_cancel;
            this.button_change_password.Text = this.main_form.C_Language_Mainform.text_button_ok;
        }
    }
}
