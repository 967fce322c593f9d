/*
 * Serves as a dashboard whose button handlers either show a fixed informational alert or push a
 * newly created page onto the navigation stack. Handlers share no state, so they can fire in any
 * order.
 */
using System;
using Microsoft.Maui.Controls;

namespace Justice.Views;

public partial class DashboardPage : ContentPage
{
    public DashboardPage()
    {
        // Builds the controls declared in the page's XAML markup.
        InitializeComponent();
    }

    private void OnInformationCenterClicked(object sender, EventArgs e)
    {
        DisplayAlert("Information button clicked", "Information", "OK");
    }

    private void OnHelpLineNumberClicked(object sender, EventArgs e)
    {
        DisplayAlert("Helpline Clicked button clicked", "HepLine Numbers", "OK");
    }

    private void OnViewReportClicked(object sender, EventArgs e)
    {
        // A new page instance is created on every click, so nothing carries over from an earlier
        // visit.
        Navigation.PushAsync(new ViewReportsPage());
    }

    private void OnIncidentReportClicked(object sender, EventArgs e)
    {
        Navigation.PushAsync(new IncidentReportPage());
    }

    private void OnSOSButtonClicked(object sender, EventArgs e)
    {
        Navigation.PushAsync(new SosPage());
    }

    private void OnAddContactClicked(object sender, EventArgs e)
    {
        Navigation.PushAsync(new AddContactPage());
    }
}
