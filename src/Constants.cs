/*
 * Gathers fixed strings used across the program: product details, the key and IV text that
 * ServerInfo turns into AES key bytes, and pairs of web addresses with relative local fallback
 * paths and titles for tab pages and a banner.
 */
namespace BackupStatus
{
    public static class Constants
    {
        public const string ProductName = "SQL backup status reporter";
        public const string VersionNumber = "1.0.925.0";
        public const string Copyright = "Copyright © Melretro 2012";
        public const string Company = "Melretro";

        /// <summary>
        /// ServerInfo reads both strings as ASCII bytes, so the key text must give 16, 24 or 32
        /// bytes and the IV text exactly 16; any other length makes setting Key or IV throw.
        /// </summary>
        public const string EncryptionKey = "PLACEHOLDER_ENCRYPTION_KEY_32CHR";
        public const string InitializationVector = "PLACEHOLDER_IV16";

        public const string UserVoiceLink = "http://feedback.vendor.example/";
        public const string MarketingUrl1 = "http://www.vendor.example/uifiles/sqlsafe/SQLbackupreporter-UI-LP-SQLbackup.html";
        public const string MarketingUrlFallBack1 = "\\StaticHTML\\SQLsafe-TabPage_static.html";
        public const string MarketingTabTitle1 = "More Backup Options";
        public const string MarketingUrl2 = "http://www.vendor.example/uifiles/sqlsafe/freetools.htm";
        public const string MarketingUrlFallBack2 = "\\StaticHTML\\FreeTools-TabPage_static.html";
        public const string MarketingTabTitle2 = "More Free Tools";
        public const string MarketingBanner = "http://www.vendor.example/uifiles/sqlsafe/SQLbackupreporter_2ads_bottom.html " ;
        public const string MarketingBannerFallBack = "\\StaticHTML\\SQLbackupreporter_2ads_bottom-static.html";
    }
}
