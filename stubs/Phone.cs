// Stand-in for the phone: hosts Justice, shows its pages as text, plays GPS, geocoder, SMS and preferences.
using System.Reflection;
using Justice;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Storage;

public class Phone : DispatchProxy
{
    private static readonly Dictionary<string, object> preferences = new();

    public static void Main()
    {
        foreach (var service in new[] { typeof(Geolocation), typeof(Geocoding), typeof(Sms), typeof(Preferences) })
        {
            var setter = service.GetMethods(BindingFlags.NonPublic | BindingFlags.Static).First(m => m.Name.StartsWith("Set"));
            setter.Invoke(null, new[] { Create(setter.GetParameters()[0].ParameterType, typeof(Phone)) });
        }
        var navigation = (NavigationPage)((Window)MauiProgram.CreateMauiApp().Services.GetRequiredService<IApplication>().CreateWindow(null)).Page;
        while (true)
        {
            var views = Views(((ContentPage)navigation.CurrentPage).Content);
            Console.WriteLine("== " + navigation.CurrentPage.GetType().Name);
            foreach (var view in views)
                Console.WriteLine(view switch { Button b => $"[{b.Text}]", Entry e => $"{e.Placeholder}: {e.Text}", CollectionView list => string.Join("\n", list.ItemsSource.Cast<object>()), _ => "" });
            var line = Console.ReadLine();
            if (line == null)
                return;
            if (line == "back")
                navigation.PopAsync();
            else if (views.OfType<Button>().FirstOrDefault(b => b.Text == line) is Button button)
                button.SendClicked();
            else if (views.OfType<Entry>().FirstOrDefault() is Entry field)
                field.Text = line;
        }
    }

    private static IEnumerable<IView> Views(IView view) => view is Layout layout ? layout.Children.SelectMany(Views) : [view];

    protected override object Invoke(MethodInfo method, object[] args)
    {
        var parts = Environment.GetEnvironmentVariable("DEVICE_LOCATION")?.Split(',');
        switch (method.Name)
        {
            case "GetLocationAsync":
                return Task.FromResult(parts == null ? null : new Location(double.Parse(parts[0]), double.Parse(parts[1])));
            case "GetPlacemarksAsync":
                return Task.FromResult<IEnumerable<Placemark>>(parts?.Length == 6
                    ? [new Placemark { Thoroughfare = parts[2], Locality = parts[3], AdminArea = parts[4], CountryName = parts[5] }] : []);
            case "ComposeAsync":
                var sms = (SmsMessage)args[0];
                // This stub only prints the message, while MAUI's Sms.ComposeAsync opens the
                // platform messaging app for the user to send it.
                Console.WriteLine($"SMS to {string.Join(", ", sms.Recipients)}: {sms.Body}");
                return Task.CompletedTask;
            case "Set":
                // Values live only in this in-memory dictionary and vanish when the process ends,
                // unlike MAUI Preferences, which persists them.
                return preferences[(string)args[0]] = args[1];
            default:
                return preferences.GetValueOrDefault((string)args[0], args[1]);
        }
    }
}
