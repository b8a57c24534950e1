/*
 * Writes numbered PNGs into a new temp folder and returns a file URL in which [M] sits where each
 * file name holds its four-digit number.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

// 静的な設定と作業フォルダを共有するので、テストは順に走らせる
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebImageViewer.Tests
{
    // テスト用の番号付き画像 (幅は 40 + 番号)
    static class TestPictures
    {
        // 空の一時フォルダ
        public static string NewFolder()
        {
            // GUID names keep each call's folder separate.
            string Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            return Dir;
        }

        // 画像を作り、[M] を含む file:// のアドレスを返す
        public static string Make(params int[] Numbers)
        {
            string Dir = NewFolder();
            foreach (int Num in Numbers)
            {
                using (Bitmap Bmp = new Bitmap(40 + Num, 30))
                {
                    // Number 7 gives img0007.png, 47 pixels wide; 12345 keeps all five digits.
                    Bmp.Save(Path.Combine(Dir, "img" + Num.ToString("0000") + ".png"), ImageFormat.Png);
                }
            }
            return new Uri(Dir).AbsoluteUri + "/img[M].png";
        }
    }
}
