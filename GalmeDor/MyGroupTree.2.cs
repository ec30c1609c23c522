/*
 * Three string properties, ParentId, GroupId and GroupName, with no behaviour.
 */
namespace GalmeDor
{
    public class MyGroupTree
    {
        public string ParentId { get; set; }
        public string GroupId { get; set; }
        public string GroupName { get; set; }
    }
}
