/*
 * Shared constants, including the temp image path prefix that Resize joins with TempFileName to
 * find the file under ./Trash, and the size mode labels that PictureBoxUtil.SizeModeChange must
 * match exactly.
 */
namespace WebImageViewer
{
    // 定数
    class ConstValue
    {
        // アドレス内の番号に置き換える文字列
        public const string ReplaceString = "[M]";

        // 最初にセットした画像の一時ファイル名
        public const string ImageTempPath = "./Trash/TempImage";

        // ローディング通信失敗時の再試行
        public const int ErrorRetryCount = 10;

        // 表示する画像の一時ファイル名
        public static string TempFileName;

    }

    // 定数
    class ConstImageMode
    {
        public const string Normal = "元サイズを保持する" ;
        public const string CenterImage = "元サイズを保持する(中央表示)";
        public const string StretchImage = "ウィンドサイズに合わせる" ;
        public const string Zoom = "比率保持して最大" ;
    }

}
