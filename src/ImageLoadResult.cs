/*
 * Carries the outcome of one image load: the image, its URL, its pixel size and a success flag.
 */
using System.Windows.Forms;
using System.Drawing;

namespace WebImageViewer
{
    // 画像読み込み結果
    public class ImageLoadResult
    {
        // 画像ファイル
        public Image Image;

        // 画像URL
        public string Url;

        // 画像サイズ
        public int Width;
        public int Height;

        // 結果
        public bool Result;

        // コンストラクタ
        public ImageLoadResult(Image Image, string Url, bool Result)
        {
            this.Image = Image;
            this.Url = Url;
            // This constructor reads the size from Image, so Image must not be null here.
            this.Width = Image.Width;
            this.Height = Image.Height;
            this.Result = Result;

        }
        public ImageLoadResult(Image Image, string Url, int Width, int Height, bool Result)
        {
            // Here the size is taken as given and Image is never dereferenced, so Width and Height
            // may differ from the image's own size.
            this.Image = Image;
            this.Url = Url;
            this.Width = Width;
            this.Height = Height;
            this.Result = Result;
        }
    }




}
