/*
 * Thin wrapper over NLog that names each logger after the calling type and member, such as
 * Ns.Cart.Save, and forwards the message at the chosen level. Every public method builds that name
 * with GetLogOrigin, fetches the logger from NLog.LogManager and calls the matching level method.
 * The Exception variants also pass the exception. CallerMemberName fills in the member name at
 * compile time, so callers supply only their type and message.
 */
using System;
using System.Runtime.CompilerServices;

namespace RCSidekick.Core.Utilities
{
    public class LogFactory
    {
        /// <summary>
        /// With a null sender, origin stays empty and the result is a dot plus the member name,
        /// e.g. ".Save". The IsNullOrEmpty branch only turns a null member name into empty text, so
        /// a sender with a null name gives "Ns.Cart.".
        /// </summary>
        private string GetLogOrigin(Type sender, string memberName)
        {
            string origin = string.Empty;
            if (sender != null)
            {
                // get the full name of the sender
                origin = sender.FullName;

                if(string.IsNullOrEmpty(memberName))
                {
                    // write only the class name
                    memberName = string.Empty;
                }
            }

            return $"{origin}.{memberName}";
        }

        /// <summary>
        /// Logs the fixed text Heartbeat at Info level under the caller's logger name.
        /// </summary>
        public void Heartbeat(Type sender, [CallerMemberName] string memberName = "memberName")
        {
            var origin = GetLogOrigin(sender, memberName);

            NLog.LogManager.GetLogger(origin).Info($"Heartbeat");
        }

        public void Trace(Type sender, string message, [CallerMemberName] string memberName = "memberName")
        {
            var origin = GetLogOrigin(sender, memberName);

            NLog.LogManager.GetLogger(origin).Trace(message);
        }

        /// <summary>
        /// Like Trace, but hands the exception to NLog along with the message, so layouts that
        /// render exceptions can include it.
        /// </summary>
        public void TraceException(Type sender, string message, Exception ex, [CallerMemberName] string memberName = "memberName")
        {
            var origin = GetLogOrigin(sender, memberName);

            NLog.LogManager.GetLogger(origin).TraceException(message, ex);
        }

        /// <summary>
        /// Each level method repeats the same two steps, with only the NLog level call differing.
        /// </summary>
        public void Info(Type sender, string message, [CallerMemberName] string memberName = "memberName")
        {
            var origin = GetLogOrigin(sender, memberName);

            NLog.LogManager.GetLogger(origin).Info(message);
        }
        public void InfoException(Type sender, string message, Exception ex, [CallerMemberName] string memberName = "memberName")
        {
            var origin = GetLogOrigin(sender, memberName);

            NLog.LogManager.GetLogger(origin).InfoException(message, ex);
        }

        public void Debug(Type sender, string message, [CallerMemberName] string memberName = "memberName")
        {
            var origin = GetLogOrigin(sender, memberName);

            NLog.LogManager.GetLogger(origin).Debug(message);
        }

        public void DebugException(Type sender, string message, Exception ex, [CallerMemberName] string memberName = "memberName")
        {
            var origin = GetLogOrigin(sender, memberName);

            NLog.LogManager.GetLogger(origin).DebugException(message, ex);
        }

        public void Error(Type sender, string message, [CallerMemberName] string memberName = "memberName")
        {
            var origin = GetLogOrigin(sender, memberName);

            NLog.LogManager.GetLogger(origin).Error(message);
        }

        /// <summary>
        /// Error-level counterpart of the other Exception variants, passing the message and the
        /// exception together to NLog.
        /// </summary>
        public void ErrorException(Type sender, string message, Exception ex, [CallerMemberName] string memberName = "memberName")
        {
            var origin = GetLogOrigin(sender, memberName);

            NLog.LogManager.GetLogger(origin).ErrorException(message, ex);
        }
    }
}
