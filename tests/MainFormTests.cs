/*
 * Drives MainForm through its controls on the test thread: starting, moving, zoom, display mode,
 * and keeping the window size and save folder from one run to the next.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WebImageViewer.Tests
{
    public class MainFormTests
    {
        public MainFormTests()
        {
            // 読み込みの完了を画面のスレッドで受け取る
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        // ボタンを押して、読み込みが終わるまで待つ
        static void Click(MainForm Form, Button Button)
        {
            // PerformClick only starts the worker. DoEvents lets the completion, posted to this
            // thread's context, run. The 30-second limit stops a stalled load from hanging the
            // test.
            Button.PerformClick();
            DateTime Limit = DateTime.Now.AddSeconds(30);
            while (Form.bgwLoad.IsBusy && DateTime.Now < Limit)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // 開始、次へ、戻る、倍率、表示モードとステータスバー
        [Fact]
        public void BrowsesSeriesFromTheWindow()
        {
            string Url = TestPictures.Make(1, 3);
            using (MainForm Form = new MainForm())
            {
                Form.Show();
                // Clears the statistics so the count check below does not depend on earlier runs.
                Form.btnReset.PerformClick();
                Form.txtAddress.Text = Url;
                Form.txtStartNum.Text = "0001";
                // 開始前の次へは何もしない
                Click(Form, Form.btnNext);
                Click(Form, Form.btnStart);
                Assert.Equal(41, Form.picView.Width);
                Assert.Equal(Url.Replace("[M]", "0001"), Form.lblUrl.Text);
                Assert.Equal("41 x 30", Form.lblImageSize.Text);

                // 読み込み中の次へは何もしない
                Form.btnNext.PerformClick();
                Click(Form, Form.btnNext);
                Assert.Equal(43, Form.picView.Image.Width);
                Assert.Equal("表示数: 2", Form.lblCount.Text);
                Click(Form, Form.btnBack);
                Assert.Equal(Url.Replace("[M]", "0001"), Form.lblUrl.Text);

                // 倍率は後から表示する画像にも効く
                Form.numZoom.Value = 2;
                Assert.Equal(82, Form.picView.Width);
                Click(Form, Form.btnNext);
                // The new 43-wide image is also doubled, so the zoom setting persists across
                // images.
                Assert.Equal(86, Form.picView.Width);
                Form.cmbMode.SelectedItem = ConstImageMode.Zoom;
                // Outside Normal mode the box fills the panel's client area.
                Assert.Equal(Form.pnlView.ClientSize, Form.picView.Size);
                Form.Close();
            }
        }

        // 閉じるときに保存した窓のサイズと保存先を次の起動で読み込み、一時フォルダは空にする
        [Fact]
        public void KeepsSettingsAcrossRuns()
        {
            string SaveDir = TestPictures.NewFolder();
            using (MainForm Form = new MainForm())
            {
                Form.Show();
                Form.Size = new System.Drawing.Size(700, 500);
                Form.txtSaveDir.Text = SaveDir;
                File.WriteAllText("./Trash/a.png", "");
                Form.Close();
            }
            // Closing emptied the temporary folder, including the file written just before.
            Assert.Empty(FileUtil.GetTrashFilePaths());
            // The value compared is what the new run's form stores under Result: its restored size
            // and save folder.
            Assert.Equal("{Width=700, Height=500} " + SaveDir, NextRun.Result(() =>
            {
                using (MainForm Form = new MainForm())
                {
                    AppDomain.CurrentDomain.SetData("Result", Form.Size + " " + Form.txtSaveDir.Text);
                }
            }));
        }
    }
}
