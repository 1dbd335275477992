/*
 * Shows an about dialog with fixed labels, an image panel and an OK button that closes it.
 * InitializeComponent builds and lays out the controls. On Load, Load_about replaces the version
 * label and the authorised-user line with values read from the main form.
 */
namespace Browser
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class About_form : Form
    {
        /// <summary>
        /// Kept so Load_about can read version and login data when the dialog loads rather than
        /// when it is constructed.
        /// </summary>
        private Main_form main_form;
        private IContainer components;
        private Button button_ok;
        private PictureBox pictureBox1;
        private Label label_about_t4;
        private Label label_about_t3;
        private Label label_about_version;
        private Label label_about_t2;
        private Label label_about_t1;
        private Panel panel1;

        public About_form(Main_form main_form)
        {
            this.main_form = main_form;
            this.InitializeComponent();
        }

        private void Close_about(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(About_form));
            this.button_ok = new Button();
            this.pictureBox1 = new PictureBox();
            this.label_about_t4 = new Label();
            this.label_about_t3 = new Label();
            this.label_about_version = new Label();
            this.label_about_t2 = new Label();
            this.label_about_t1 = new Label();
            this.panel1 = new Panel();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.button_ok.FlatAppearance.BorderColor = Color.Red;
            this.button_ok.FlatAppearance.BorderSize = 2;
            this.button_ok.FlatAppearance.MouseDownBackColor = Color.Lime;
            this.button_ok.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 0, 192);
            this.button_ok.Location = new Point(330, 343);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(85, 30);
            this.button_ok.TabIndex = 21;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new EventHandler(this.Close_about);
            this.pictureBox1.Image = (Image) manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(20, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(90, 78);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            this.label_about_t4.AutoSize = true;
            this.label_about_t4.BackColor = SystemColors.Control;
            this.label_about_t4.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.label_about_t4.ForeColor = Color.Black;
            this.label_about_t4.Location = new Point(163, 135);
            this.label_about_t4.Name = "label_about_t4";
            this.label_about_t4.Size = new Size(175, 24);
            this.label_about_t4.TabIndex = 20;
            this.label_about_t4.Text = "Oprávněný uživatel:";
            this.label_about_t3.AutoSize = true;
            this.label_about_t3.BackColor = SystemColors.Control;
            this.label_about_t3.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.label_about_t3.ForeColor = Color.Black;
            this.label_about_t3.Location = new Point(164, 105);
            this.label_about_t3.Name = "label_about_t3";
            this.label_about_t3.Size = new Size(267, 24);
            this.label_about_t3.TabIndex = 19;
            this.label_about_t3.Text = "Autor: © 2015 Northwind Signal s.r.o.";
            this.label_about_version.AutoSize = true;
            this.label_about_version.BackColor = SystemColors.Control;
            this.label_about_version.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.label_about_version.ForeColor = Color.Black;
            this.label_about_version.Location = new Point(235, 55);
            this.label_about_version.Name = "label_about_version";
            this.label_about_version.Size = new Size(96, 24);
            this.label_about_version.TabIndex = 18;
            this.label_about_version.Text = "1.01 rev. 1";
            this.label_about_t2.AutoSize = true;
            this.label_about_t2.BackColor = SystemColors.Control;
            this.label_about_t2.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.label_about_t2.ForeColor = Color.Black;
            this.label_about_t2.Location = new Point(164, 55);
            this.label_about_t2.Name = "label_about_t2";
            this.label_about_t2.Size = new Size(65, 24);
            this.label_about_t2.TabIndex = 17;
            this.label_about_t2.Text = "Verze:";
            this.label_about_t1.AutoSize = true;
            this.label_about_t1.BackColor = SystemColors.Control;
            this.label_about_t1.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.label_about_t1.ForeColor = Color.FromArgb(0, 77, 147);
            this.label_about_t1.Location = new Point(164, 21);
            this.label_about_t1.Name = "label_about_t1";
            this.label_about_t1.Size = new Size(138, 24);
            this.label_about_t1.TabIndex = 16;
            this.label_about_t1.Text = "Průzkumník VZ";
            this.panel1.BackColor = Color.FromArgb(0, 77, 147);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new Point(9, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(130, 370);
            this.panel1.TabIndex = 15;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(712, 386);
            base.Controls.Add(this.button_ok);
            base.Controls.Add(this.label_about_t4);
            base.Controls.Add(this.label_about_t3);
            base.Controls.Add(this.label_about_version);
            base.Controls.Add(this.label_about_t2);
            base.Controls.Add(this.label_about_t1);
            base.Controls.Add(this.panel1);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "About_form";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "O aplikaci Průzkumník VZ";
            base.Load += new EventHandler(this.Load_about);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void Load_about(object sender, EventArgs e)
        {
            // Overwrites the placeholder set in InitializeComponent; version and revision are
            // joined by a dot, so values 1 and 2 show as "1.2".
            this.label_about_version.Text = this.main_form.C_Files_Mainform.Version_sw + "." + this.main_form.C_Files_Mainform.Revision_sw;
            // Without a correct login, the label falls back to the bare prefix with no name.
            if (this.main_form.C_Login_Mainform.Correct_login)
            {
                this.label_about_t4.Text = "Oprávněný uživatel: " + this.main_form.C_Login_Mainform.Licence_name + " " + this.main_form.C_Login_Mainform.Licence_surname + " - " + this.main_form.C_Login_Mainform.Licence_company;
            }
            else
            {
                this.label_about_t4.Text = "Oprávněný uživatel: ";
            }
        }
    }
}
