/*
 * Collects a phone number and, on Save, adds it to the stored contact list, then returns to the
 * previous page.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;

namespace Justice.Views;

public class AddContactPage : ContentPage
{
    private readonly Entry numberEntry = new() { Placeholder = "Phone number" };

    public AddContactPage()
    {
        var saveButton = new Button { Text = "Save" };
        saveButton.Clicked += OnSaveClicked;
        Content = new VerticalStackLayout { numberEntry, saveButton };
    }

    private void OnSaveClicked(object sender, EventArgs e)
    {
        // Contacts is one newline-separated string; an empty entry adds a bare newline, which
        // SosPage's split discards.
        Preferences.Set("Contacts", Preferences.Get("Contacts", "") + numberEntry.Text + "\n");
        Navigation.PopAsync();
    }
}
