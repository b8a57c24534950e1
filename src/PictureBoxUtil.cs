/*
 * Wraps a PictureBox so that each image is scaled by the current zoom factor and the box is
 * resized to fit it. The Image setter and Zoom both release the shown image first. They then build
 * a scaled Bitmap by reading the temp file at ImageTempPath plus TempFileName rather than the
 * image in memory, and finally call SetSize. The zoom factor persists, so after Zoom every later
 * image is scaled too.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace WebImageViewer
{
    // ピクチャボックスヘルパー
    class PictureBoxUtil
    {
        // メンバー変数
        private PictureBox m_pBox;

        // ズーム倍率
        private decimal m_ZoomValue;

        // チェック用
        private Image m_ResizeCheck;

        // コンストラクタ
        public PictureBoxUtil(PictureBox pBox)
        {
            this.m_pBox = pBox;
            // A factor of 1 means images are shown as given, with no temp file read.
            this.m_ZoomValue = 1;

        }

        // 画像
        public Image Image
        {
            // 画像読み込み処理
            set
            {
                 // Releases the previous picture and resize source. When the zoom factor is not 1,
                 // the image passed in is then replaced by a scaled copy of the temp file and
                 // disposed, so the caller must not use it afterwards.
                 Dispose();

                 // 画像セット
                 m_pBox.Image = value;

                 // ズーム倍率が変更されていたら
                 if (m_ZoomValue != 1 )
                 {
                     // リサイズした画像セット
                     m_pBox.Image = Resize(m_ZoomValue);
                     // 置き換えた元の画像を開放
                     value.Dispose();
                 }


                 // サイズを画像のサイズに
                 SetSize();
            }

            // 画像取得処理
            get { return m_pBox.Image; }
        }

     
        // モードの変更
        public void SizeModeChange(string Mode)
        {
            // A mode string that matches none of the labels leaves SizeMode as it was.
            switch (Mode)
            {
                // ウィンドサイズに合わせる
                case ConstImageMode.StretchImage:
                    m_pBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    break;

                // 元サイズを保持する
                case ConstImageMode.Normal:
                    m_pBox.SizeMode = PictureBoxSizeMode.Normal;
                    break;

                // 元サイズを保持する(中央表示)
                case ConstImageMode.CenterImage:
                    m_pBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    break;

                // 比率保持して最大
                case ConstImageMode.Zoom:
                    m_pBox.SizeMode = PictureBoxSizeMode.Zoom;
                    break;
            }
        }

        // 画像読み込みからのディスポーズ
        public void Dispose()
        {
            // ピクチャボックスに、イメージがあれば
            if (m_pBox.Image != null)
            {
                // ピクチャボックスの画像開放
                m_pBox.Image.Dispose();
            }

            // リサイズチェック用に画像があれば
            if (m_ResizeCheck != null)
            {
                // チェック用を開放
                m_ResizeCheck.Dispose();
            }        
        }

        // ズーム処理
        public void Zoom(decimal Value)
        {
            // The factor is stored first so that images set later through Image use it too.
            m_ZoomValue = Value;

            // 表示中の画像とリサイズ元を開放
            Dispose();
            // For example, an 800x600 temp image at factor 1.5 becomes a 1200x900 bitmap.
            m_pBox.Image = Resize(Value);

            // サイズを画像のサイズに
            SetSize();
        }

        // 画像のリサイズ
        private Bitmap Resize(decimal Value)
        {

            // m_ResizeCheck stays alive after returning, and Image.FromFile keeps its file open
            // until the next Dispose call frees it. Any failure, such as a missing temp file,
            // yields the Error resource instead.
            try
            {
                // リサイズチェック用に一時ファイルから画像読み込み
                m_ResizeCheck = Image.FromFile(ConstValue.ImageTempPath + ConstValue.TempFileName);

                // 指定サイズ
                return new Bitmap(m_ResizeCheck,
                    Convert.ToInt32(m_ResizeCheck.Width * (float)Value),
                    Convert.ToInt32(m_ResizeCheck.Height * (float)Value)      
                    );
            }
            catch (Exception)
            {
                // リサイズ元が無ければ、エラー画像を返す
                return WebImageViewer.Properties.Resources.Error; 
            }

        }

        // サイズセット
        public void SetSize(int Width, int Height)
        {
                m_pBox.Width = Width;
                m_pBox.Height = Height;
        }

        public void SetSize()
        {
            // With no image the box keeps its current size. Otherwise it takes the image's size,
            // which after a zoom is the scaled size.
            if (m_pBox.Image != null)
            {
                m_pBox.Width = m_pBox.Image.Width;
                m_pBox.Height = m_pBox.Image.Height;
            }
        }
    }
}
