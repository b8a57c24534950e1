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
            Util.SizeModeChange(ConstImageMode.AoutYXSize);
            Assert.Equal(PictureBoxSizeMode.Zoom, Box.SizeMode);
            Util.SizeModeChange(ConstImageMode.Normal);
            Assert.Equal(PictureBoxSizeMode.Normal, Box.SizeMode);
        }
    }
}
