/*
 * Backs a WPF settings window that tests a connection to the ITscope service and saves its
 * settings through the client passed to the constructor. Both actions are routed commands whose
 * handlers are bound in the XAML, and the Save command is enabled only while the DbStatus
 * dependency property is true. The test builds a fresh ITscope client from the ITscopeSettings
 * property, while Save hands the same settings object to the injected client. The result of either
 * command ends in ShowMessage, which cuts an XML-wrapped message down to its text before showing
 * it in a message box.
 */
using BradaVex.Services.ITscope;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;

namespace BradaVex.Services
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow : Window
    {
        [ComVisible(false)]
        public static readonly RoutedCommand ITscopeApiTestCommand = new RoutedCommand();
        [ComVisible(false)]
        public static readonly RoutedCommand SaveCommand = new RoutedCommand();

        /// <summary>
        /// Registered as a dependency property so the XAML can bind to the status text and is
        /// notified when it changes.
        /// </summary>
        [ComVisible(false)]
        public static DependencyProperty DbStatusMessageProperty = DependencyProperty.Register("DbStatusMessage", typeof(string), typeof(SettingsWindow));
        [ComVisible(false)]
        public string DbStatusMessage
        {
            get { return GetValue(DbStatusMessageProperty) as string; }
            set { SetValue(DbStatusMessageProperty, value); }
        }

        [ComVisible(false)]
        public static DependencyProperty DbStatusProperty = DependencyProperty.Register("DbStatus", typeof(bool), typeof(SettingsWindow));
        [ComVisible(false)]
        public bool DbStatus
        {
            get { return (bool)GetValue(DbStatusProperty); }
            set { SetValue(DbStatusProperty, value); }
        }

        [ComVisible(false)]
        public static DependencyProperty ITscopeSettingsProperty = DependencyProperty.Register("ITscopeSettings", typeof(ITscope.Settings), typeof(SettingsWindow));
        [ComVisible(false)]
        public ITscope.Settings ITscopeSettings
        {
            get { return GetValue(ITscopeSettingsProperty) as ITscope.Settings; }
            set { SetValue(ITscopeSettingsProperty, value); }
        }

        [ComVisible(false)]
        private Client ServiceClient { get; set; }

        public SettingsWindow(Client client)
        {
            ServiceClient = client;

            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }

        #region Command Functions

        #region ITscopeApi Test
        /// <summary>
        /// The test is always available, even before any settings are filled in.
        /// </summary>
        private void ITscopeApiTestCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void ITscopeApiTestCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            string message = string.Empty;

            // A new client is built on each run, so every test uses whatever ITscopeSettings holds
            // at the moment the command runs.
            ITscope.Client pitClient = new ITscope.Client();
            pitClient.Initialize(ITscopeSettings);

            // Info is read as dynamic and checked by type: a quotas object becomes one line per
            // item, a string is shown as is, and any other result leaves the message empty.
            dynamic response = pitClient.Info();

            if (response is BradaVex.Services.ITscope.Standard.quotas)
            {
                if (response.Items != null)
                {
                    foreach (var p in response.Items)
                    {
                        // Each item adds a line such as "Produktname: X - 5", ended by the
                        // platform newline.
                        message += $"Produktname: {p.productName} - {p.Value}{Environment.NewLine}";
                    }
                }  
            }
            else if (response is string)
            {
                message = (string)response;
            }

            ShowMessage(message);
        }
        #endregion

        #region DB
        private void SaveCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Save follows the bound DbStatus flag, so it is disabled whenever that flag is false.
            e.CanExecute = DbStatus;
        }

        private void SaveCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Only a command parameter equal to the ITSCOPE context saves; a null parameter or any
            // other context does nothing and shows no message.
            if (e.Parameter != null && (Client.ServiceContextEnum)e.Parameter == Client.ServiceContextEnum.ITSCOPE)
            {
                ShowMessage(ServiceClient.SaveSettings(ITscopeSettings));
            }
        }

        #endregion

        #endregion

        private void ShowMessage(string message)
        {
            // When the text holds a Message element, only its content is shown; e.g.
            // "<Error><Message>Denied</Message></Error>" gives startPos 7 and endPos 22, so
            // Substring(16, 6) yields "Denied". The 9 is the length of "<Message>", and the first
            // occurrence of each tag is used.
            if (!string.IsNullOrWhiteSpace(message) && message.Contains("<Message>") && message.Contains("</Message>"))
            {
                int startPos = message.IndexOf("<Message>");
                int endPos = message.IndexOf("</Message>");

                message = message.Substring(startPos + 9, endPos - startPos - 9);
            }

            MessageBox.Show(message, "bradaVex");
        }
        private void ShowMessage(Exception ex)
        {
            ShowMessage(ex.Message);
        }

    }
}
