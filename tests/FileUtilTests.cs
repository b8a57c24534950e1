/*
 * Checks that TrashCheck creates the ./Trash folder under the working directory and that
 * TrashClear removes every file in it, including files in subfolders.
 */
using System.IO;
using Xunit;

namespace WebImageViewer.Tests
{
    public class FileUtilTests
    {
        // 一時フォルダを作り、中のファイルを下のフォルダの分まで消す
        [Fact]
        public void TrashIsMadeAndEmptied()
        {
            // The folder is removed first, so the check below proves TrashCheck created it.
            if (Directory.Exists("./Trash"))
            {
                Directory.Delete("./Trash", true);
            }
            FileUtil.TrashCheck();
            Assert.True(Directory.Exists("./Trash"));
            Directory.CreateDirectory("./Trash/Sub");
            File.WriteAllText("./Trash/a.png", "");
            File.WriteAllText("./Trash/Sub/b.png", "");
            FileUtil.TrashClear();
            // Only files are checked; the Sub folder itself may remain.
            Assert.Empty(Directory.GetFiles("./Trash", "*", SearchOption.AllDirectories));
        }
    }
}
