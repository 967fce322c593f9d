/*
 * Starts the app with one window whose navigation stack begins at the dashboard page.
 */
using Justice.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Justice;

public class App : Application
{
    protected override Window CreateWindow(IActivationState activationState) => new(new NavigationPage(new DashboardPage()));
}
