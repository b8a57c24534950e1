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
        string m_Url,m_ReplesUr;
        string m_StartNum;
        //　ファイル拡張子
        string m_Extension;
        //　取得用の数字
        int m_NuwNum;
        //　保存先のディレクトリ
        string m_SaveDil;
        string m_SaveFileName;
        bool m_ImageSeve;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strUrl">URL</param>
        /// <param name="strStartNum">取得開始数字</param>
        public ImageSaver(string strUrl, string strStartNum,bool boImageSeve,string strSaveDil ,string strSaveFileName)
        {
            //追加数を取得//-1しないと+1から始まるため
            m_Url = strUrl;
            m_StartNum = strStartNum;
            // Start one below the start number so that the first call to Next fetches the start
            // number itself: "0050" becomes 49, and Next then tries 50.
            m_NuwNum = Convert.ToInt32(m_StartNum) - 1;

            m_SaveDil = strSaveDil;
            m_SaveFileName = strSaveFileName;
            m_ImageSeve = boImageSeve;
            //　拡張子の取得
            m_Extension = strUrl.Substring(strUrl.LastIndexOf("/") + 1, strUrl.Length - (strUrl.LastIndexOf("/") + 1));
            // Takes the text after the first dot in the last path segment: "img[M].jpg" gives
            // ".jpg". A last segment with no dot makes the index 1 fail and the constructor
            // throws.
            m_Extension = "." + m_Extension.Split('.')[1];

        }

        /// <summary>
        /// 画像取得機能
        /// </summary>
        /// <returns>取得した画像</returns>
        public ImageLoadResult Next()
        {
            //　読み跳ばし数
            int nuwUnKnownNun = 0;
            // The loop ends only when a picture is found or the run of missing numbers reaches the
            // limit.
            while (true)
            {
                //　一時ファイル名を更新
                ConstValue.FarstFileName = DateTime.Now.ToString("yyMMddHHmmssfff");

                //　取得用数字作成
                string Num = string.Empty;

                m_NuwNum++;
                //　桁数の計算
                if (m_StartNum.Length != m_NuwNum.ToString().Length)
                {
                    // Pad with zeros to the width of the start number: with "0050", the number 51
                    // becomes "0051". A number wider than the start number gets no padding.
                    for (int i = 0; i < m_StartNum.Length - m_NuwNum.ToString().Length; i++)
                    {
                        Num = Num + "0";
                    }
                }

                Num = Num + m_NuwNum.ToString();

                //　画像の取得
                Image getImage = Read(Num);

                //　取得した画像がNUllでなければ
                if (getImage != null)
                {
                    if (m_ImageSeve)
                    {
                        try
                        {
                            //　画像を保存
                            string strSaveFile = Path.Combine(m_SaveDil, m_SaveFileName + "_" + Num + m_Extension);
                            // An existing copy is never overwritten. Any error while copying is
                            // ignored, so browsing goes on without the saved copy.
                            if (!File.Exists(strSaveFile))
                            {
                                // FileName still points to the file that was just downloaded,
                                // since the timestamp is not changed between Read and this copy.
                                File.Copy(FileName, strSaveFile);
                            }
                        }
                        catch
                        {
                        }
                    }
                    //　画像と既設の画像の値を返す
                    return new ImageLoadResult(getImage, m_ReplesUr,true);
                }
                else
                {
                    //　最大10回
                    if (nuwUnKnownNun == ConstValue.ErrorRetryCount)
                    {
                        //　読み跳ばし数分引く
                        m_NuwNum = m_NuwNum - nuwUnKnownNun;
                        //　エラー画像を表示
                        return new ImageLoadResult(Properties.Resources.Error, m_Url.Replace(ConstValue.ReplesString, m_NuwNum.ToString()), false);
                    }
                }
                // The error check comes before this increment, so eleven numbers in a row are
                // tried before the error picture is returned.
                nuwUnKnownNun++;
            }
        }

        /// <summary>
        /// 一つ戻る機能
        /// </summary>
        /// <returns>取得した画像</returns>
        public ImageLoadResult Back()
        {
            //　読み跳ばし数
            int nuwUnKnownNun = 0;
            while (true)
            {
                ConstValue.FarstFileName = DateTime.Now.ToString("yyMMddHHmmssfff");

                //　取得用数字作成
                string Num = string.Empty;
                // Back pads the same way as Next. When the difference in width is zero or
                // negative, its loop simply does not run.
                m_NuwNum--;
                //　桁数の計算
                for (int i = 0; i < m_StartNum.Length - m_NuwNum.ToString().Length; i++)
                {
                    Num = Num + "0";
                }
                Num = Num + m_NuwNum.ToString();
                //　画像の取得
                Image getImage = Read(Num);

                //　取得した画像がNUllでなければ
                if (getImage != null)
                {
                    //　画像と既設の画像の値を返す
                    return new ImageLoadResult(getImage, m_ReplesUr, true);
                }
                else
                {
                    //　最大10回
                    if (nuwUnKnownNun == ConstValue.ErrorRetryCount)
                    {
                        //　エラー画像を表示
                        m_NuwNum = m_NuwNum + nuwUnKnownNun;
                        return new ImageLoadResult(Properties.Resources.Error, m_Url.Replace(ConstValue.ReplesString, m_NuwNum.ToString()), false);
                    }
                }
                nuwUnKnownNun++;
            }
        }

        //　ファイル名保存場所
        string FileName
        {
            // This path is relative to the working directory, so the Trash folder must exist
            // there.
            get { return ConstValue.ImageTempPath + ConstValue.FarstFileName; }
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
                // Every "[M]" in the address is replaced by the padded number. The address is kept
                // even when the download fails.
                string Url = m_Url.Replace(ConstValue.ReplesString, Num);
                //　メンバ変数に代入
                m_ReplesUr = Url;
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
