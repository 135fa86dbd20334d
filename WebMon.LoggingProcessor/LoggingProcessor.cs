/*
 * Filters incoming request messages against the configured logging rules and passes the ones that
 * remain to the data layer. Each message is first checked by ShouldLog, where the Include or
 * Exclude mode decides whether a match on the excluded domains, categories or entities admits or
 * rejects it. Messages that pass then go through UpdateFullUrl, which blanks the URL path and
 * parameters unless the message matches the full-URL rules. Both rule sets use one matcher that
 * tries domain, then category, then entity, and stops at the first hit. Settings are read again on
 * every check, and both imported services must be composed before any method runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using WebMon.Common.Data;
using WebMon.Common.Interfaces;
using WebMon.Common.Utils;

namespace WebMon.LoggingProcessor
{
    /// <summary>
    /// MEF exports one shared instance under both interfaces, so importers of either contract
    /// receive the same object.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.Shared)]
    [Export(typeof(IDataReceiver))]
    [Export(typeof(ILoggingProcessor))]
    public class LoggingProcessor : ILoggingProcessor, IDataReceiver
    {
        #region Properties (2) 

        /// <summary>
        /// Filled by MEF composition; until then it is null, and any non-empty batch reaching the
        /// return in AddRequestMessages would fail.
        /// </summary>
        [Import]
        public IDataLayer DataLayer { get; set; }
        [Import]
        public ILoggingSettings LoggingSettings { get; set; }
        #endregion Properties 

        #region Methods (10) 

        // Public Methods (3) 

        public bool AddRequestMessages(IEnumerable<RequestMessage> messages)
        {
            // Messages rejected by ShouldLog are dropped here, so only logged messages have their
            // URLs trimmed.
            messages = messages.Where(m => ShouldLog(m)).ForEach(m =>
                {
                    UpdateFullUrl(m);
                });

            // A batch that is empty after filtering counts as success without calling the data
            // layer.
            return messages.IsNullOrEmpty() || DataLayer.AddRequestMessages(messages);
        }

        public bool ShouldLog(RequestMessage message)
        {
            bool shouldLog = false;

            LoggingOptions loggingOptions = LoggingSettings.GetLoggingSettings();

            switch (loggingOptions.Status)
            {
                /// Include
                case LoggingStatus.Include:
                    // Under Include the Excluded lists act as an allow list: only messages
                    // matching a domain, category or entity rule are logged.
                    shouldLog = DetermineMatchForExcluded(loggingOptions, message);
                    break;

                /// Disabled
                case LoggingStatus.Disabled:
                    shouldLog = false;
                    break;

                /// Exclude
                case LoggingStatus.Exclude:
                    // Under Exclude the same lists reject matches, so a message that matches no
                    // rule is logged.
                    shouldLog = !DetermineMatchForExcluded(loggingOptions, message);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("LoggingStatus out of range.");
            }

            return shouldLog;
        }

        public void UpdateFullUrl(RequestMessage message)
        {
            LoggingOptions loggingOptions = LoggingSettings.GetLoggingSettings();
            bool shouldLogFullUrl = DetermineMatchForFullUrl(loggingOptions, message);

            /// Don't log full url
            if (!shouldLogFullUrl)
            {
                // The message is changed in place; its domain stays, and only the path and
                // parameters are cleared.
                RemoveFullUrlFromMessage(message);
            }
        }

        // Private Methods (7) 

        private bool DetermineMatchForExcluded(LoggingOptions loggingOptions, RequestMessage message)
        {
            return DetermineCustomMatch(loggingOptions.ExcludedDomains, loggingOptions.ExcludedCategories, loggingOptions.ExcludedEntities, message);
        }

        private bool DetermineMatchForFullUrl(LoggingOptions loggingOptions, RequestMessage message)
        {
            return DetermineCustomMatch(loggingOptions.FullUrlDomains, loggingOptions.FullUrlCategories, loggingOptions.FullUrlEntities, message);
        }

        private bool DetermineCustomMatch(IEnumerable<string> ruleDomains, IEnumerable<string> ruleCategories, IEnumerable<LoggingEntity> ruleEntities, RequestMessage message)
        {
            // Short-circuits: category and entity rules are consulted only when no earlier check
            // has matched.
            bool match = DetermineMatchByDomain(ruleDomains, message);

            if (!match)
            {
                match = DetermineMatchByCategory(ruleCategories, message);

                if (!match)
                {
                    match = DetermineMatchByLoggingEntity(ruleEntities, message);
                }
            }

            return match;
        }

        private bool DetermineMatchByDomain(IEnumerable<string> ruleDomains, RequestMessage message)
        {
            return ruleDomains.Any(d => d.Equals(message.Domain, StringComparison.OrdinalIgnoreCase));
        }

        private bool DetermineMatchByCategory(IEnumerable<string> ruleCategories, RequestMessage message)
        {
            bool match = false;
            // A message may carry several comma-separated categories, and any one equal to a rule,
            // ignoring case, is a match.
            IEnumerable<string> categories = message.Category.SplitSafe(',');
            for (int i = 0; i < categories.Count() && !match; ++i)
            {
                match = ruleCategories.Any(c => c.Equals(categories.ElementAt(i), StringComparison.OrdinalIgnoreCase));
            }

            return match;
        }

        private bool DetermineMatchByLoggingEntity(IEnumerable<LoggingEntity> ruleEntities, RequestMessage message)
        {
            bool match = false;

            /// Match IP Address
            {
                string computerIP = message.ComputerIP;
                // IP addresses compare ordinally and exactly, with no normalisation.
                match = ruleEntities.Where(e => e.LoggingEntityType == LoggingEntityType.IpAddress).Any(e => e.Name.Equals(computerIP, StringComparison.Ordinal));
            }

            /// Match Username
            if (!match)
            {
                string domainUserName = message.Username;
                var splitUsername = message.Username.SplitSafe('\\');
                var userName = splitUsername.Any() ? splitUsername.Last() : message.Username;
                // A username equal to the computer's IP is not treated as a user, so username
                // rules are skipped for it.
                if (!string.Equals(domainUserName, message.ComputerIP))  /// ADSL router
                {
                    match = ruleEntities.Where(e => e.LoggingEntityType == LoggingEntityType.Username).Any(e => domainUserName.Equals(e.Name, StringComparison.Ordinal)
                        || userName.Equals(e.Name, StringComparison.Ordinal));
                }
            }

            /// Match IPRange
            if (!match)
            {
                var ipRanges = ruleEntities.Where(e => e.LoggingEntityType == LoggingEntityType.IpRange).Select(e => e.Name);
                for (int i = 0; i < ipRanges.Count() && !match; ++i)
                {
                    IPRange ipRange = new IPRange(ipRanges.ElementAt(i), '-');
                    match = ipRange.IsInRange(message.ComputerIP);
                }
            }

            return match;
        }

        private void RemoveFullUrlFromMessage(RequestMessage message)
        {
            message.URLPath = string.Empty;
            message.URLParameters = string.Empty;
        }

        #endregion Methods 
    }
}
