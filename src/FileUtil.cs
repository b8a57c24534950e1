/*
 * Manages the ./Trash folder, resolved against the current working directory, where temp image
 * files are kept. TrashCheck creates the folder if it is absent, and TrashClear empties it.
 */
using System.IO;
using System.Windows.Forms;

namespace WebImageViewer
{
    // ファイル関係のクラス
    class FileUtil
    {
        // フォルダチェック
        public static void TrashCheck()
        {

            if (!Directory.Exists("./Trash"))
            {
                Directory.CreateDirectory("./Trash");

            }
        }

        // ゴミ箱フォルダ内の全てのファイル情報を取得するメソッド
        public static string[] GetTrashFilePaths()
        {
            return Directory.GetFiles("./Trash", "*", System.IO.SearchOption.AllDirectories);
        }

        // ゴミ箱のフォルダーをクリアーするメソッド
        public static void TrashClear()
        {
            // 全てのファイルパスを調べる
            foreach (string FilePath in GetTrashFilePaths())
            {
                // ファイル削除
                try
                {
                    // Only files are deleted and subfolders stay. A file that cannot be removed,
                    // such as one still held open by Image.FromFile, is skipped.
                    File.Delete(FilePath);
                }
                catch
                {
                    continue;
                }

            }
        }
    }
}
