namespace MelteVo
{
    partial class FrmSplash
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSplash));
            this.GrpWelcome = new System.Windows.Forms.GroupBox();
            this.LblLoading = new Syncfusion.Windows.Forms.Tools.AutoLabel();
            this.PrgBar = new System.Windows.Forms.ProgressBar();
            this.LblVersion = new System.Windows.Forms.Label();
            this.LblBy = new System.Windows.Forms.Label();
            this.ImgLogo = new System.Windows.Forms.PictureBox();
            this.BckWork = new System.ComponentModel.BackgroundWorker();
            this.TmrSplash = new System.Windows.Forms.Timer(this.components);
            this.GrpWelcome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // GrpWelcome
            // 
            this.GrpWelcome.BackColor = System.Drawing.Color.Transparent;
            this.GrpWelcome.Controls.Add(this.LblLoading);
            this.GrpWelcome.Controls.Add(this.PrgBar);
            this.GrpWelcome.Controls.Add(this.LblVersion);
            this.GrpWelcome.Controls.Add(this.LblBy);
            this.GrpWelcome.Controls.Add(this.ImgLogo);
            this.GrpWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrpWelcome.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpWelcome.Location = new System.Drawing.Point(2, 2);
            this.GrpWelcome.Name = "GrpWelcome";
            this.GrpWelcome.Size = new System.Drawing.Size(465, 244);
            this.GrpWelcome.TabIndex = 20;
            this.GrpWelcome.TabStop = false;
            // 
            // LblLoading
            // 
            this.LblLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblLoading.Location = new System.Drawing.Point(12, 182);
            this.LblLoading.Name = "LblLoading";
            this.LblLoading.Size = new System.Drawing.Size(88, 18);
            this.LblLoading.TabIndex = 20;
            this.LblLoading.Text = "Starting ...";
            // 
            // PrgBar
            // 
            this.PrgBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PrgBar.Location = new System.Drawing.Point(7, 215);
            this.PrgBar.MarqueeAnimationSpeed = 1;
            this.PrgBar.Name = "PrgBar";
            this.PrgBar.Size = new System.Drawing.Size(452, 23);
            this.PrgBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.PrgBar.TabIndex = 19;
            // 
            // LblVersion
            // 
            this.LblVersion.AutoSize = true;
            this.LblVersion.BackColor = System.Drawing.Color.Transparent;
            this.LblVersion.Font = new System.Drawing.Font("Palatino Linotype", 8F, System.Drawing.FontStyle.Bold);
            this.LblVersion.ForeColor = System.Drawing.Color.Red;
            this.LblVersion.Location = new System.Drawing.Point(8, 34);
            this.LblVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblVersion.Name = "LblVersion";
            this.LblVersion.Size = new System.Drawing.Size(22, 19);
            this.LblVersion.TabIndex = 8;
            this.LblVersion.Text = "v.";
            // 
            // LblBy
            // 
            this.LblBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblBy.AutoSize = true;
            this.LblBy.BackColor = System.Drawing.Color.Transparent;
            this.LblBy.Font = new System.Drawing.Font("Palatino Linotype", 10.2F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.LblBy.ForeColor = System.Drawing.Color.Black;
            this.LblBy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LblBy.Location = new System.Drawing.Point(376, 34);
            this.LblBy.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblBy.Name = "LblBy";
            this.LblBy.Size = new System.Drawing.Size(73, 23);
            this.LblBy.TabIndex = 18;
            this.LblBy.Text = "ElveVo";
            this.LblBy.Click += new System.EventHandler(this.ImgAlternative_Click);
            // 
            // ImgLogo
            // 
            this.ImgLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ImgLogo.BackColor = System.Drawing.Color.Transparent;
            this.ImgLogo.BackgroundImage = global::MelteVo.Properties.Resources.cover;
            this.ImgLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ImgLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ImgLogo.Location = new System.Drawing.Point(7, 25);
            this.ImgLogo.Name = "ImgLogo";
            this.ImgLogo.Size = new System.Drawing.Size(452, 184);
            this.ImgLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ImgLogo.TabIndex = 9;
            this.ImgLogo.TabStop = false;
            // 
            // BckWork
            // 
            this.BckWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker1_DoWork);
            this.BckWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker1_RunWorkerCompleted);
            // 
            // TmrSplash
            // 
            this.TmrSplash.Interval = 10;
            this.TmrSplash.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // FrmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(469, 248);
            this.Controls.Add(this.GrpWelcome);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmSplash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ElveVo Billing System";
            this.Load += new System.EventHandler(this.FrmSplash_Load);
            this.Shown += new System.EventHandler(this.FrmSplash_Shown);
            this.GrpWelcome.ResumeLayout(false);
            this.GrpWelcome.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GrpWelcome;
        private System.Windows.Forms.Label LblVersion;
        private System.Windows.Forms.Label LblBy;
        private System.Windows.Forms.PictureBox ImgLogo;
        private System.ComponentModel.BackgroundWorker BckWork;
        private System.Windows.Forms.Timer TmrSplash;
        private System.Windows.Forms.ProgressBar PrgBar;
        private Syncfusion.Windows.Forms.Tools.AutoLabel LblLoading;
    }
}
