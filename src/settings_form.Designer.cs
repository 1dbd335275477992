namespace Browser
{
    partial class Settings_form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_COM_number;
        private System.Windows.Forms.Panel panel_text;
        private System.Windows.Forms.Label label_name;
        public System.Windows.Forms.Button button_selection;
        public System.Windows.Forms.Button button_cancel_settings;
        public System.Windows.Forms.Button button_refresh;
        public System.Windows.Forms.ListBox listBox_com_numbers;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings_form));
            this.label_COM_number = new System.Windows.Forms.Label();
            this.listBox_com_numbers = new System.Windows.Forms.ListBox();
            this.panel_text = new System.Windows.Forms.Panel();
            this.label_name = new System.Windows.Forms.Label();
            this.button_selection = new System.Windows.Forms.Button();
            this.button_cancel_settings = new System.Windows.Forms.Button();
            this.button_refresh = new System.Windows.Forms.Button();
            this.panel_text.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_COM_number
            // 
            this.label_COM_number.AutoSize = true;
            this.label_COM_number.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_COM_number.Location = new System.Drawing.Point(12, 60);
            this.label_COM_number.Name = "label_COM_number";
            this.label_COM_number.Size = new System.Drawing.Size(118, 15);
            this.label_COM_number.TabIndex = 1;
            this.label_COM_number.Text = "sériový port číslo:";
            // 
            // listBox_com_numbers
            // 
            this.listBox_com_numbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.listBox_com_numbers.FormattingEnabled = true;
            this.listBox_com_numbers.ItemHeight = 15;
            this.listBox_com_numbers.Location = new System.Drawing.Point(15, 86);
            this.listBox_com_numbers.Name = "listBox_com_numbers";
            this.listBox_com_numbers.Size = new System.Drawing.Size(324, 94);
            this.listBox_com_numbers.TabIndex = 2;
            this.listBox_com_numbers.DoubleClick += new System.EventHandler(this.Save_settings);
            // 
            // panel_text
            // 
            this.panel_text.BackColor = System.Drawing.Color.FromArgb(21, 71, 137);
            this.panel_text.Controls.Add(this.label_name);
            this.panel_text.ForeColor = System.Drawing.Color.White;
            this.panel_text.Location = new System.Drawing.Point(0, 0);
            this.panel_text.Name = "panel_text";
            this.panel_text.Size = new System.Drawing.Size(357, 38);
            this.panel_text.TabIndex = 135;
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_name.Location = new System.Drawing.Point(106, 9);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(129, 20);
            this.label_name.TabIndex = 0;
            this.label_name.Text = "Průzkumník VZ";
            // 
            // button_selection
            // 
            this.button_selection.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_selection.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button_selection.Location = new System.Drawing.Point(128, 213);
            this.button_selection.Name = "button_selection";
            this.button_selection.Size = new System.Drawing.Size(100, 30);
            this.button_selection.TabIndex = 133;
            this.button_selection.Text = "vybrat";
            this.button_selection.UseVisualStyleBackColor = false;
            this.button_selection.Click += new System.EventHandler(this.Save_settings);
            // 
            // button_cancel_settings
            // 
            this.button_cancel_settings.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_cancel_settings.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button_cancel_settings.Location = new System.Drawing.Point(239, 213);
            this.button_cancel_settings.Name = "button_cancel_settings";
            this.button_cancel_settings.Size = new System.Drawing.Size(100, 30);
            this.button_cancel_settings.TabIndex = 134;
            this.button_cancel_settings.Text = "storno";
            this.button_cancel_settings.UseVisualStyleBackColor = false;
            this.button_cancel_settings.Click += new System.EventHandler(this.Close_form);
            // 
            // button_refresh
            // 
            this.button_refresh.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_refresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button_refresh.Location = new System.Drawing.Point(15, 213);
            this.button_refresh.Name = "button_refresh";
            this.button_refresh.Size = new System.Drawing.Size(100, 30);
            this.button_refresh.TabIndex = 136;
            this.button_refresh.Text = "obnovit";
            this.button_refresh.UseVisualStyleBackColor = false;
            this.button_refresh.Click += new System.EventHandler(this.Refresh_all_ports);
            // 
            // Settings_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 256);
            this.Controls.Add(this.button_refresh);
            this.Controls.Add(this.button_selection);
            this.Controls.Add(this.panel_text);
            this.Controls.Add(this.button_cancel_settings);
            this.Controls.Add(this.listBox_com_numbers);
            this.Controls.Add(this.label_COM_number);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Settings_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.Settings_load);
            this.panel_text.ResumeLayout(false);
            this.panel_text.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
