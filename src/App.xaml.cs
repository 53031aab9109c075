/*
 * Sets up application-wide statics before the first instance exists: the MVVM-Light dispatcher
 * helper and a new Configuration object. When the application starts, it stores the first
 * command-line argument in the application properties, where Configuration.CommandLineArgument
 * reads it back.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight.Threading;
using ZENVAFEN.AHRF.ViewModel;

namespace ZENVAFEN.AHRF.View
{
    public partial class App
    {
        #region ~cctor

        /// <summary>
        /// Initialization of statics.
        /// </summary>
        static App()
        {
            // To be used with MVVM-Light ObservableObjects and RelayCommands
            DispatcherHelper.Initialize();

            // Registers one Configuration instance for the whole application.
            ConfigurationManager.Initialize(new Configuration());
        }

        #endregion

        #region Methods

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            if (e.Args != null && e.Args.Count() > 0)
            {
                // Only the first argument is kept. When there are none, the key is never set and
                // CommandLineArgument returns null.
                Properties[Configuration.COMMAND_LINE_ARGUMENT_KEY] = e.Args[0];
            }
        }

        #endregion
    }
}
