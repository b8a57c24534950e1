/*
 * Downloads a numbered sequence of images by putting a zero-padded counter into a URL template,
 * and optionally copies each fetched file into a save folder. Next and Back move the shared
 * counter m_NowNum up or down, build the padded number and call Read. Read downloads the file to a
 * temporary path, loads it as an Image and updates the view statistics. If a fetch fails, the
 * method keeps stepping until ConstValue.ErrorRetryCount is reached, then returns the error image
 * with a success flag of false.
 */
using System;

using System.Net;
using System.IO;
using System.Drawing;

namespace WebImageViewer
{
    /// <summary>
    /// 画像取得クラス
    /// </summary>
    class ImageSaver
    {
        //　取得元のアドレス,参照用URL
        string m_Url,m_ReplacedUrl;
        /// <summary>
        /// The length of this text sets the padded width of every number built later, so "001"
        /// gives three-digit numbers.
        /// </summary>
        string m_StartNum;
        //　ファイル拡張子
        string m_Extension;
        //　取得用の数字
        int m_NowNum;
        //　保存先のディレクトリ
        string m_SaveDir;
        string m_SaveFileName;
        bool m_ImageSave;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strUrl">URL</param>
        /// <param name="strStartNum">取得開始数字</param>
        public ImageSaver(string strUrl, string strStartNum,bool boImageSave,string strSaveDir ,string strSaveFileName)
        {
            //追加数を取得//-1しないと+1から始まるため
            m_Url = strUrl;
            m_StartNum = strStartNum;
            // The counter starts one below the start number because Next increments before
            // reading; for "001" it holds 0, and the first Next reads "001".
            m_NowNum = Convert.ToInt32(m_StartNum) - 1;

            m_SaveDir = strSaveDir;
            m_SaveFileName = strSaveFileName;
            m_ImageSave = boImageSave;
            //　拡張子の取得
            m_Extension = strUrl.Substring(strUrl.LastIndexOf("/") + 1, strUrl.Length - (strUrl.LastIndexOf("/") + 1));
            // Takes the text after the first dot of the last path segment; for "img001.jpg" that
            // gives ".jpg". A name with no dot throws here.
            m_Extension = "." + m_Extension.Split('.')[1];

        }

        /// <summary>
        /// 画像取得機能
        /// </summary>
        /// <returns>取得した画像</returns>
        public ImageLoadResult Next()
        {
            //　読み跳ばし数
            int skipCount = 0;
            // Each pass tries one number; the failed tries are counted by skipCount, so
            // ErrorRetryCount + 1 numbers are tried before giving up.
            while (true)
            {
                //　一時ファイル名を更新
                ConstValue.TempFileName = DateTime.Now.ToString("yyMMddHHmmssfff");

                //　取得用数字作成
                string Num = string.Empty;

                // The number is increased before the read, so a failed number is skipped and the
                // next call does not try it again.
                m_NowNum++;
                //　桁数の計算
                if (m_StartNum.Length != m_NowNum.ToString().Length)
                {
                    // Zeros are added up to the width of m_StartNum; when the number has more
                    // digits, the count is negative and nothing is added, so with width 3 the
                    // value 1000 gives "1000".
                    for (int i = 0; i < m_StartNum.Length - m_NowNum.ToString().Length; i++)
                    {
                        Num = Num + "0";
                    }
                }

                Num = Num + m_NowNum.ToString();

                //　画像の取得
                Image getImage = Read(Num);

                //　取得した画像がNUllでなければ
                if (getImage != null)
                {
                    if (m_ImageSave)
                    {
                        try
                        {
                            //　画像を保存
                            string strSaveFile = Path.Combine(m_SaveDir, m_SaveFileName + "_" + Num + m_Extension);
                            // An existing file with the same name is kept; copy errors are
                            // ignored, and the image is still returned.
                            if (!File.Exists(strSaveFile))
                            {
                                File.Copy(FileName, strSaveFile);
                            }
                        }
                        catch
                        {
                        }
                    }
                    //　画像と既設の画像の値を返す
                    return new ImageLoadResult(getImage, m_ReplacedUrl,true);
                }
                else
                {
                    //　最大10回
                    if (skipCount == ConstValue.ErrorRetryCount)
                    {
                        //　読み跳ばし数分引く
                        m_NowNum = m_NowNum - skipCount;
                        //　エラー画像を表示
                        return new ImageLoadResult(Properties.Resources.Error, m_Url.Replace(ConstValue.ReplaceString, m_NowNum.ToString()), false);
                    }
                }
                // After a failed attempt, the method tries the next number in the sequence.
                skipCount++;
            }
        }

