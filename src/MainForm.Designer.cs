namespace WebImageViewer
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.pnlTool = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblStartNum = new System.Windows.Forms.Label();
            this.txtStartNum = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.chkSave = new System.Windows.Forms.CheckBox();
            this.lblSaveDir = new System.Windows.Forms.Label();
            this.txtSaveDir = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.lblZoom = new System.Windows.Forms.Label();
            this.numZoom = new System.Windows.Forms.NumericUpDown();
            this.btnReset = new System.Windows.Forms.Button();
            this.pnlView = new System.Windows.Forms.Panel();
            this.picView = new System.Windows.Forms.PictureBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblUrl = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblImageSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTotalSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblAvgTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.bgwLoad = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.numZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTool
            // 
            this.pnlTool.AutoSize = true;
            this.pnlTool.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblAddress, this.txtAddress, this.lblStartNum, this.txtStartNum,
            this.btnStart, this.btnBack, this.btnNext,
            this.chkSave, this.lblSaveDir, this.txtSaveDir, this.lblFileName, this.txtFileName,
            this.lblMode, this.cmbMode, this.lblZoom, this.numZoom, this.btnReset});
            this.pnlTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTool.SetFlowBreak(this.btnNext, true);
            this.pnlTool.SetFlowBreak(this.txtFileName, true);
            // 
            // ラベル
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Text = "アドレス";
            this.lblStartNum.AutoSize = true;
            this.lblStartNum.Text = "開始番号";
            this.lblSaveDir.AutoSize = true;
            this.lblSaveDir.Text = "保存先";
            this.lblFileName.AutoSize = true;
            this.lblFileName.Text = "ファイル名";
            this.lblMode.AutoSize = true;
            this.lblMode.Text = "表示";
            this.lblZoom.AutoSize = true;
            this.lblZoom.Text = "倍率";
            // 
            // テキストボックス
            // 
            this.txtAddress.Width = 300;
            this.txtStartNum.Width = 60;
            this.txtSaveDir.Width = 200;
            this.txtFileName.Width = 100;
            // 
            // ボタン
            // 
            this.btnStart.Text = "開始";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.btnBack.Text = "戻る";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.btnNext.Text = "次へ";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnReset.Text = "リセット";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // chkSave
            // 
            this.chkSave.AutoSize = true;
            this.chkSave.Text = "保存";
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.Width = 200;
            this.cmbMode.SelectedIndexChanged += new System.EventHandler(this.cmbMode_SelectedIndexChanged);
            // 
            // numZoom
            // 
            this.numZoom.DecimalPlaces = 1;
            this.numZoom.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numZoom.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numZoom.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numZoom.Width = 60;
            this.numZoom.ValueChanged += new System.EventHandler(this.numZoom_ValueChanged);
            // 
            // pnlView
            // 
            this.pnlView.AutoScroll = true;
            this.pnlView.Controls.Add(this.picView);
            this.pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblUrl, this.lblImageSize, this.lblCount, this.lblTotalSize, this.lblAvgTime});
            // 
            // bgwLoad
            // 
            this.bgwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoad_DoWork);
            this.bgwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoad_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.pnlView);
            this.Controls.Add(this.pnlTool);
            this.Controls.Add(this.statusStrip);
            this.Text = "WebImageViewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.FlowLayoutPanel pnlTool;
        internal System.Windows.Forms.Label lblAddress;
        internal System.Windows.Forms.TextBox txtAddress;
        internal System.Windows.Forms.Label lblStartNum;
        internal System.Windows.Forms.TextBox txtStartNum;
        internal System.Windows.Forms.Button btnStart;
        internal System.Windows.Forms.Button btnBack;
        internal System.Windows.Forms.Button btnNext;
        internal System.Windows.Forms.CheckBox chkSave;
        internal System.Windows.Forms.Label lblSaveDir;
        internal System.Windows.Forms.TextBox txtSaveDir;
        internal System.Windows.Forms.Label lblFileName;
        internal System.Windows.Forms.TextBox txtFileName;
        internal System.Windows.Forms.Label lblMode;
        internal System.Windows.Forms.ComboBox cmbMode;
        internal System.Windows.Forms.Label lblZoom;
        internal System.Windows.Forms.NumericUpDown numZoom;
        internal System.Windows.Forms.Button btnReset;
        internal System.Windows.Forms.Panel pnlView;
        internal System.Windows.Forms.PictureBox picView;
        internal System.Windows.Forms.StatusStrip statusStrip;
        internal System.Windows.Forms.ToolStripStatusLabel lblUrl;
        internal System.Windows.Forms.ToolStripStatusLabel lblImageSize;
        internal System.Windows.Forms.ToolStripStatusLabel lblCount;
        internal System.Windows.Forms.ToolStripStatusLabel lblTotalSize;
        internal System.Windows.Forms.ToolStripStatusLabel lblAvgTime;
        internal System.ComponentModel.BackgroundWorker bgwLoad;
    }
}
