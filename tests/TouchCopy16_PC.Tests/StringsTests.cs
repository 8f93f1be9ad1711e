using TouchCopy16_PC.Properties;
using Xunit;

namespace TouchCopy16_PC.Tests
{
    public class StringsTests
    {
        [Fact]
        public void FormatsAreReadFromTheEmbeddedStrings()
        {
            Assert.Contains("{1}", Strings.URLConnectionHelp);
            Assert.Contains("{0}", Strings.OSXBackupInitiatingCommunications);
        }
    }
}
