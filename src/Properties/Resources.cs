// エラー画像の素材が無いため、代わりに埋め込んだ無地の Error.png (仮の画像) を返すリソースクラス
using System.Drawing;

namespace WebImageViewer.Properties
{
    // リソース
    internal class Resources
    {
        // エラー画像 (呼ぶたびに新しい Bitmap を返す)
        internal static Bitmap Error
        {
            get { return new Bitmap(typeof(Resources), "Error.png"); }
        }
    }
}
