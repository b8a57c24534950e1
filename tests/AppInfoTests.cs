/*
 * Checks that AppInfo keeps the view count, total size and seconds, that saved values come back in
 * a fresh run, and that the average is shown as text.
 */
using System;
using Xunit;

namespace WebImageViewer.Tests
{
    public class AppInfoTests
    {
        // 統計: 平均は表示数で割る (0 なら 0)、リセット、設定ファイルへの保存と読み込み
        [Fact]
        public void StatisticsAreCountedResetSavedAndLoaded()
        {
            AppInfo.SetFormSize("600", "800");
            AppInfo.Reset();
            AppInfo.AddViewImageTotalTime(5);
            // Five seconds over zero images gives 0 rather than a division error.
            Assert.Equal("0", AppInfo.GetViewImageAvgTime());
            AppInfo.AddViewImageCount();
            AppInfo.AddViewImageCount();
            AppInfo.AddViewImageSize(1.5m);
            // Five seconds over two images is shown as 2.
            Assert.Equal("2", AppInfo.GetViewImageAvgTime());

            AppInfo.Save();
            AppInfo.Reset();
            Assert.Equal("0", AppInfo.GetViewImageCount());
            // Reset cleared only memory, so the new run's Load must bring back the saved values.
            // F1 matches the current culture's decimal mark.
            Assert.Equal("2 " + 1.5m.ToString("F1") + " 2", NextRun.Result(() =>
            {
                AppInfo.Load();
                AppDomain.CurrentDomain.SetData("Result", AppInfo.GetViewImageCount() + " " + AppInfo.GetViewImageSize() + " " + AppInfo.GetViewImageAvgTime());
            }));
        }
    }
}
