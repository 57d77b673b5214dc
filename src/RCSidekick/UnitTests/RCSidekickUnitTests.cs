/*
 * One NUnit test asserts a constant true, so it passes whenever the fixture runs.
 */
using NUnit.Framework;
using System.Windows.Forms;

namespace RCSidekick.UnitTests {
    [TestFixture]
    public class RCSidekickUnitTests {

        [Test]
        public void SimpleTest() {
            Assert.IsTrue(true);
        }
    }
}
