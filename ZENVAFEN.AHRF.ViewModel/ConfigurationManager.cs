using ZENVAFEN.AHRF.ViewModel.Interfaces;

namespace ZENVAFEN.AHRF.ViewModel
{
    /// <summary>Holds the application's <see cref="IConfiguration"/> for the view models.</summary>
    public static class ConfigurationManager
    {
        /// <summary>The configuration given to <see cref="Initialize"/>.</summary>
        public static IConfiguration Configuration { get; private set; }

        /// <summary>Sets the configuration; called once, before any view model is made.</summary>
        public static void Initialize(IConfiguration configuration)
        {
            Configuration = configuration;
        }
    }
}
