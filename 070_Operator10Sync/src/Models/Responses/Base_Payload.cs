using System;
using System.Collections.Generic;
using System.Globalization;

namespace Operator10Sync.Models.Responses
{
    /// <summary>
    /// Timestamp holds UTC text in the form yyyy-MM-dd HH:mm:ss.fff, for example 2024-03-05
    /// 14:07:09.123.
    /// </summary>
    public class PayloadMessage
    {
        public string Timestamp { get; set; }
        public string Message { get; set; }
        public PayloadMessageType MessageType { get; set; }
    }

    /// <summary>
    /// The result payload.
    /// </summary>
    public class Base_Payload
    {
        /// <summary>
        /// Messages is get-only, so it can be appended to but never replaced.
        /// </summary>
        public List<PayloadMessage> Messages { get; } = new List<PayloadMessage>();

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Base_Payload" /> is success.
        /// </summary>
        public bool Success { get; set; } = false;

        /// <summary>
        /// Null means no revert point was resolved, and a failure report then falls back to a fixed
        /// date.
        /// </summary>
        public DateTime? RevertToDateTime { get; set; } = null;


        /// <summary>
        /// Adds the error message.
        /// </summary>
        /// <param name="error">The error.</param>
        public void AddErrorMessage(string error)
        {
            Messages.Add(new PayloadMessage()
            {
                Timestamp = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                Message = error,
                MessageType = PayloadMessageType.ERROR
            });
        }

        /// <summary>
        /// Adds the error messagess.
        /// </summary>
        /// <param name="errors">The errors.</param>
        public void AddErrorMessages(List<string> errors)
        {
            foreach (string error in errors)
            {
                AddErrorMessage(error);
            }
        }

        /// <summary>
        /// Adds the information message.
        /// </summary>
        /// <param name="info">The information.</param>
        public void AddInfoMessage(string info)
        {
            Messages.Add(new PayloadMessage()
            {
                Timestamp = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                Message = info,
                MessageType = PayloadMessageType.INFO
            });
        }

        /// <summary>
        /// Adds the information messages.
        /// </summary>
        /// <param name="info">The information.</param>
        public void AddInfoMessages(List<string> info)
        {
            foreach (string i in info)
            {
                AddInfoMessage(i);
            }
        }

        /// <summary>
        /// Adds the messages.
        /// </summary>
        /// <param name="messages">The messages.</param>
        public void AddMessages(List<PayloadMessage> messages)
        {
            Messages.AddRange(messages);
        }
    }
}
