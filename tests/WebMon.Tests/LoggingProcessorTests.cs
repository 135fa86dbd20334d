/*
 * Tests for the logging plug-in, composed through MEF from its own assembly with the test instance
 * exported as both the settings source and the data layer. Each test edits the shared options
 * object and then either pushes a batch through IDataReceiver and inspects what the fake data
 * layer recorded, or calls ShouldLog on single messages. xUnit builds a new instance per test, so
 * the options, the stored list and the call counter start fresh every time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using WebMon.Common.Data;
using WebMon.Common.Interfaces;
using WebMon.LoggingProcessor;
using Xunit;

namespace WebMon.Tests
{
    /// <summary>
    /// The plug-in composed as the service composes it, with this class as the host's parts.
    /// </summary>
    public class LoggingProcessorTests : ILoggingSettings, IDataLayer
    {
        /// <summary>
        /// Exclude status means a message is logged unless a rule matches it; tests change Status
        /// or add rules after composition, which the plug-in sees because GetLoggingSettings
        /// returns this same object.
        /// </summary>
        private readonly LoggingOptions options = new LoggingOptions { Status = LoggingStatus.Exclude };
        private readonly List<RequestMessage> stored = new List<RequestMessage>();
        /// <summary>
        /// Counts data-layer calls so a test can show that a batch filtered down to nothing is
        /// never passed on.
        /// </summary>
        private int dataLayerCalls;
        private readonly CompositionContainer container;

        public LoggingProcessorTests()
        {
            // The catalog supplies the plug-in's parts and the two exported values satisfy its
            // host imports; parts are built lazily on the first GetExportedValue, so both values
            // must be added before then.
            container = new CompositionContainer(new AssemblyCatalog(typeof(LoggingProcessor.LoggingProcessor).Assembly));
            container.ComposeExportedValue<ILoggingSettings>(this);
            container.ComposeExportedValue<IDataLayer>(this);
        }

        public LoggingOptions GetLoggingSettings() => options;

        /// <summary>
        /// Records every message it is given and always reports success.
        /// </summary>
        public bool AddRequestMessages(IEnumerable<RequestMessage> messages)
        {
            dataLayerCalls++;
            stored.AddRange(messages);
            return true;
        }

        private static RequestMessage Message(string domain, string user = @"CORP\bob", string ip = "10.0.0.30", string category = "News") =>
            new RequestMessage { Domain = domain, Category = category, Username = user, ComputerIP = ip, URLPath = "/path", URLParameters = "?q=1" };

        private bool ShouldLog(RequestMessage message) => container.GetExportedValue<ILoggingProcessor>().ShouldLog(message);

        private void Exclude(string name, LoggingEntityType type) =>
            options.ExcludedEntities.Add(new LoggingEntity { Name = name, LoggingEntityType = type });

        [Fact]
        public void BatchIsFilteredByTheRulesAndStored()
        {
            options.ExcludedDomains.Add("ads.example.com");
            Exclude(@"CORP\alice", LoggingEntityType.Username);
            Exclude("10.0.0.5-10.0.0.20", LoggingEntityType.IpRange);

            bool result = container.GetExportedValue<IDataReceiver>().AddRequestMessages(new[]
            {
                Message("intranet.example.com"), Message("ADS.example.com"), Message("shop.example.net", user: @"CORP\alice"),
                Message("mail.example.org", ip: "10.0.0.12"), Message("news.example.org", ip: "10.0.0.31")
            });

            Assert.True(result);
            Assert.Equal(1, dataLayerCalls);
            Assert.Equal(new[] { "intranet.example.com", "news.example.org" }, stored.Select(m => m.Domain));
        }

        [Fact]
        public void FullUrlIsKeptOnlyForMatchingMessages()
        {
            // The rule "sports" matches the "Sports" item of "News,Sports", and "carol" matches
            // CORP\carol; only c.example.org matches no rule, so its path and parameters are
            // expected as empty strings.
            options.FullUrlDomains.Add("intranet.example.com");
            options.FullUrlCategories.Add("sports");
            options.FullUrlEntities.Add(new LoggingEntity { Name = "carol", LoggingEntityType = LoggingEntityType.Username });

            container.GetExportedValue<IDataReceiver>().AddRequestMessages(new[]
            {
                Message("intranet.example.com"), Message("a.example.org", category: "News,Sports"),
                Message("b.example.org", user: @"CORP\carol"), Message("c.example.org")
            });

            Assert.Equal(new[] { "/path", "/path", "/path", "" }, stored.Select(m => m.URLPath));
            Assert.Equal(new[] { "?q=1", "?q=1", "?q=1", "" }, stored.Select(m => m.URLParameters));
        }

        [Fact]
        public void BatchWithNothingLeftNeverReachesTheDataLayer()
        {
            // Disabled drops every message, yet the batch still returns true without reaching the
            // data layer.
            options.Status = LoggingStatus.Disabled;

            Assert.True(container.GetExportedValue<IDataReceiver>().AddRequestMessages(new[] { Message("a.example.org") }));
            Assert.Equal(0, dataLayerCalls);
        }

        [Fact]
        public void StatusDecidesWhatIsLogged()
        {
            options.ExcludedDomains.Add("ads.example.com");

            // Include turns the excluded-domain list into the set of domains to log, so only
            // ads.example.com passes.
            options.Status = LoggingStatus.Include;
            Assert.False(ShouldLog(Message("a.example.org")));
            Assert.True(ShouldLog(Message("ads.example.com")));

            options.Status = LoggingStatus.Disabled;
            Assert.False(ShouldLog(Message("a.example.org")));

            // A status outside the defined values is expected to throw
            // ArgumentOutOfRangeException.
            options.Status = (LoggingStatus)7;
            Assert.Throws<ArgumentOutOfRangeException>(() => ShouldLog(Message("a.example.org")));
        }

        [Fact]
        public void CategoryRuleMatchesAnyOfTheMessagesCategories()
        {
            // The category is a comma-separated list and any item matching the rule excludes; a
            // null category matches nothing.
            options.ExcludedCategories.Add("sports");

            Assert.False(ShouldLog(Message("a.example.org", category: "News,Sports")));
            Assert.True(ShouldLog(Message("a.example.org", category: "News")));
            Assert.True(ShouldLog(Message("a.example.org", category: null)));
        }

        [Fact]
        public void UserRuleMatchesWithAndWithoutTheDomainPrefix()
        {
            // A rule without a prefix matches the bare name or the name after any prefix, while a
            // prefixed rule needs the whole name; "Alice" passes, so user names compare
            // case-sensitively.
            Exclude("alice", LoggingEntityType.Username);
            Exclude(@"CORP\bob", LoggingEntityType.Username);

            Assert.False(ShouldLog(Message("a.example.org", user: @"CORP\alice")));
            Assert.False(ShouldLog(Message("a.example.org", user: "alice")));
            Assert.False(ShouldLog(Message("a.example.org", user: @"CORP\bob")));
            Assert.True(ShouldLog(Message("a.example.org", user: @"OTHER\bob")));
            Assert.True(ShouldLog(Message("a.example.org", user: "Alice")));
        }

        [Fact]
        public void UserNameEqualToTheAddressSkipsUserRules()
        {
            // When the user name equals the message's own address, user rules are skipped; with a
            // different address the same name is excluded.
            Exclude("10.0.0.30", LoggingEntityType.Username);

            Assert.True(ShouldLog(Message("a.example.org", user: "10.0.0.30", ip: "10.0.0.30")));
            Assert.False(ShouldLog(Message("a.example.org", user: "10.0.0.30", ip: "10.0.0.31")));
        }

        [Fact]
        public void AddressRulesMatchExactAddressesAndRangesWithBothEnds()
        {
            Exclude("10.0.0.30", LoggingEntityType.IpAddress);
            Exclude("192.168.1.10-192.168.2.5", LoggingEntityType.IpRange);

            Assert.False(ShouldLog(Message("a.example.org", ip: "10.0.0.30")));
            Assert.True(ShouldLog(Message("a.example.org", ip: "10.0.0.3")));
            Assert.False(ShouldLog(Message("a.example.org", ip: "192.168.1.10")));
            Assert.False(ShouldLog(Message("a.example.org", ip: "192.168.1.200")));
            Assert.False(ShouldLog(Message("a.example.org", ip: "192.168.2.5")));
            Assert.True(ShouldLog(Message("a.example.org", ip: "192.168.2.6")));
            Assert.True(ShouldLog(Message("a.example.org", ip: "192.168.1.9")));
            Assert.True(ShouldLog(Message("a.example.org", ip: "unknown")));
        }
    }
}