        /// <summary>
        /// 一つ戻る機能
        /// </summary>
        /// <returns>取得した画像</returns>
        public ImageLoadResult Back()
        {
            //　読み跳ばし数
            int skipCount = 0;
            while (true)
            {
                ConstValue.TempFileName = DateTime.Now.ToString("yyMMddHHmmssfff");

                //　取得用数字作成
                string Num = string.Empty;
                // Decreases the counter before padding; the padding loop runs without a length
                // check because a negative count simply adds no zeros.
                m_NowNum--;
                //　桁数の計算
                for (int i = 0; i < m_StartNum.Length - m_NowNum.ToString().Length; i++)
                {
                    Num = Num + "0";
                }
                Num = Num + m_NowNum.ToString();
                //　画像の取得
                Image getImage = Read(Num);

                //　取得した画像がNUllでなければ
                if (getImage != null)
                {
                    //　画像と既設の画像の値を返す
                    return new ImageLoadResult(getImage, m_ReplacedUrl, true);
                }
                else
                {
                    //　最大10回
                    if (skipCount == ConstValue.ErrorRetryCount)
                    {
                        //　エラー画像を表示
                        m_NowNum = m_NowNum + skipCount;
                        // The counter is moved back by skipCount, not by skipCount + 1, so it ends
                        // one number below where the backward search started. The error URL uses
                        // the number without padding.
                        return new ImageLoadResult(Properties.Resources.Error, m_Url.Replace(ConstValue.ReplaceString, m_NowNum.ToString()), false);
                    }
                }
                skipCount++;
            }
        }

        //　ファイル名保存場所
        string FileName
        {
            // TempFileName is set to a new timestamp before each attempt, so every download goes
            // to a new temporary path.
            get { return ConstValue.ImageTempPath + ConstValue.TempFileName; }
        }

        /// <summary>
        /// 画像読み込み
        /// </summary>
        /// <param name="Num">取得用数字</param>
        /// <returns></returns>
        Image Read(string Num)
        {
            //　戻り値入れ物
            Image img = null;
            //　ゴミ箱を清掃
            FileUtil.TrashClear();
            //　画像を取得
            try
            {
                // m_ReplacedUrl is set before the download, so after a failure it still holds the
                // URL that failed. Any exception makes the method return null, and the view size
                // and count are updated only after a successful load.
                string Url = m_Url.Replace(ConstValue.ReplaceString, Num);
                //　メンバ変数に代入
                m_ReplacedUrl = Url;
                //　Webクライアント作成
                using (WebClient wc = new WebClient())
                {
                    //　画像を取得し、保存WebクライアントからURLで指定したファイルをダウンロードし、ローカルのファイルに保存します。
                    wc.DownloadFile(Url, FileName);
                }
                //　画像を取得
                img = Image.FromFile(FileName);
                //　画像閲覧取得サイズを追加
                AppInfo.AddViewImageSize(Convert.ToDecimal(new FileInfo(FileName).Length) / 1000000);
                //　画像閲覧回数を追加
                AppInfo.AddViewImageCount();
            }
            catch (Exception) { }
            //　結果を返す
            return img;
        }
    }
}
