namespace WebImageViewer
{
    // 画像の出力状態
    public enum InnerStatus
    {
        // 一覧の後ろの画像を表示中
        Stanby,

        // 現在表示されている画像
        NowView,

        // 新たな画像ロード中
        NowLoading
    }

}
