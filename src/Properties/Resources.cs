/*
 * Lazily creates the Close bitmap from the embedded PNG stream on first access and returns that
 * same cached instance afterwards.
 */
using System.Drawing;

namespace WG_Agent.Properties
{
    /// <summary>
    /// 專案的影像資源 (內嵌的 PNG)。Close 是分頁關閉記號的空白 16x16 佔位圖。
    /// </summary>
    internal static class Resources
    {
        private static Bitmap close;

        internal static Bitmap Close
        {
            get
            {
                if (close == null)
                {
                    close = new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("WG_Agent.Properties.Close.png"));
                }
                return close;
            }
        }
    }
}
