/*
 * Each call gets its own AppDomain copied from the current setup, and the finally block unloads it
 * even when the callback throws.
 */
using System;

namespace WebImageViewer.Tests
{
    // 次の起動の代わり: 設定ファイルを読み直す新しい AppDomain で Action を実行し、
    // そこで SetData("Result", ...) された値を返す
    static class NextRun
    {
        public static string Result(CrossAppDomainDelegate Action)
        {
            AppDomain Domain = AppDomain.CreateDomain("NextRun", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                Domain.DoCallBack(Action);
                // Returns null when the callback set no Result; a non-string value throws
                // InvalidCastException.
                return (string)Domain.GetData("Result");
            }
            finally
            {
                AppDomain.Unload(Domain);
            }
        }
    }
}
