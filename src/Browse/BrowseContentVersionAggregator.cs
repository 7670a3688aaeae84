/*
 * Tracks whether the version shown on screen matches the version on the server. It stores the
 * display and server versions separately, and each update method replaces one or both of them.
 * UpdateDisplayVersion and UpdateServerVersion then set IsLatest from Compare, which needs both
 * sides present with equal Latest and Previous values. UpdateLatestVersion makes both sides the
 * same and reports whether that changed what was shown.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse
{
    internal class BrowseContentVersionAggregator
    {
        public bool IsLatest { get; private set; }

        private BrowseContentVersion VersionInDisplay;

        private BrowseContentVersion VersionInServer;

        public BrowseContentVersionAggregator()
        {
            // Starts false, which matches what Compare returns while either side is still null.
            this.IsLatest = false;
        }

        /// <summary>
        /// サーバの最新バージョンで、画面表示バージョンを更新する
        /// </summary>
        /// <param name="latest">サーバの最新バージョン</param>
        /// <returns>更新が発生した場合は true、それ以外は false</returns>
        public bool UpdateLatestVersion(BrowseContentVersion latest)
        {
            VersionInServer = latest;

            bool result = false;

            // Compare runs after the server side is replaced but before the display side is, so it
            // checks the old display against the new server version. On the first call the display
            // is null, so the result is true.
            if (!this.Compare())
            {
                // 更新時は更新が発生したとみなし、戻り値を true にする
                result = true;
            }

            VersionInDisplay = latest;
            // Both sides now hold the same instance, so IsLatest is set directly without calling
            // Compare.
            this.IsLatest = true;

            return result;
        }

        /// <summary>
        /// 画面表示バージョンだけを更新する
        /// </summary>
        /// <param name="latest">最新バージョン</param>
        public void UpdateDisplayVersion(ChangeSetId latest)
        {
            // 可変要素は Display 側の Latest のみなので、そこを更新する
            VersionInDisplay = new BrowseContentVersion(latest, VersionInDisplay != null ? VersionInDisplay.Latest : default(ChangeSetId));

            // 更新後のステータスを比較する
            this.IsLatest = this.Compare();
        }

        /// <summary>
        /// サーバ上のバージョンだけを更新する
        /// </summary>
        /// <param name="version">サーバのバージョン</param>
        public void UpdateServerVersion(BrowseContentVersion version)
        {
            VersionInServer = version;       

            // 更新後のステータスを比較する
            this.IsLatest = this.Compare();
        }

        /// <summary>
        /// This is stricter than BrowseContentVersion.Equals, which looks only at Latest.
        /// </summary>
        private bool Compare()
        {
            if (VersionInDisplay == null || VersionInServer == null)
            {
                return false;
            }

            if (VersionInDisplay.Latest == VersionInServer.Latest
             && VersionInDisplay.Previous == VersionInServer.Previous)
            {
                return true;
            }

            return false;
        }
    }
}
