/*
 * Checks that GetAppPath returns the folder of the assembly that defines Functions.
 */
using System.IO;
using SystemShareUtils;
using Xunit;

namespace Tire_Size.Tests
{
    public class FunctionsTests
    {
        [Fact]
        public void GetAppPathNamesTheAssemblysFolder()
        {
            Assert.Equal(Path.GetDirectoryName(typeof(Functions).Assembly.Location), Functions.GetAppPath());
        }
    }
}
