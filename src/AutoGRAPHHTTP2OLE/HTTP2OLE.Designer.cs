namespace AutoGRAPHHTTP2OLE
{
    partial class HTTP2OLE
    {
        /// Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// Clean up any resources being used.
        /// true if managed resources should be disposed; otherwise, false.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HTTP2OLE));
            this.logBox = new DevExpress.XtraEditors.MemoEdit();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.listeningGroupBox = new DevExpress.XtraEditors.GroupControl();
            this.listeningOnBox = new DevExpress.XtraEditors.MemoEdit();
            this.logGroupBox = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.logBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listeningGroupBox)).BeginInit();
            this.listeningGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listeningOnBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logGroupBox)).BeginInit();
            this.logGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // logBox
            // 
            this.logBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logBox.Location = new System.Drawing.Point(2, 20);
            this.logBox.Name = "logBox";
            this.logBox.Properties.ReadOnly = true;
            this.logBox.Size = new System.Drawing.Size(538, 198);
            this.logBox.TabIndex = 0;
            this.logBox.UseOptimizedRendering = true;
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipTitle = "HTTP2OLE";
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "HTTP2OLE";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.onShowWindow);
            // 
            // listeningGroupBox
            // 
            this.listeningGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listeningGroupBox.Controls.Add(this.listeningOnBox);
            this.listeningGroupBox.Location = new System.Drawing.Point(16, 10);
            this.listeningGroupBox.Name = "listeningGroupBox";
            this.listeningGroupBox.Size = new System.Drawing.Size(542, 97);
            this.listeningGroupBox.TabIndex = 1;
            this.listeningGroupBox.Text = "Currently accessible on the following bindings";
            // 
            // listeningOnBox
            // 
            this.listeningOnBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.listeningOnBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listeningOnBox.Location = new System.Drawing.Point(2, 20);
            this.listeningOnBox.Name = "listeningOnBox";
            this.listeningOnBox.Properties.ReadOnly = true;
            this.listeningOnBox.Size = new System.Drawing.Size(538, 75);
            this.listeningOnBox.TabIndex = 0;
            this.listeningOnBox.UseOptimizedRendering = true;
            // 
            // logGroupBox
            // 
            this.logGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logGroupBox.Controls.Add(this.logBox);
            this.logGroupBox.Location = new System.Drawing.Point(16, 107);
            this.logGroupBox.Name = "logGroupBox";
            this.logGroupBox.Size = new System.Drawing.Size(542, 220);
            this.logGroupBox.TabIndex = 2;
            this.logGroupBox.Text = "Request log";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.simpleButton1.Location = new System.Drawing.Point(226, 333);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "Clear Log";
            this.simpleButton1.Click += new System.EventHandler(this.onFlushLog);
            // 
            // HTTP2OLE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 362);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.logGroupBox);
            this.Controls.Add(this.listeningGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "HTTP2OLE";
            this.Text = "HTTP2OLE";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.onFormClosing);
            this.Load += new System.EventHandler(this.onLoad);
            this.Resize += new System.EventHandler(this.onFormResize);
            ((System.ComponentModel.ISupportInitialize)(this.logBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listeningGroupBox)).EndInit();
            this.listeningGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listeningOnBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logGroupBox)).EndInit();
            this.logGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit logBox;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private DevExpress.XtraEditors.GroupControl listeningGroupBox;
        private DevExpress.XtraEditors.GroupControl logGroupBox;
        private DevExpress.XtraEditors.MemoEdit listeningOnBox;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
    }
}
