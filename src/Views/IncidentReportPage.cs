/*
 * Records a free-text incident report, stamped with the current local date and time, then returns
 * to the previous page.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;

namespace Justice.Views;

public class IncidentReportPage : ContentPage
{
    private readonly Entry reportEntry = new() { Placeholder = "What happened?" };

    public IncidentReportPage()
    {
        var submitButton = new Button { Text = "Submit" };
        submitButton.Clicked += OnSubmitClicked;
        Content = new VerticalStackLayout { reportEntry, submitButton };
    }

    private void OnSubmitClicked(object sender, EventArgs e)
    {
        // Each report becomes one line of the Reports string: general short date/time ("g"), a
        // space, then the text; ViewReportsPage splits on the newlines.
        Preferences.Set("Reports", Preferences.Get("Reports", "") + $"{DateTime.Now:g} {reportEntry.Text}\n");
        Navigation.PopAsync();
    }
}
