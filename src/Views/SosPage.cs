/*
 * Texts an SOS with the device's address and coordinates to every saved contact, showing any
 * failure as an alert.
 */
using System;
using Justice.Helpers;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;

namespace Justice.Views;

public class SosPage : ContentPage
{
    public SosPage()
    {
        var sendButton = new Button { Text = "Send SOS" };
        sendButton.Clicked += OnSendClicked;
        Content = sendButton;
    }

    /// <summary>
    /// Nothing awaits an async void handler, so errors from locating or sending are caught here.
    /// </summary>
    private async void OnSendClicked(object sender, EventArgs e)
    {
        try
        {
            var (latitude, longitude, address) = await GeolocationHelper.GetLocationAsync();
            // RemoveEmptyEntries drops blank lines, so a stored "555\n\n777\n" yields the
            // recipients 555 and 777.
            await SmsHelper.SendSmsAsync($"SOS! I need help at {address} ({latitude}, {longitude})",
                [.. Preferences.Get("Contacts", "").Split('\n', StringSplitOptions.RemoveEmptyEntries)]);
        }
        catch (Exception ex)
        {
            await DisplayAlert("Error", ex.Message, "OK");
        }
    }
}
