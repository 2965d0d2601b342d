using System;

namespace CommonData
{
    /// <summary>
    /// What a site selection covers. There are three kinds; the code names each under several names,
    /// which are joined here to the kind their callers treat them as.
    /// </summary>
    public enum SiteIdMode
    {
        /// <summary>모든 사이트 (no site filter)</summary>
        All,
        /// <summary>사이트코드의 모든 아이디 (site_code only)</summary>
        Code,
        /// <summary>사이트코드 + 아이디 (site_code and site_id)</summary>
        Site,

        ALL = All, all = All, 전체 = All, 전체社 = All, Master = All, Prod = All,
        ONLY_SITECODE = Code, SITECODE = Code, Sitecode = Code, site = Code, All社 = Code, 모든아이디 = Code, AllID = Code, Mall = Code,
        COMPLETE = Site, Normal = Site, SiteId = Site, Slave = Site, sh = Site, FlagCheck = Site,
    }

    public enum SiteIdType
    {
        CS,
        ERP,
    }

    /// <summary>
    /// A selected site (쇼핑몰 코드 + 아이디) and what the selection covers.
    /// </summary>
    public class SiteIdData : IDisposable
    {
        public SiteIdMode mode;
        public string site_code = "";
        public string site_id = "";
        public SiteIdType type;

        public SiteIdData()
        {
        }

        /// <summary>No site code selects every site, a site code alone all of its ids, both one account.</summary>
        public SiteIdData(string site_code, string site_id)
        {
            this.site_code = site_code ?? "";
            this.site_id = site_id ?? "";
            mode = this.site_code == "" ? SiteIdMode.All : this.site_id == "" ? SiteIdMode.Code : SiteIdMode.Site;
        }

        public void Dispose()
        {
            site_code = site_id = null;
        }
    }
}
