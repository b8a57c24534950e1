/*
 * Steps through a numbered series of web images in a window. Start builds an ImageSaver from the
 * address, start number and save options, and Next or Back hands the saver's Next or Back to
 * bgwLoad. The completion handler then shows the returned image, address, size and statistics.
 * m_Status is set to NowLoading before a load starts and to NowView when it ends, so only one load
 * runs at a time. m_ViewStart times how long each image stays shown. Settings are loaded in the
 * constructor and saved on closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WebImageViewer
{
    // メイン画面
    public partial class MainForm : Form
    {
        // 画像取得
        ImageSaver m_ImageSaver;

        // ピクチャボックスヘルパー
        PictureBoxUtil m_PictureBoxUtil;

        // 画面の状態
        InnerStatus m_Status = InnerStatus.Stanby;

        // 画像を表示した時刻
        DateTime m_ViewStart = DateTime.MinValue;

        // コンストラクタ
        public MainForm()
        {
            InitializeComponent();
            m_PictureBoxUtil = new PictureBoxUtil(picView);
            // ヘルパーを作ってから表示領域のサイズ変更を受け取る
            pnlView.Resize += pnlView_Resize;

            // 表示モード
            cmbMode.Items.AddRange(new object[] { ConstImageMode.Normal, ConstImageMode.CenterImage, ConstImageMode.StretchImage, ConstImageMode.Zoom });
            // Normal is selected first, so the picture box starts sized to the image itself.
            cmbMode.SelectedItem = ConstImageMode.Normal;

            // 一時フォルダと設定の読み込み
            FileUtil.TrashCheck();
            AppInfo.Load();
            // The window takes the size saved by the last run before it is shown.
            Size = new Size(AppInfo.GetFormSize_Width(), AppInfo.GetFormSize_Height());
            txtSaveDir.Text = AppInfo.SaveDirectory;
            // Shows the loaded totals at once, before any image is viewed.
            ShowStatistics();
        }

        // 開始
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Start is ignored during a load, so the saver the worker is using is never replaced
            // mid-load.
            if (m_Status == InnerStatus.NowLoading)
            {
                return;
            }
            try
            {
                // The constructor throws on an empty or non-numeric start number or an address
                // without an extension. The old saver then stays in place.
                m_ImageSaver = new ImageSaver(txtAddress.Text, txtStartNum.Text, chkSave.Checked, txtSaveDir.Text, txtFileName.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("アドレスか開始番号が正しくありません。\n" + ex.Message, "エラー");
                return;
            }
            // The first load is a Next, which returns the start number's own image when it exists.
            StartLoad(LoadType.Next);
        }

        // 次へ
        private void btnNext_Click(object sender, EventArgs e)
        {
            StartLoad(LoadType.Next);
        }

        // 戻る
        private void btnBack_Click(object sender, EventArgs e)
        {
            StartLoad(LoadType.Back);
        }

        // 画像の読み込み開始
        void StartLoad(LoadType Type)
        {
            // 開始前と読み込み中は何もしない
            if (m_ImageSaver == null || m_Status == InnerStatus.NowLoading)
            {
                // m_ImageSaver stays null until Start succeeds, so Next and Back do nothing before
                // that.
                return;
            }
            // The status is set before starting the worker, and the guard above keeps
            // RunWorkerAsync from being called while the worker is busy, which would throw.
            m_Status = InnerStatus.NowLoading;
            bgwLoad.RunWorkerAsync(Type);
        }

        // 画像の読み込み (別スレッド)
        private void bgwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and touches no controls; the image reaches the form only
            // through e.Result.
            if ((LoadType)e.Argument == LoadType.Next)
            {
                e.Result = m_ImageSaver.Next();
            }
            else
            {
                e.Result = m_ImageSaver.Back();
            }
        }

        // 画像の表示
        private void bgwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ImageLoadResult Result = (ImageLoadResult)e.Result;
            // Time is credited before the image changes, so it counts for the image that was on
            // screen.
            AddViewTime();
            m_PictureBoxUtil.Image = Result.Image;
            // Sizing follows the new image, because in Normal mode the box takes the image's size.
            FitSize();
            lblUrl.Text = Result.Url;
            lblImageSize.Text = Result.Width + " x " + Result.Height;
            ShowStatistics();
            // Clearing NowLoading last lets the next click start a new load.
            m_Status = InnerStatus.NowView;
        }

        // 表示していた秒数を加算
        void AddViewTime()
        {
            // MinValue means nothing has been shown yet, so the first call only starts the clock.
            // For example, an image shown at 10:00:00 and replaced at 10:00:07.8 adds 7 seconds,
            // because the int cast drops the fraction.
            if (m_ViewStart != DateTime.MinValue)
            {
                AppInfo.AddViewImageTotalTime((int)(DateTime.Now - m_ViewStart).TotalSeconds);
            }
            m_ViewStart = DateTime.Now;
        }

        // 統計の表示
        void ShowStatistics()
        {
            lblCount.Text = "表示数: " + AppInfo.GetViewImageCount();
            lblTotalSize.Text = "総サイズ: " + AppInfo.GetViewImageSize() + " MB";
            lblAvgTime.Text = "平均表示時間: " + AppInfo.GetViewImageAvgTime() + " 秒";
        }

        // リセット
        private void btnReset_Click(object sender, EventArgs e)
        {
            AppInfo.Reset();
            ShowStatistics();
        }

        // 表示モードの変更
        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo items are the ConstImageMode strings, so the cast gives the text that
            // SizeModeChange switches on.
            m_PictureBoxUtil.SizeModeChange((string)cmbMode.SelectedItem);
            FitSize();
        }

        // 倍率の変更
        private void numZoom_ValueChanged(object sender, EventArgs e)
        {
            m_PictureBoxUtil.Zoom(numZoom.Value);
            FitSize();
        }

        private void pnlView_Resize(object sender, EventArgs e)
        {
            FitSize();
        }

        // 元サイズなら画像のサイズ、それ以外は表示領域のサイズにする
        void FitSize()
        {
            // In Normal mode the box takes the image size, so a 41-pixel image at zoom 2 gives a
            // box 82 wide. Other modes fill the panel so the SizeMode can center, stretch or zoom
            // within it.
            if ((string)cmbMode.SelectedItem == ConstImageMode.Normal)
            {
                m_PictureBoxUtil.SetSize();
            }
            else
            {
                m_PictureBoxUtil.SetSize(pnlView.ClientSize.Width, pnlView.ClientSize.Height);
            }
        }

        // 終了時に統計、ウィンドウのサイズ、保存先を保存し、一時フォルダを空にする
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Credits the time of the last image shown before the statistics are saved.
            AddViewTime();
            AppInfo.SetFormSize(Height.ToString(), Width.ToString());
            AppInfo.SaveDirectory = txtSaveDir.Text;
            AppInfo.Save();
            // The temporary folder is emptied only after the settings have been written.
            FileUtil.TrashClear();
        }
    }
}
