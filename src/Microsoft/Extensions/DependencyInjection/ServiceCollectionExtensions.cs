/*
 * Registers ScannerOptions with the options system, either by binding the configuration section
 * named A4Scanner or by running a caller's delegate. Both overloads first register a step that
 * fills in the preset values, so the second source only needs to set what it overrides.
 */
namespace Microsoft.Extensions.DependencyInjection
{
    using System;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.Options;
    using DorteFen.Devices.A4ScannerOptions;

    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddA4Scanner(this IServiceCollection services, IConfigurationRoot config)
        {
            // Configure steps run in registration order, so the defaults go first; a key absent
            // from the A4Scanner section leaves its default in place rather than zeroing it.
            return services.Configure<ScannerOptions>(opts => ApplyDefaults(opts))
                   .Configure<ScannerOptions>(config.GetSection("A4Scanner"));
        }

        public static IServiceCollection AddA4Scanner(this IServiceCollection services, Action<ScannerOptions> configureOptions)
        {
            return services.Configure<ScannerOptions>(opts => ApplyDefaults(opts))
                   .Configure(configureOptions);
        }

        /// <summary>
        /// Copies each preset field onto the instance it is given, because Configure hands over an
        /// existing object that cannot be swapped out.
        /// </summary>
        private static void ApplyDefaults(ScannerOptions opts)
        {
            var defaults = ScannerOptions.Defaults;
            opts.Implementation = defaults.Implementation;
            opts.DPI = defaults.DPI;
            opts.X = defaults.X;
            opts.Y = defaults.Y;
            opts.Height = defaults.Height;
            opts.Width = defaults.Width;
            opts.ImageFormat = defaults.ImageFormat;
            opts.CaptureType = defaults.CaptureType;
        }
    }
}
