namespace WebImageViewer
{
    // 画像の読み込み方向
    public enum LoadType
    {
        // 戻る
        Back,

        // 次へ
        Next,
    }
}
