using System;
using System.Collections.Generic;

namespace Operator10Sync.Models.Responses
{
    /// <summary>
    /// The Base Service model.
    /// </summary>
    public class Base_Service
    {
        /// <summary>
        /// Logs the message.
        /// </summary>
        /// <param name="message">The message.</param>
        protected void LogMessage(string message)
        {
            Console.WriteLine(message);
        }

        /// <summary>
        /// Logs the error.
        /// </summary>
        /// <param name="error">The error.</param>
        protected void LogError(string error)
        {
            Console.WriteLine("Error: " + error);
        }

        /// <summary>
        /// Logs the errors.
        /// </summary>
        /// <param name="errors">The errors.</param>
        protected void LogErrors(List<string> errors)
        {
            foreach (string error in errors)
            {
                Console.WriteLine(error);
            }
        }

        /// <summary>
        /// Logs the messages.
        /// </summary>
        /// <param name="info">The information.</param>
        protected void LogMessages(List<string> info)
        {
            foreach (string message in info)
            {
                Console.WriteLine(message);
            }
        }
    }
}
