/*
 * Opens the platform SMS composer prefilled with the message and recipients, rewrapping any
 * failure in a plain Exception.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel.Communication;

namespace Justice.Helpers
{
    public static class SmsHelper
    {
        public static async Task SendSmsAsync(string message, List<string> recipients)
        {
            try
            {
                var smsMessage = new SmsMessage(message, recipients);
                // Only opens the composer; the user still sends the text.
                await Sms.ComposeAsync(smsMessage);
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to send SMS: " + ex.Message);
            }
        }
    }
}
