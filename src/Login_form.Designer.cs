namespace Browser
{
    partial class Login_form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
          if (disposing && (components != null))
          {
            components.Dispose();
          }
          base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login_form));
          this.panel_text = new System.Windows.Forms.Panel();
          this.label_name = new System.Windows.Forms.Label();
          this.label_selected_state = new System.Windows.Forms.Label();
          this.label_selected_company = new System.Windows.Forms.Label();
          this.label_lic_company = new System.Windows.Forms.Label();
          this.label_lic_name = new System.Windows.Forms.Label();
          this.label_selected_name = new System.Windows.Forms.Label();
          this.label_selected_licence = new System.Windows.Forms.Label();
          this.button_cancel_login = new System.Windows.Forms.Button();
          this.button_login = new System.Windows.Forms.Button();
          this.label_password = new System.Windows.Forms.Label();
          this.button_select_lic = new System.Windows.Forms.Button();
          this.textBox_login_in = new System.Windows.Forms.TextBox();
          this.Open_licence_dialog = new System.Windows.Forms.OpenFileDialog();
          this.panel_text.SuspendLayout();
          this.SuspendLayout();
          // 
          // panel_text
          // 
          this.panel_text.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(147)))));
          this.panel_text.Controls.Add(this.label_name);
          this.panel_text.ForeColor = System.Drawing.Color.White;
          this.panel_text.Location = new System.Drawing.Point(0, 0);
          this.panel_text.Name = "panel_text";
          this.panel_text.Size = new System.Drawing.Size(357, 38);
          this.panel_text.TabIndex = 139;
          // 
          // label_name
          // 
          this.label_name.AutoSize = true;
          this.label_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.label_name.Location = new System.Drawing.Point(114, 9);
          this.label_name.Name = "label_name";
          this.label_name.Size = new System.Drawing.Size(129, 20);
          this.label_name.TabIndex = 0;
          this.label_name.Text = "Průzkumník VZ";
          // 
          // label_selected_state
          // 
          this.label_selected_state.AutoSize = true;
          this.label_selected_state.BackColor = System.Drawing.SystemColors.Control;
          this.label_selected_state.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.label_selected_state.ForeColor = System.Drawing.Color.Black;
          this.label_selected_state.Location = new System.Drawing.Point(155, 55);
          this.label_selected_state.Name = "label_selected_state";
          this.label_selected_state.Size = new System.Drawing.Size(68, 17);
          this.label_selected_state.TabIndex = 138;
          this.label_selected_state.Text = "Vybraná";
          // 
          // label_selected_company
          // 
          this.label_selected_company.AutoSize = true;
          this.label_selected_company.BackColor = System.Drawing.SystemColors.Control;
          this.label_selected_company.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.label_selected_company.ForeColor = System.Drawing.Color.Black;
          this.label_selected_company.Location = new System.Drawing.Point(155, 123);
          this.label_selected_company.Name = "label_selected_company";
          this.label_selected_company.Size = new System.Drawing.Size(113, 17);
          this.label_selected_company.TabIndex = 137;
          this.label_selected_company.Text = "Vybraná licence:";
          // 
          // label_lic_company
          // 
          this.label_lic_company.AutoSize = true;
          this.label_lic_company.BackColor = System.Drawing.SystemColors.Control;
          this.label_lic_company.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.label_lic_company.ForeColor = System.Drawing.Color.Black;
          this.label_lic_company.Location = new System.Drawing.Point(16, 123);
          this.label_lic_company.Name = "label_lic_company";
          this.label_lic_company.Size = new System.Drawing.Size(85, 17);
          this.label_lic_company.TabIndex = 136;
          this.label_lic_company.Text = "Organizace:";
          // 
          // label_lic_name
          // 
          this.label_lic_name.AutoSize = true;
          this.label_lic_name.BackColor = System.Drawing.SystemColors.Control;
          this.label_lic_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.label_lic_name.ForeColor = System.Drawing.Color.Black;
          this.label_lic_name.Location = new System.Drawing.Point(16, 89);
          this.label_lic_name.Name = "label_lic_name";
          this.label_lic_name.Size = new System.Drawing.Size(119, 17);
          this.label_lic_name.TabIndex = 135;
          this.label_lic_name.Text = "Jméno a příjmení:";
          // 
          // label_selected_name
          // 
          this.label_selected_name.AutoSize = true;
          this.label_selected_name.BackColor = System.Drawing.SystemColors.Control;
          this.label_selected_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.label_selected_name.ForeColor = System.Drawing.Color.Black;
          this.label_selected_name.Location = new System.Drawing.Point(155, 89);
          this.label_selected_name.Name = "label_selected_name";
          this.label_selected_name.Size = new System.Drawing.Size(113, 17);
          this.label_selected_name.TabIndex = 134;
          this.label_selected_name.Text = "Vybraná licence:";
          // 
          // label_selected_licence
          // 
          this.label_selected_licence.AutoSize = true;
          this.label_selected_licence.BackColor = System.Drawing.SystemColors.Control;
          this.label_selected_licence.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.label_selected_licence.ForeColor = System.Drawing.Color.Black;
          this.label_selected_licence.Location = new System.Drawing.Point(13, 55);
          this.label_selected_licence.Name = "label_selected_licence";
          this.label_selected_licence.Size = new System.Drawing.Size(128, 17);
          this.label_selected_licence.TabIndex = 133;
          this.label_selected_licence.Text = "Licenční soubor:";
          // 
          // button_cancel_login
          // 
          this.button_cancel_login.BackColor = System.Drawing.SystemColors.ButtonHighlight;
          this.button_cancel_login.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
          this.button_cancel_login.FlatAppearance.BorderSize = 5;
          this.button_cancel_login.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.button_cancel_login.Location = new System.Drawing.Point(127, 208);
          this.button_cancel_login.Name = "button_cancel_login";
          this.button_cancel_login.Size = new System.Drawing.Size(100, 30);
          this.button_cancel_login.TabIndex = 130;
          this.button_cancel_login.Text = "Zavřít";
          this.button_cancel_login.UseVisualStyleBackColor = false;
          this.button_cancel_login.Click += new System.EventHandler(this.Close_login_form);
          // 
          // button_login
          // 
          this.button_login.BackColor = System.Drawing.SystemColors.ButtonHighlight;
          this.button_login.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.button_login.Location = new System.Drawing.Point(16, 208);
          this.button_login.Name = "button_login";
          this.button_login.Size = new System.Drawing.Size(100, 30);
          this.button_login.TabIndex = 129;
          this.button_login.Text = "OK";
          this.button_login.UseVisualStyleBackColor = false;
          this.button_login.Click += new System.EventHandler(this.Login_user);
          // 
          // label_password
          // 
          this.label_password.AutoSize = true;
          this.label_password.BackColor = System.Drawing.SystemColors.Control;
          this.label_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.label_password.ForeColor = System.Drawing.Color.Black;
          this.label_password.Location = new System.Drawing.Point(19, 158);
          this.label_password.Name = "label_password";
          this.label_password.Size = new System.Drawing.Size(48, 17);
          this.label_password.TabIndex = 132;
          this.label_password.Text = "Heslo:";
          // 
          // button_select_lic
          // 
          this.button_select_lic.BackColor = System.Drawing.SystemColors.ButtonHighlight;
          this.button_select_lic.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.button_select_lic.Location = new System.Drawing.Point(238, 208);
          this.button_select_lic.Name = "button_select_lic";
          this.button_select_lic.Size = new System.Drawing.Size(100, 30);
          this.button_select_lic.TabIndex = 131;
          this.button_select_lic.Text = "Licence";
          this.button_select_lic.UseVisualStyleBackColor = false;
          this.button_select_lic.Click += new System.EventHandler(this.Select_licence_file);
          // 
          // textBox_login_in
          // 
          this.textBox_login_in.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.textBox_login_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.textBox_login_in.Location = new System.Drawing.Point(158, 156);
          this.textBox_login_in.Name = "textBox_login_in";
          this.textBox_login_in.Size = new System.Drawing.Size(179, 23);
          this.textBox_login_in.TabIndex = 128;
          this.textBox_login_in.UseSystemPasswordChar = true;
          this.textBox_login_in.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Login_with_enter);
          // 
          // Login_form
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(357, 256);
          this.Controls.Add(this.panel_text);
          this.Controls.Add(this.label_selected_state);
          this.Controls.Add(this.label_selected_company);
          this.Controls.Add(this.label_lic_company);
          this.Controls.Add(this.label_lic_name);
          this.Controls.Add(this.label_selected_name);
          this.Controls.Add(this.label_selected_licence);
          this.Controls.Add(this.button_cancel_login);
          this.Controls.Add(this.button_login);
          this.Controls.Add(this.label_password);
          this.Controls.Add(this.button_select_lic);
          this.Controls.Add(this.textBox_login_in);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.MaximizeBox = false;
          this.Name = "Login_form";
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Text = "přihlášení uživatele";
          this.Load += new System.EventHandler(this.Load_login_form);
          this.panel_text.ResumeLayout(false);
          this.panel_text.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel_text;
        private System.Windows.Forms.Label label_name;
        public System.Windows.Forms.Label label_selected_state;
        public System.Windows.Forms.Label label_selected_company;
        public System.Windows.Forms.Label label_lic_company;
        public System.Windows.Forms.Label label_lic_name;
        public System.Windows.Forms.Label label_selected_name;
        public System.Windows.Forms.Label label_selected_licence;
        public System.Windows.Forms.Button button_cancel_login;
        public System.Windows.Forms.Button button_login;
        public System.Windows.Forms.Label label_password;
        public System.Windows.Forms.Button button_select_lic;
        public System.Windows.Forms.TextBox textBox_login_in;
        public System.Windows.Forms.OpenFileDialog Open_licence_dialog;
    }
}
