/*
 * A plain mutable record of six auto-properties; unlike InnerNotice, RenewDate is a string and
 * HasRead a bool.
 */
namespace GalmeDor
{
    public class InnerNoticeShow
    {
        public string Title { get; set; }
        public string RenewDate { get; set; }
        public bool HasRead { get; set; }
        public string Link { get; set; }
        public bool CheckState { get; set; }
        public int UniqueId { get; set; }
    }

}
