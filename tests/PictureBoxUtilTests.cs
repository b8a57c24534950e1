/*
 * Checks that PictureBoxUtil maps each display-mode string to a PictureBoxSizeMode, and that
 * scaling disposes the images it replaces.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace WebImageViewer.Tests
{
    public class PictureBoxUtilTests
    {
        // 表示モードの文字列ごとに SizeMode を切り替える
        [Fact]
        public void SizeModeChangeSetsEachMode()
        {
            PictureBox Box = new PictureBox();
            PictureBoxUtil Util = new PictureBoxUtil(Box);
            Util.SizeModeChange(ConstImageMode.StretchImage);
            Assert.Equal(PictureBoxSizeMode.StretchImage, Box.SizeMode);
            Util.SizeModeChange(ConstImageMode.CenterImage);
            Assert.Equal(PictureBoxSizeMode.CenterImage, Box.SizeMode);
            Util.SizeModeChange(ConstImageMode.Zoom);
            Assert.Equal(PictureBoxSizeMode.Zoom, Box.SizeMode);
            Util.SizeModeChange(ConstImageMode.Normal);
            Assert.Equal(PictureBoxSizeMode.Normal, Box.SizeMode);
        }

        // 倍率の変更と、倍率が 1 でないときの新しい画像は、置き換えた画像を開放する
        [Fact]
        public void ZoomAndImageDisposeReplacedImages()
        {
            PictureBox Box = new PictureBox();
            PictureBoxUtil Util = new PictureBoxUtil(Box);
            Bitmap First = new Bitmap(40, 30);
            Util.Image = First;
            Util.Zoom(2);
            // Zoom(2) shows a scaled copy and disposes the original. A disposed Bitmap throws
            // ArgumentException when its size is read.
            Assert.Throws<ArgumentException>(() => First.Width);

            Image Zoomed = Box.Image;
            Bitmap Second = new Bitmap(50, 30);
            Util.Image = Second;
            // Setting an image while the zoom is 2 disposes both the previous scaled image and the
            // image passed in, since only a scaled copy of it is shown.
            Assert.Throws<ArgumentException>(() => Zoomed.Width);
            Assert.Throws<ArgumentException>(() => Second.Width);
        }
    }
}
