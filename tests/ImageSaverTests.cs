/*
 * Drives ImageSaver directly: forward steps over missing numbers, stopping after too many misses,
 * stepping back, saving without overwriting, and rejecting bad input.
 */
using System;
using System.IO;
using Xunit;

namespace WebImageViewer.Tests
{
    public class ImageSaverTests
    {
        public ImageSaverTests()
        {
            // The saver fetches into the temporary folder, so it must exist before any test runs.
            FileUtil.TrashCheck();
        }

        // 開始と次へ: 無い番号を飛ばし、保存先のフォルダに上書きせずに保存する
        [Fact]
        public void NextSkipsMissingNumbersAndSavesIntoFolder()
        {
            // The address carries an [M] placeholder that the saver fills with the number, keeping
            // the zero padding of "0001".
            string Url = TestPictures.Make(1, 3);
            string SaveDir = TestPictures.NewFolder();
            // An existing pic_0003.png must keep its old text after the saver reaches number 3.
            File.WriteAllText(Path.Combine(SaveDir, "pic_0003.png"), "old");
            ImageSaver Saver = new ImageSaver(Url, "0001", true, SaveDir, "pic");

            ImageLoadResult First = Saver.Next();
            Assert.True(First.Result);
            Assert.Equal(Url.Replace("[M]", "0001"), First.Url);
            Assert.Equal(41, First.Width);
            // From 0001 the next Next goes to 0003, stepping over 0002.
            Assert.Equal(Url.Replace("[M]", "0003"), Saver.Next().Url);
            Assert.True(File.Exists(Path.Combine(SaveDir, "pic_0001.png")));
            Assert.Equal("old", File.ReadAllText(Path.Combine(SaveDir, "pic_0003.png")));
            // 取得の前に一時フォルダを空にするので、残るのは最後の画像だけ
            Assert.Single(FileUtil.GetTrashFilePaths());
        }

        // 10 個までの欠番は飛ばし、11 個続くとエラー画像と止まったアドレスを返す
        [Fact]
        public void ElevenMissingNumbersGiveErrorPicture()
        {
            string Url = TestPictures.Make(1, 12, 24);
            ImageSaver Saver = new ImageSaver(Url, "0001", false, "", "");
            // From 1, numbers 2 to 11 are ten misses, so this Next and the one below reach 12.
            // From 12, numbers 13 to 23 are eleven misses, which stops at 13 with an error result.
            Saver.Next();
            Assert.Equal(52, Saver.Next().Width);

            ImageLoadResult Error = Saver.Next();
            Assert.False(Error.Result);
            Assert.NotNull(Error.Image);
            Assert.Equal(Url.Replace("[M]", "13"), Error.Url);
        }

        // 戻る: 無い番号を飛ばして前の画像へ、前に画像が無ければエラー画像
        [Fact]
        public void BackSkipsMissingNumbers()
        {
            string Url = TestPictures.Make(1, 3);
            ImageSaver Saver = new ImageSaver(Url, "0003", false, "", "");
            Saver.Next();
            Assert.Equal(Url.Replace("[M]", "0001"), Saver.Back().Url);
            // Nothing comes before 0001, so a second Back fails.
            Assert.False(Saver.Back().Result);
        }

        // 開始番号が空か数字でない、またはアドレスに拡張子が無ければ例外
        [Fact]
        public void ConstructorRejectsBadInput()
        {
            Assert.ThrowsAny<Exception>(() => new ImageSaver("http://localhost/img[M].png", "", false, "", ""));
            Assert.ThrowsAny<Exception>(() => new ImageSaver("http://localhost/img[M].png", "abc", false, "", ""));
            Assert.ThrowsAny<Exception>(() => new ImageSaver("http://localhost/img[M]", "0001", false, "", ""));
        }
    }
}
