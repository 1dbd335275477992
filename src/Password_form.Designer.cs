namespace Browser {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    public partial class Password_form : Form {
        /// <summary>
        /// Prostředí pro nástroj. Obsahuje seznam odkazů na komponenty.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        private Panel panel_text;
        
        private Label label_name;
        
        public Button button_change_password;
        
        public Button button_canceled_password;
        
        public Label label_new_password;
        
        public MaskedTextBox TextBox_new2_password;
        
        public MaskedTextBox TextBox_old_password;
        
        public Label label_confirm_new_password;
        
        public MaskedTextBox TextBox_new1_password;
        
        public Label label_old_password;
        
        private Main_form main_form;
        
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Vyžadovaná metoda pro podporu konstruktoru - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Password_form));
            this.panel_text = new System.Windows.Forms.Panel();
            this.label_name = new System.Windows.Forms.Label();
            this.button_change_password = new System.Windows.Forms.Button();
            this.button_canceled_password = new System.Windows.Forms.Button();
            this.label_new_password = new System.Windows.Forms.Label();
            this.TextBox_new2_password = new System.Windows.Forms.MaskedTextBox();
            this.TextBox_old_password = new System.Windows.Forms.MaskedTextBox();
            this.label_confirm_new_password = new System.Windows.Forms.Label();
            this.TextBox_new1_password = new System.Windows.Forms.MaskedTextBox();
            this.label_old_password = new System.Windows.Forms.Label();
            this.panel_text.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_text
            // 
            this.panel_text.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(71)))), ((int)(((byte)(137)))));
            this.panel_text.Controls.Add(this.label_name);
            this.panel_text.ForeColor = System.Drawing.Color.White;
            this.panel_text.Location = new System.Drawing.Point(0, 0);
            this.panel_text.Name = "panel_text";
            this.panel_text.Size = new System.Drawing.Size(357, 38);
            this.panel_text.TabIndex = 134;
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.label_name.Location = new System.Drawing.Point(106, 9);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(129, 20);
            this.label_name.TabIndex = 0;
            this.label_name.Text = "Průzkumník VZ";
            // 
            // button_change_password
            // 
            this.button_change_password.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_change_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.button_change_password.Location = new System.Drawing.Point(128, 213);
            this.button_change_password.Name = "button_change_password";
            this.button_change_password.Size = new System.Drawing.Size(100, 30);
            this.button_change_password.TabIndex = 131;
            this.button_change_password.Text = "Změnit";
            this.button_change_password.UseVisualStyleBackColor = false;
            this.button_change_password.Click += new System.EventHandler(this.Change_password);
            // 
            // button_canceled_password
            // 
            this.button_canceled_password.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_canceled_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.button_canceled_password.Location = new System.Drawing.Point(239, 213);
            this.button_canceled_password.Name = "button_canceled_password";
            this.button_canceled_password.Size = new System.Drawing.Size(100, 30);
            this.button_canceled_password.TabIndex = 132;
            this.button_canceled_password.Text = "Storno";
            this.button_canceled_password.UseVisualStyleBackColor = false;
            this.button_canceled_password.Click += new System.EventHandler(this.Cancel_password);
            // 
            // label_new_password
            // 
            this.label_new_password.AutoSize = true;
            this.label_new_password.BackColor = System.Drawing.SystemColors.Control;
            this.label_new_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.label_new_password.ForeColor = System.Drawing.Color.Black;
            this.label_new_password.Location = new System.Drawing.Point(21, 122);
            this.label_new_password.Name = "label_new_password";
            this.label_new_password.Size = new System.Drawing.Size(79, 17);
            this.label_new_password.TabIndex = 130;
            this.label_new_password.Text = "Nové heslo";
            // 
            // TextBox_new2_password
            // 
            this.TextBox_new2_password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_new2_password.Location = new System.Drawing.Point(161, 161);
            this.TextBox_new2_password.Margin = new System.Windows.Forms.Padding(4);
            this.TextBox_new2_password.Name = "TextBox_new2_password";
            this.TextBox_new2_password.PasswordChar = '*';
            this.TextBox_new2_password.Size = new System.Drawing.Size(178, 20);
            this.TextBox_new2_password.TabIndex = 129;
            // 
            // TextBox_old_password
            // 
            this.TextBox_old_password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_old_password.Location = new System.Drawing.Point(161, 81);
            this.TextBox_old_password.Margin = new System.Windows.Forms.Padding(4);
            this.TextBox_old_password.Name = "TextBox_old_password";
            this.TextBox_old_password.PasswordChar = '*';
            this.TextBox_old_password.Size = new System.Drawing.Size(178, 20);
            this.TextBox_old_password.TabIndex = 126;
            // 
            // label_confirm_new_password
            // 
            this.label_confirm_new_password.AutoSize = true;
            this.label_confirm_new_password.BackColor = System.Drawing.SystemColors.Control;
            this.label_confirm_new_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.label_confirm_new_password.ForeColor = System.Drawing.Color.Black;
            this.label_confirm_new_password.Location = new System.Drawing.Point(21, 161);
            this.label_confirm_new_password.Name = "label_confirm_new_password";
            this.label_confirm_new_password.Size = new System.Drawing.Size(67, 17);
            this.label_confirm_new_password.TabIndex = 133;
            this.label_confirm_new_password.Text = "Potvrzení";
            // 
            // TextBox_new1_password
            // 
            this.TextBox_new1_password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_new1_password.Location = new System.Drawing.Point(161, 119);
            this.TextBox_new1_password.Margin = new System.Windows.Forms.Padding(4);
            this.TextBox_new1_password.Name = "TextBox_new1_password";
            this.TextBox_new1_password.PasswordChar = '*';
            this.TextBox_new1_password.Size = new System.Drawing.Size(178, 20);
            this.TextBox_new1_password.TabIndex = 128;
            // 
            // label_old_password
            // 
            this.label_old_password.AutoSize = true;
            this.label_old_password.BackColor = System.Drawing.SystemColors.Control;
            this.label_old_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.label_old_password.ForeColor = System.Drawing.Color.Black;
            this.label_old_password.Location = new System.Drawing.Point(21, 84);
            this.label_old_password.Name = "label_old_password";
            this.label_old_password.Size = new System.Drawing.Size(80, 17);
            this.label_old_password.TabIndex = 127;
            this.label_old_password.Text = "Staré heslo";
            // 
            // Password_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 256);
            this.Controls.Add(this.panel_text);
            this.Controls.Add(this.button_change_password);
            this.Controls.Add(this.button_canceled_password);
            this.Controls.Add(this.label_new_password);
            this.Controls.Add(this.TextBox_new2_password);
            this.Controls.Add(this.TextBox_old_password);
            this.Controls.Add(this.label_confirm_new_password);
            this.Controls.Add(this.TextBox_new1_password);
            this.Controls.Add(this.label_old_password);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Password_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Password_form";
            this.Load += new System.EventHandler(this.Load_form);
            this.panel_text.ResumeLayout(false);
            this.panel_text.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
