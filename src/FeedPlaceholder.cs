/*
 * Declares an empty public class in the POSFeed namespace, with no members.
 */
namespace POSFeed
{
    public class FeedPlaceholder
    {
    }
}
