using System;
using Xunit;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace Suite.Tests
{
    public class SuiteContractsTests
    {
        // The print and data-conversion code writes (EarSide)(-1) for "no ear" (a speech point
        // without a second channel) and later tests it against EarSide.Unknown, and the XML
        // converter stores ear sides by name and reads them back with Enum.Parse.
        [Fact]
        public void NoEarSentinelIsUnknownAndKeepsItsXmlName()
        {
            EarSide noEar = (EarSide)(-1);

            Assert.Equal(EarSide.Unknown, noEar);
            Assert.Equal(noEar, (EarSide)Enum.Parse(typeof(EarSide), noEar.ToString()));
        }
    }
}
