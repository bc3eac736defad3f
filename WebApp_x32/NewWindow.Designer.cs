namespace WebApp_x32
{
    partial class NewWindow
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
            this.ml_text = new MetroFramework.Controls.MetroLabel();
            this.mb_ok = new MetroFramework.Controls.MetroButton();
            this.mb_cancel = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // ml_text
            // 
            this.ml_text.AutoSize = true;
            this.ml_text.Location = new System.Drawing.Point(23, 60);
            this.ml_text.Name = "ml_text";
            this.ml_text.Size = new System.Drawing.Size(31, 19);
            this.ml_text.TabIndex = 0;
            this.ml_text.Text = "Text";
            // 
            // mb_ok
            // 
            this.mb_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mb_ok.Location = new System.Drawing.Point(61, 116);
            this.mb_ok.Name = "mb_ok";
            this.mb_ok.Size = new System.Drawing.Size(95, 23);
            this.mb_ok.TabIndex = 1;
            this.mb_ok.Text = "Variant 1";
            this.mb_ok.UseSelectable = true;
            // 
            // mb_cancel
            // 
            this.mb_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mb_cancel.Location = new System.Drawing.Point(198, 116);
            this.mb_cancel.Name = "mb_cancel";
            this.mb_cancel.Size = new System.Drawing.Size(95, 23);
            this.mb_cancel.TabIndex = 2;
            this.mb_cancel.Text = "Variant 2";
            this.mb_cancel.UseSelectable = true;
            // 
            // NewWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 162);
            this.Controls.Add(this.mb_cancel);
            this.Controls.Add(this.mb_ok);
            this.Controls.Add(this.ml_text);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewWindow";
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Name";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel ml_text;
        private MetroFramework.Controls.MetroButton mb_ok;
        private MetroFramework.Controls.MetroButton mb_cancel;
    }
}
