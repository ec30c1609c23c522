/*
 * Value type pairing a nullable file name with a nullable URL.
 */
namespace BrabeLia
{
    public struct FeedbackResult
    {
        public string? fileName { readonly get; set; }
        public string? url { readonly get; set; }
    }
}
