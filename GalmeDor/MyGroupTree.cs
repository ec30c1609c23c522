/*
 * Holds a group's id, parent id and name as strings, with Enable starting at 1 when not assigned.
 */
namespace GalmeDor
{
    public class MyGroupTree
    {
        public string ParentId { get; set; }
        public string GroupId { get; set; }
        public string GroupName { get; set; }
        public int Enable { get; set; } = 1;
    }
}
