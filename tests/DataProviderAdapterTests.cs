/*
 * Checks that a UseDataControl delegate receives the very IDataControl instance it is called with;
 * Assert.Same compares references, so a copy or wrapper would fail.
 */
using BRAVABEX.Common;
using BRAVABEX.DataProvider.Adapter;
using Xunit;

namespace Tests
{
    public class DataProviderAdapterTests
    {
        class DataControl : IDataControl
        {
        }

        [Fact]
        public void CallbackReceivesTheControlItIsHanded()
        {
            IDataControl received = null;
            UseDataControl use = c => received = c;
            var control = new DataControl();
            use(control);
            Assert.Same(control, received);
        }
    }
}
