namespace WebAppTray_x32
{
    partial class AddWebApp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddWebApp));
            this.gb_webApplications = new System.Windows.Forms.GroupBox();
            this.mp_webApplication = new MetroFramework.Controls.MetroPanel();
            this.lb_apps = new System.Windows.Forms.ListBox();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.mb_add = new MetroFramework.Controls.MetroButton();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.mb_delete = new MetroFramework.Controls.MetroButton();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel5 = new MetroFramework.Controls.MetroPanel();
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.mp_parameters = new MetroFramework.Controls.MetroPanel();
            this.l_newWebAppLink = new MetroFramework.Controls.MetroLabel();
            this.l_newWebAppName = new MetroFramework.Controls.MetroLabel();
            this.mp_buttons = new MetroFramework.Controls.MetroPanel();
            this.b_reset = new MetroFramework.Controls.MetroButton();
            this.mb_cancel = new MetroFramework.Controls.MetroButton();
            this.b_create = new MetroFramework.Controls.MetroButton();
            this.tb_newWebAppName = new MetroFramework.Controls.MetroTextBox();
            this.tb_newWebAppLink = new MetroFramework.Controls.MetroTextBox();
            this.pb_newWebAppLogo = new System.Windows.Forms.PictureBox();
            this.metroToolTip = new MetroFramework.Components.MetroToolTip();
            this.gb_webApplications.SuspendLayout();
            this.mp_webApplication.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.gb_parameters.SuspendLayout();
            this.mp_parameters.SuspendLayout();
            this.mp_buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_newWebAppLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_webApplications
            // 
            this.gb_webApplications.Controls.Add(this.mp_webApplication);
            this.gb_webApplications.Dock = System.Windows.Forms.DockStyle.Left;
            this.gb_webApplications.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_webApplications.Location = new System.Drawing.Point(20, 60);
            this.gb_webApplications.Name = "gb_webApplications";
            this.gb_webApplications.Size = new System.Drawing.Size(199, 250);
            this.gb_webApplications.TabIndex = 12;
            this.gb_webApplications.TabStop = false;
            this.gb_webApplications.Text = "Web Applications";
            // 
            // mp_webApplication
            // 
            this.mp_webApplication.Controls.Add(this.lb_apps);
            this.mp_webApplication.Controls.Add(this.metroPanel4);
            this.mp_webApplication.Controls.Add(this.metroPanel1);
            this.mp_webApplication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mp_webApplication.HorizontalScrollbarBarColor = true;
            this.mp_webApplication.HorizontalScrollbarHighlightOnWheel = false;
            this.mp_webApplication.HorizontalScrollbarSize = 10;
            this.mp_webApplication.Location = new System.Drawing.Point(3, 21);
            this.mp_webApplication.Name = "mp_webApplication";
            this.mp_webApplication.Size = new System.Drawing.Size(193, 226);
            this.mp_webApplication.TabIndex = 0;
            this.mp_webApplication.VerticalScrollbarBarColor = true;
            this.mp_webApplication.VerticalScrollbarHighlightOnWheel = false;
            this.mp_webApplication.VerticalScrollbarSize = 10;
            // 
            // lb_apps
            // 
            this.lb_apps.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lb_apps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_apps.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_apps.FormattingEnabled = true;
            this.lb_apps.ItemHeight = 21;
            this.lb_apps.Location = new System.Drawing.Point(0, 0);
            this.lb_apps.Name = "lb_apps";
            this.lb_apps.Size = new System.Drawing.Size(193, 198);
            this.lb_apps.TabIndex = 30;
            this.lb_apps.SelectedIndexChanged += new System.EventHandler(this.lb_apps_SelectedIndexChanged);
            // 
            // metroPanel4
            // 
            this.metroPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(0, 198);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Size = new System.Drawing.Size(193, 5);
            this.metroPanel4.TabIndex = 29;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.mb_add);
            this.metroPanel1.Controls.Add(this.metroPanel3);
            this.metroPanel1.Controls.Add(this.mb_delete);
            this.metroPanel1.Controls.Add(this.metroPanel2);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 203);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(193, 23);
            this.metroPanel1.TabIndex = 28;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // mb_add
            // 
            this.mb_add.BackgroundImage = global::WebAppTray_x32.Properties.Resources.appbar_add;
            this.mb_add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mb_add.Dock = System.Windows.Forms.DockStyle.Right;
            this.mb_add.Location = new System.Drawing.Point(137, 0);
            this.mb_add.Name = "mb_add";
            this.mb_add.Size = new System.Drawing.Size(23, 23);
            this.mb_add.TabIndex = 5;
            this.metroToolTip.SetToolTip(this.mb_add, "Add new Web App");
            this.mb_add.UseSelectable = true;
            this.mb_add.Click += new System.EventHandler(this.mb_add_Click);
            // 
            // metroPanel3
            // 
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(160, 0);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(5, 23);
            this.metroPanel3.TabIndex = 4;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // mb_delete
            // 
            this.mb_delete.BackgroundImage = global::WebAppTray_x32.Properties.Resources.appbar_minus;
            this.mb_delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mb_delete.Dock = System.Windows.Forms.DockStyle.Right;
            this.mb_delete.Location = new System.Drawing.Point(165, 0);
            this.mb_delete.Name = "mb_delete";
            this.mb_delete.Size = new System.Drawing.Size(23, 23);
            this.mb_delete.TabIndex = 3;
            this.metroToolTip.SetToolTip(this.mb_delete, "Delete selected Web App");
            this.mb_delete.UseSelectable = true;
            this.mb_delete.Click += new System.EventHandler(this.mb_delete_Click);
            // 
            // metroPanel2
            // 
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(188, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(5, 23);
            this.metroPanel2.TabIndex = 2;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // metroPanel5
            // 
            this.metroPanel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroPanel5.HorizontalScrollbarBarColor = true;
            this.metroPanel5.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel5.HorizontalScrollbarSize = 10;
            this.metroPanel5.Location = new System.Drawing.Point(219, 60);
            this.metroPanel5.Name = "metroPanel5";
            this.metroPanel5.Size = new System.Drawing.Size(5, 250);
            this.metroPanel5.TabIndex = 14;
            this.metroPanel5.VerticalScrollbarBarColor = true;
            this.metroPanel5.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel5.VerticalScrollbarSize = 10;
            // 
            // gb_parameters
            // 
            this.gb_parameters.Controls.Add(this.mp_parameters);
            this.gb_parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_parameters.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_parameters.Location = new System.Drawing.Point(224, 60);
            this.gb_parameters.Name = "gb_parameters";
            this.gb_parameters.Size = new System.Drawing.Size(318, 250);
            this.gb_parameters.TabIndex = 15;
            this.gb_parameters.TabStop = false;
            this.gb_parameters.Text = "Parameters";
            // 
            // mp_parameters
            // 
            this.mp_parameters.Controls.Add(this.l_newWebAppLink);
            this.mp_parameters.Controls.Add(this.l_newWebAppName);
            this.mp_parameters.Controls.Add(this.mp_buttons);
            this.mp_parameters.Controls.Add(this.tb_newWebAppName);
            this.mp_parameters.Controls.Add(this.tb_newWebAppLink);
            this.mp_parameters.Controls.Add(this.pb_newWebAppLogo);
            this.mp_parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mp_parameters.Enabled = false;
            this.mp_parameters.HorizontalScrollbarBarColor = true;
            this.mp_parameters.HorizontalScrollbarHighlightOnWheel = false;
            this.mp_parameters.HorizontalScrollbarSize = 10;
            this.mp_parameters.Location = new System.Drawing.Point(3, 21);
            this.mp_parameters.Name = "mp_parameters";
            this.mp_parameters.Size = new System.Drawing.Size(312, 226);
            this.mp_parameters.TabIndex = 0;
            this.mp_parameters.VerticalScrollbarBarColor = true;
            this.mp_parameters.VerticalScrollbarHighlightOnWheel = false;
            this.mp_parameters.VerticalScrollbarSize = 10;
            // 
            // l_newWebAppLink
            // 
            this.l_newWebAppLink.AutoSize = true;
            this.l_newWebAppLink.Location = new System.Drawing.Point(9, 71);
            this.l_newWebAppLink.Name = "l_newWebAppLink";
            this.l_newWebAppLink.Size = new System.Drawing.Size(121, 19);
            this.l_newWebAppLink.TabIndex = 29;
            this.l_newWebAppLink.Text = "New Web App Link";
            // 
            // l_newWebAppName
            // 
            this.l_newWebAppName.AutoSize = true;
            this.l_newWebAppName.Location = new System.Drawing.Point(9, 13);
            this.l_newWebAppName.Name = "l_newWebAppName";
            this.l_newWebAppName.Size = new System.Drawing.Size(135, 19);
            this.l_newWebAppName.TabIndex = 28;
            this.l_newWebAppName.Text = "New Web App Name";
            // 
            // mp_buttons
            // 
            this.mp_buttons.Controls.Add(this.b_reset);
            this.mp_buttons.Controls.Add(this.mb_cancel);
            this.mp_buttons.Controls.Add(this.b_create);
            this.mp_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mp_buttons.HorizontalScrollbarBarColor = true;
            this.mp_buttons.HorizontalScrollbarHighlightOnWheel = false;
            this.mp_buttons.HorizontalScrollbarSize = 10;
            this.mp_buttons.Location = new System.Drawing.Point(0, 196);
            this.mp_buttons.Name = "mp_buttons";
            this.mp_buttons.Size = new System.Drawing.Size(312, 30);
            this.mp_buttons.TabIndex = 27;
            this.mp_buttons.VerticalScrollbarBarColor = true;
            this.mp_buttons.VerticalScrollbarHighlightOnWheel = false;
            this.mp_buttons.VerticalScrollbarSize = 10;
            this.mp_buttons.Visible = false;
            // 
            // b_reset
            // 
            this.b_reset.Location = new System.Drawing.Point(153, 4);
            this.b_reset.Name = "b_reset";
            this.b_reset.Size = new System.Drawing.Size(75, 23);
            this.b_reset.TabIndex = 26;
            this.b_reset.Text = "Reset";
            this.b_reset.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroToolTip.SetToolTip(this.b_reset, "Clear all fields");
            this.b_reset.UseSelectable = true;
            this.b_reset.Click += new System.EventHandler(this.b_reset_Click);
            // 
            // mb_cancel
            // 
            this.mb_cancel.Location = new System.Drawing.Point(6, 4);
            this.mb_cancel.Name = "mb_cancel";
            this.mb_cancel.Size = new System.Drawing.Size(75, 23);
            this.mb_cancel.TabIndex = 27;
            this.mb_cancel.Text = "Cancel";
            this.mb_cancel.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroToolTip.SetToolTip(this.mb_cancel, "Cancel operation");
            this.mb_cancel.UseSelectable = true;
            this.mb_cancel.Click += new System.EventHandler(this.mb_cancel_Click);
            // 
            // b_create
            // 
            this.b_create.Location = new System.Drawing.Point(234, 4);
            this.b_create.Name = "b_create";
            this.b_create.Size = new System.Drawing.Size(75, 23);
            this.b_create.TabIndex = 25;
            this.b_create.Text = "Create";
            this.b_create.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroToolTip.SetToolTip(this.b_create, "Create Web App");
            this.b_create.UseSelectable = true;
            this.b_create.Click += new System.EventHandler(this.b_create_Click);
            // 
            // tb_newWebAppName
            // 
            // 
            // 
            // 
            this.tb_newWebAppName.CustomButton.Image = null;
            this.tb_newWebAppName.CustomButton.Location = new System.Drawing.Point(281, 1);
            this.tb_newWebAppName.CustomButton.Name = "";
            this.tb_newWebAppName.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.tb_newWebAppName.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.tb_newWebAppName.CustomButton.TabIndex = 1;
            this.tb_newWebAppName.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tb_newWebAppName.CustomButton.UseSelectable = true;
            this.tb_newWebAppName.CustomButton.Visible = false;
            this.tb_newWebAppName.IconRight = true;
            this.tb_newWebAppName.Lines = new string[0];
            this.tb_newWebAppName.Location = new System.Drawing.Point(6, 35);
            this.tb_newWebAppName.MaxLength = 32767;
            this.tb_newWebAppName.Name = "tb_newWebAppName";
            this.tb_newWebAppName.PasswordChar = '\0';
            this.tb_newWebAppName.PromptText = "web app name";
            this.tb_newWebAppName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tb_newWebAppName.SelectedText = "";
            this.tb_newWebAppName.SelectionLength = 0;
            this.tb_newWebAppName.SelectionStart = 0;
            this.tb_newWebAppName.ShortcutsEnabled = true;
            this.tb_newWebAppName.Size = new System.Drawing.Size(303, 23);
            this.tb_newWebAppName.TabIndex = 23;
            this.tb_newWebAppName.UseSelectable = true;
            this.tb_newWebAppName.WaterMark = "web app name";
            this.tb_newWebAppName.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tb_newWebAppName.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // tb_newWebAppLink
            // 
            // 
            // 
            // 
            this.tb_newWebAppLink.CustomButton.Image = null;
            this.tb_newWebAppLink.CustomButton.Location = new System.Drawing.Point(252, 1);
            this.tb_newWebAppLink.CustomButton.Name = "";
            this.tb_newWebAppLink.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.tb_newWebAppLink.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.tb_newWebAppLink.CustomButton.TabIndex = 1;
            this.tb_newWebAppLink.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tb_newWebAppLink.CustomButton.UseSelectable = true;
            this.tb_newWebAppLink.CustomButton.Visible = false;
            this.tb_newWebAppLink.Lines = new string[0];
            this.tb_newWebAppLink.Location = new System.Drawing.Point(6, 93);
            this.tb_newWebAppLink.MaxLength = 32767;
            this.tb_newWebAppLink.Name = "tb_newWebAppLink";
            this.tb_newWebAppLink.PasswordChar = '\0';
            this.tb_newWebAppLink.PromptText = "https://www.website.domain";
            this.tb_newWebAppLink.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tb_newWebAppLink.SelectedText = "";
            this.tb_newWebAppLink.SelectionLength = 0;
            this.tb_newWebAppLink.SelectionStart = 0;
            this.tb_newWebAppLink.ShortcutsEnabled = true;
            this.tb_newWebAppLink.Size = new System.Drawing.Size(274, 23);
            this.tb_newWebAppLink.TabIndex = 24;
            this.tb_newWebAppLink.UseSelectable = true;
            this.tb_newWebAppLink.WaterMark = "https://www.website.domain";
            this.tb_newWebAppLink.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tb_newWebAppLink.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.tb_newWebAppLink.TextChanged += new System.EventHandler(this.tb_newWebAppLink_TextChanged);
            // 
            // pb_newWebAppLogo
            // 
            this.pb_newWebAppLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_newWebAppLogo.Location = new System.Drawing.Point(286, 93);
            this.pb_newWebAppLogo.Name = "pb_newWebAppLogo";
            this.pb_newWebAppLogo.Size = new System.Drawing.Size(23, 23);
            this.pb_newWebAppLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_newWebAppLogo.TabIndex = 19;
            this.pb_newWebAppLogo.TabStop = false;
            this.metroToolTip.SetToolTip(this.pb_newWebAppLogo, "Web App Icon (Click to select)");
            this.pb_newWebAppLogo.Click += new System.EventHandler(this.pb_newWebAppLogo_Click);
            // 
            // metroToolTip
            // 
            this.metroToolTip.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroToolTip.StyleManager = null;
            this.metroToolTip.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // AddWebApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(562, 330);
            this.Controls.Add(this.gb_parameters);
            this.Controls.Add(this.metroPanel5);
            this.Controls.Add(this.gb_webApplications);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddWebApp";
            this.Resizable = false;
            this.Text = "Add Web App";
            this.Theme = MetroFramework.MetroThemeStyle.Default;
            this.Load += new System.EventHandler(this.AddWebApp_Load);
            this.gb_webApplications.ResumeLayout(false);
            this.mp_webApplication.ResumeLayout(false);
            this.metroPanel1.ResumeLayout(false);
            this.gb_parameters.ResumeLayout(false);
            this.mp_parameters.ResumeLayout(false);
            this.mp_parameters.PerformLayout();
            this.mp_buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_newWebAppLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_webApplications;
        private MetroFramework.Controls.MetroPanel metroPanel5;
        private System.Windows.Forms.GroupBox gb_parameters;
        private MetroFramework.Controls.MetroPanel mp_parameters;
        private MetroFramework.Controls.MetroButton b_reset;
        private MetroFramework.Controls.MetroButton b_create;
        private MetroFramework.Controls.MetroTextBox tb_newWebAppName;
        private MetroFramework.Controls.MetroTextBox tb_newWebAppLink;
        private System.Windows.Forms.PictureBox pb_newWebAppLogo;

        private MetroFramework.Controls.MetroPanel mp_webApplication;
        private System.Windows.Forms.ListBox lb_apps;
        private MetroFramework.Controls.MetroPanel metroPanel4;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroButton mb_add;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroButton mb_delete;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroButton mb_cancel;
        private MetroFramework.Controls.MetroPanel mp_buttons;
        private MetroFramework.Controls.MetroLabel l_newWebAppName;
        private MetroFramework.Controls.MetroLabel l_newWebAppLink;
        private MetroFramework.Components.MetroToolTip metroToolTip;
    }
}
