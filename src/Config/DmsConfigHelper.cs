/*
 * Maps a custom configuration section onto typed properties. The section exposes a single nested
 * "server" element. WebSetting reads and writes that element's url, context, contenttype and
 * accept attributes through the ConfigurationElement indexer. Every attribute is marked optional,
 * so leaving one out does not stop the section from loading.
 */
using DrawingManagementCommon.Const;
using System.Configuration;

namespace DrawingManagementCommon.Config
{
    /// <summary>
    /// web.configの定義を保持するクラスです。
    /// </summary>
    public class WebServerConfigurationSectionHandler : ConfigurationSection
    {
        /// <summary>
        /// server定義を返却します。
        /// </summary>
        [ConfigurationProperty("server", IsDefaultCollection = true)]
        public WebSetting websettingItem
        {
            // The base indexer returns object, so the cast is needed; the key must match the
            // ConfigurationProperty name above.
            get { return ((WebSetting)(this["server"])); }
        }
    }

    public class WebSetting : ConfigurationElement
    {
        /// <summary>
        /// webサーバのurlパスを返却します。
        /// </summary>
        [ConfigurationProperty("url", IsRequired = false)]
        public string Url
        {
            // Keys passed to the indexer must spell the attribute names exactly as in the
            // attributes above, or lookups fail.
            get { return ((string)(this["url"])); }
            set { this["url"] = value; }
        }

        /// <summary>
        /// webサーバのcontextパスを返却します。
        /// </summary>
        [ConfigurationProperty("context", IsRequired = false)]
        public string Context
        {
            get { return ((string)(this["context"])); }
            set { this["context"] = value; }
        }

        /// <summary>
        /// webサーバーのcontenttypeパスを返却します。
        /// </summary>
        [ConfigurationProperty("contenttype", IsRequired = false)]
        public string ContentType
        {
            get { return ((string)(this["contenttype"])); }
            set { this["contenttype"] = value; }
        }

        /// <summary>
        /// webサーバーのacceptパスを返却します。
        /// </summary>
        [ConfigurationProperty("accept", IsRequired = false)]
        public string Accept
        {
            get { return ((string)(this["accept"])); }
            set { this["accept"] = value; }
        }

        /// <summary>
        /// 本オブジェクトの文字列を返します。
        /// </summary>
        /// <returns>本オブジェクトの文字列。</returns>
        public override string ToString()
        {
            // Accept is left out of this text, so it lists only url, context and contenttype.
            return (string.Format("url={0}, context={1}, contenttype={2}", Url, Context, ContentType));
        }
    }
}
