/*
 * Starts the app through the phone host and checks the launch. The first page is welcomepage,
 * without the name fields or the start button. The root frame is the root visual, and the
 * application service is among the lifetime objects. Back on the first page raises Closing and
 * closes the phone.
 */
using System.Linq;
using Microsoft.Phone.Shell;
using PhoneHost;
using Xunit;

// GameType and the phone's Current objects are static: one app at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XvsO.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsOnWelcomePageAndBackThereClosesTheApp()
        {
            var phone = new Phone();
            string screen = phone.Start();

            Assert.StartsWith("== welcomepage\n", screen);
            Assert.DoesNotContain("player1_name", screen);
            Assert.DoesNotContain("start_button", screen);
            Assert.Same(phone.App.RootFrame, phone.App.RootVisual);
            Assert.Contains(PhoneApplicationService.Current, phone.App.ApplicationLifetimeObjects.Cast<object>());

            bool closing = false;
            PhoneApplicationService.Current.Closing += (sender, e) => closing = true;
            phone.Run("back");
            Assert.True(phone.Closed);
            Assert.True(closing);
        }
    }
}
