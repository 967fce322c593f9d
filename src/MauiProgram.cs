/*
 * Builds the MAUI host that runs App as the application.
 */
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Hosting;

namespace Justice;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp() => MauiApp.CreateBuilder().UseMauiApp<App>().Build();
}
