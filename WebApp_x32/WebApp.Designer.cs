namespace WebApp_x32
{
    partial class WebApp
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebApp));
            this.mb_home = new MetroFramework.Controls.MetroButton();
            this.mb_reload = new MetroFramework.Controls.MetroButton();
            this.mb_back = new MetroFramework.Controls.MetroButton();
            this.mb_forward = new MetroFramework.Controls.MetroButton();
            this.mp_webControls = new MetroFramework.Controls.MetroPanel();
            this.metroToolTip = new MetroFramework.Components.MetroToolTip();
            this.mcm_apps = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.mp_web = new MetroFramework.Controls.MetroPanel();
            this.mp_webControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // mb_home
            // 
            this.mb_home.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mb_home.BackgroundImage")));
            this.mb_home.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mb_home.Location = new System.Drawing.Point(3, 0);
            this.mb_home.Name = "mb_home";
            this.mb_home.Size = new System.Drawing.Size(25, 25);
            this.mb_home.TabIndex = 0;
            this.metroToolTip.SetToolTip(this.mb_home, "Open the Home Page");
            this.mb_home.UseSelectable = true;
            this.mb_home.Click += new System.EventHandler(this.mb_home_Click);
            // 
            // mb_reload
            // 
            this.mb_reload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mb_reload.BackgroundImage")));
            this.mb_reload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mb_reload.Location = new System.Drawing.Point(34, 0);
            this.mb_reload.Name = "mb_reload";
            this.mb_reload.Size = new System.Drawing.Size(25, 25);
            this.mb_reload.TabIndex = 1;
            this.metroToolTip.SetToolTip(this.mb_reload, "Reload this Page");
            this.mb_reload.UseSelectable = true;
            this.mb_reload.Click += new System.EventHandler(this.mb_reload_Click);
            // 
            // mb_back
            // 
            this.mb_back.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mb_back.BackgroundImage")));
            this.mb_back.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mb_back.Location = new System.Drawing.Point(65, 0);
            this.mb_back.Name = "mb_back";
            this.mb_back.Size = new System.Drawing.Size(25, 25);
            this.mb_back.TabIndex = 2;
            this.metroToolTip.SetToolTip(this.mb_back, "Go Back");
            this.mb_back.UseSelectable = true;
            this.mb_back.Click += new System.EventHandler(this.mb_back_Click);
            // 
            // mb_forward
            // 
            this.mb_forward.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mb_forward.BackgroundImage")));
            this.mb_forward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mb_forward.Location = new System.Drawing.Point(96, 0);
            this.mb_forward.Name = "mb_forward";
            this.mb_forward.Size = new System.Drawing.Size(25, 25);
            this.mb_forward.TabIndex = 3;
            this.metroToolTip.SetToolTip(this.mb_forward, "Go Forward");
            this.mb_forward.UseSelectable = true;
            this.mb_forward.Click += new System.EventHandler(this.mb_forward_Click);
            // 
            // mp_webControls
            // 
            this.mp_webControls.Controls.Add(this.mb_forward);
            this.mp_webControls.Controls.Add(this.mb_back);
            this.mp_webControls.Controls.Add(this.mb_home);
            this.mp_webControls.Controls.Add(this.mb_reload);
            this.mp_webControls.HorizontalScrollbarBarColor = true;
            this.mp_webControls.HorizontalScrollbarHighlightOnWheel = false;
            this.mp_webControls.HorizontalScrollbarSize = 10;
            this.mp_webControls.Location = new System.Drawing.Point(373, 24);
            this.mp_webControls.Name = "mp_webControls";
            this.mp_webControls.Size = new System.Drawing.Size(124, 25);
            this.mp_webControls.TabIndex = 4;
            this.mp_webControls.VerticalScrollbarBarColor = true;
            this.mp_webControls.VerticalScrollbarHighlightOnWheel = false;
            this.mp_webControls.VerticalScrollbarSize = 10;
            // 
            // metroToolTip
            // 
            this.metroToolTip.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroToolTip.StyleManager = null;
            this.metroToolTip.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // mcm_apps
            // 
            this.mcm_apps.Name = "mcm_apps";
            this.mcm_apps.Size = new System.Drawing.Size(61, 4);
            // 
            // mp_web
            // 
            this.mp_web.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mp_web.HorizontalScrollbarBarColor = true;
            this.mp_web.HorizontalScrollbarHighlightOnWheel = false;
            this.mp_web.HorizontalScrollbarSize = 10;
            this.mp_web.Location = new System.Drawing.Point(5, 60);
            this.mp_web.Name = "mp_web";
            this.mp_web.Size = new System.Drawing.Size(850, 455);
            this.mp_web.TabIndex = 7;
            this.mp_web.VerticalScrollbarBarColor = true;
            this.mp_web.VerticalScrollbarHighlightOnWheel = false;
            this.mp_web.VerticalScrollbarSize = 10;
            // 
            // WebApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 520);
            this.Controls.Add(this.mp_web);
            this.Controls.Add(this.mp_webControls);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(500, 70);
            this.Name = "WebApp";
            this.Padding = new System.Windows.Forms.Padding(5, 60, 5, 5);
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Web App";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WebApp_FormClosing);
            this.Load += new System.EventHandler(this.WebApp_Load);
            this.Resize += new System.EventHandler(this.WebApp_Resize);
            this.mp_webControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private MetroFramework.Controls.MetroButton mb_home;
        private MetroFramework.Controls.MetroButton mb_reload;
        private MetroFramework.Controls.MetroButton mb_back;
        private MetroFramework.Controls.MetroButton mb_forward;
        private MetroFramework.Controls.MetroPanel mp_webControls;
        private MetroFramework.Components.MetroToolTip metroToolTip;
        private MetroFramework.Controls.MetroContextMenu mcm_apps;
        private MetroFramework.Controls.MetroPanel mp_web;
    }
}
