namespace LanraFen
{
    //アプリケーション全体で使う定数
    internal static class GenericFields
    {
        //ホットキーの ID
        public static readonly int LanraFenFormHotKeyId = 1;
        public static readonly int NeCopyFormHotKeyId = 2;
    }
}
