/*
 * Keeps viewer statistics (image count, total image size and total time) and a form size string in
 * static fields, and moves them to and from the appSettings section of the executable's config
 * file. Load fills the counters from config, and the Add methods grow them in memory only. Nothing
 * reaches the file until Save or the SaveDirectory setter calls Write. The form size getters and
 * SaveDirectory read the config directly.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace WebImageViewer
{
    // アプリケーション設定クラス
    class AppInfo
    {
        // 現在表示中の数
        static int nTotalViewerCount;

        // 総画像ファイルサイズ
        static decimal nTotalViewerSize;

        // 総表示時間
        static int nTotalViewerTime;

        // フォームのサイズの文字列
        static string strFormSize;

        // 読み込み
        public static void Load()
        {
            // 総表示数
            nTotalViewerCount = Convert.ToInt32(Read("ViewImageCount"));

            // 総画像ファイルサイズ
            nTotalViewerSize = Convert.ToDecimal(Read("ViewImageSize"));

            // 総表示時間
            nTotalViewerTime = Convert.ToInt32(Read("ViewImageTotalTime"));

        }

        // 保存
        public static void Save()
        {
            // 総表示数
            Write("ViewImageCount", nTotalViewerCount.ToString());

            // 総画像ファイルサイズ
            Write("ViewImageSize", nTotalViewerSize.ToString());

            // 総表示時間
            Write("ViewImageTotalTime", nTotalViewerTime.ToString());

            // フォームのサイズ
            Write("FormSize", strFormSize);

        }


        // 読み込み
        static string Read(string Key)
        {
           return ConfigurationManager.AppSettings[Key];
        }

        // 書き込み
        static void Write(string Key, string Value)
        {
            Configuration Config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Removing the key first lets Add succeed whether or not the key already exists, so
            // Write both creates and overwrites.
            Config.AppSettings.Settings.Remove(Key);
            Config.AppSettings.Settings.Add(Key, Value);
            // Every call to Write opens and saves the whole exe config file again. Save therefore
            // writes it four times.
            Config.Save();
        }


        // 現在表示中の数
        public static string GetViewImageCount()
        {
            return nTotalViewerCount.ToString();
        }
        public static void AddViewImageCount()
        {
            nTotalViewerCount++;
        }

        // 総画像ファイルサイズ
        public static string GetViewImageSize()
        {
            // F1 keeps one decimal place, so a total of 1234.56 shows as 1234.6.
            return nTotalViewerSize.ToString("F1");
        }
        public static void AddViewImageSize(decimal nSize)
        {
            nTotalViewerSize += nSize;
        }

        // 総表示時間
        public static string GetViewImageAvgTime()
        {
            if (nTotalViewerCount != 0)
            {
                // Integer division drops the remainder: a total time of 125 over 4 images gives
                // "31". The zero check keeps an empty count from throwing DivideByZeroException.
                return (nTotalViewerTime / nTotalViewerCount).ToString();
            }
            return "0";
        }
        public static void AddViewImageTotalTime(int nTimeSS)
        {
            nTotalViewerTime += nTimeSS;
        }

        // リセット
        public static void Reset()
        {
            // Only the three counters are cleared, and only in memory. The config keeps its old
            // values until Save runs, and the form size string is untouched.
            nTotalViewerCount = 0;
            nTotalViewerSize = 0;
            nTotalViewerTime = 0;
        }

        // フォームのサイズ
        public static void SetFormSize(string H, string W)
        {
            // Stored as "height,width", so 600 and 800 become "600,800". It reaches the config
            // only through Save.
            strFormSize = H + "," + W;
        }
        // フォームのサイズの取得
        public static int  GetFormSize_Width()
        {
            // Reads the saved config value, not strFormSize, so a size set since the last Save is
            // not seen. Index 1 of "600,800" gives a width of 800. A missing key or a value
            // without a comma throws.
            return int.Parse( Read("FormSize").Split(',')[1]);
        }
        // フォームのサイズの取得
        public static int GetFormSize_Height()
        {
            return  int.Parse( Read("FormSize").Split(',')[0]);
        }

        // ディレクトリ
        public static string SaveDirectory
        {
            get
            {
                // Read and written straight to the config under the key "SeveDielectry", with no
                // static field in between.
                return Read("SeveDielectry");
            }
            set
            {
                Write("SeveDielectry", value);
            }
        }

    }
}
