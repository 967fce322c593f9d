/*
 * Reads the device position at high accuracy within a 10-second limit and reverse-geocodes it into
 * a readable address, returning coordinates and address together as one tuple. Any failure reaches
 * the caller as a plain Exception with a display-ready message.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;

namespace Justice.Helpers
{
    public static class GeolocationHelper
    {
        public static async Task<(double Latitude, double Longitude, string Address)> GetLocationAsync()
        {
            try
            {
                var location = await Geolocation.Default.GetLocationAsync(new GeolocationRequest
                {
                    DesiredAccuracy = GeolocationAccuracy.High,
                    Timeout = TimeSpan.FromSeconds(10)
                });

                if (location != null)
                {
                    // Get the address using geocoding
                    var placemarks = await Geocoding.Default.GetPlacemarksAsync(location);
                    var placemark = placemarks.FirstOrDefault();

                    // Empty placemark fields still keep their commas, so a missing street yields a
                    // leading ", ".
                    string address = placemark != null
                        ? $"{placemark.Thoroughfare}, {placemark.Locality}, {placemark.AdminArea}, {placemark.CountryName}"
                        : "Address not found";

                    return (location.Latitude, location.Longitude, address);
                }
                else
                {
                    // The general handler below catches this, so callers see "Unable to fetch
                    // location: Location not available."
                    throw new Exception("Location not available.");
                }
            }
            catch (FeatureNotSupportedException)
            {
                throw new Exception("Location services are not supported on this device.");
            }
            catch (PermissionException)
            {
                throw new Exception("Location permissions are not granted.");
            }
            catch (Exception ex)
            {
                // Exceptions thrown by the two catches above don't reach this one; only errors
                // from the try body get this prefix.
                throw new Exception("Unable to fetch location: " + ex.Message);
            }
        }
    }
}
