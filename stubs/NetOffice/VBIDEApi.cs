// Stand-in for NetOffice.VBIDEApi: the VBA editor object, which DataPro only tests for presence.
namespace NetOffice.VBIDEApi
{
    public class VBE
    {
    }
}
