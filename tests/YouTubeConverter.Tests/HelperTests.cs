/*
 * Checks that the id is read from the v parameter at the start or the end of the query, and that
 * text with no query gives null.
 */
using Xunit;
using YouTupeConverter;

namespace YouTubeConverter.Tests
{
    public class HelperTests
    {
        [Fact]
        public void TheVideoIdIsTheVParameterWhereverItStands()
        {
            Assert.Equal("aaaaaaaaaaa", Helper.GetVideoIDFromUrl("http://www.youtube.com/watch?v=aaaaaaaaaaa&feature=share"));
            Assert.Equal("bbbbbbbbbbb", Helper.GetVideoIDFromUrl("https://www.youtube.com/watch?feature=share&v=bbbbbbbbbbb"));
            Assert.Null(Helper.GetVideoIDFromUrl(""));
        }
    }
}
