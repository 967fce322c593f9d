/*
 * Lists stored incident reports, one item per saved line, read once when the page is built.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;

namespace Justice.Views;

public class ViewReportsPage : ContentPage
{
    public ViewReportsPage()
    {
        Content = new CollectionView
        {
            ItemsSource = Preferences.Get("Reports", "").Split('\n', StringSplitOptions.RemoveEmptyEntries)
        };
    }
}
