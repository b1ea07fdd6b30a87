/*
 * The page runs two flows. The send button fetches an echo of the text box contents over HTTP and
 * shows the reply in a message box. The subscribe button registers the device with a WCF service
 * for push notifications. Subscribing uses a device ID kept in isolated storage, finds or opens a
 * notification channel named "myChannel", and passes the channel URI to the service either at once
 * or when ChannelUriUpdated fires. The channel and service callbacks update txtStatus through the
 * dispatcher, and they share the deviceID, myChannel and mySvc fields with the subscribe handler.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using SimpleApp.svcCloud;
using Microsoft.Phone.Notification;
using System.Collections.ObjectModel;


namespace SimpleApp
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// The identity sent with every subscription, kept in ApplicationSettings under "DeviceID"
        /// so later subscriptions reuse it.
        /// </summary>
        Guid deviceID;
        /// <summary>
        /// Only assigned in btnSubscribe_Click; the channel handlers read it, so they depend on
        /// Subscribe having run first.
        /// </summary>
        HttpNotificationChannel myChannel;

        /// <summary>
        /// One client for the page; btnSubscribe_Click may rewrite its endpoint address before any
        /// call.
        /// </summary>
        WP7CloudClient mySvc = new WP7CloudClient();

        // Constructor
        public MainPage()
        {
            InitializeComponent();
        }

        private void btnSend_Click(object sender, RoutedEventArgs e)
        {
            EchoDemo();
        }

        private void EchoDemo()
        {
            // Call the Echo service
            WebClient wc = new WebClient();
            wc.DownloadStringCompleted +=
                new DownloadStringCompletedEventHandler(wc_DownloadStringCompleted);
            // The text is escaped and wrapped in single quotes, so "a b" is sent as Msg='a%20b';
            // the reply arrives in wc_DownloadStringCompleted.
            wc.DownloadStringAsync(new System.Uri("http://127.0.0.1:90/Echo.aspx?Msg='" + Uri.EscapeDataString(textBox1.Text) + "'"));
        }

        private void wc_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // e.Result throws when the download failed, so Error must be checked before Result is
            // read.
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
            else MessageBox.Show(e.Result);
        }


        private void btnSubscribe_Click(object sender, RoutedEventArgs e)
        {
            if (textBox1.Text.Length > 0)
                mySvc.Endpoint.Address = new System.ServiceModel.EndpointAddress(textBox1.Text + "/WP7Cloud.svc");

            // Subscribes this device with the WCF service through its push channel
            if (System.IO.IsolatedStorage.IsolatedStorageSettings.ApplicationSettings.Contains("DeviceID"))
                deviceID = (Guid)System.IO.IsolatedStorage.IsolatedStorageSettings.ApplicationSettings["DeviceID"];
            else
            {
                // Created only when no ID is stored yet, then saved so the service sees the same
                // device on later subscriptions.
                deviceID = Guid.NewGuid();
                System.IO.IsolatedStorage.IsolatedStorageSettings.ApplicationSettings["DeviceID"] = deviceID;
            }
            // Returns a channel with this name left from an earlier run, or null when none exists.
            myChannel = HttpNotificationChannel.Find("myChannel");
            if (myChannel == null)
            {
                txtStatus.Text += " Channel was null.";
                myChannel = new HttpNotificationChannel("myChannel");
                // Handlers are attached before Open so the ChannelUriUpdated raised by opening
                // reaches myChannel_ChannelUriUpdated.
                AttachHandlerFns();
                myChannel.Open(); // the URI should then be passed to the WCF service via the subscribe method
            }
            else
            {
                txtStatus.Text += " Channel found. ";
                AttachHandlerFns();
                // A found channel that already has a URI is subscribed at once; otherwise
                // ChannelUriUpdated delivers the URI later.
                if (myChannel.ChannelUri != null)
                    mySvc.SubscribeMyPhoneAsync(deviceID, myChannel.ChannelUri.ToString());
            }
        }

        private void AttachHandlerFns()
        {
            // Removed first so that pressing Subscribe again does not add them twice.
            mySvc.SubscribeMyPhoneCompleted -= mySvc_SubscribeMyPhoneCompleted;
            myChannel.ErrorOccurred -= myChannel_ErrorOccurred;
            myChannel.ChannelUriUpdated -= myChannel_ChannelUriUpdated;
            myChannel.HttpNotificationReceived -= myChannel_HttpNotificationReceived;
            mySvc.SubscribeMyPhoneCompleted += new EventHandler<AsyncCompletedEventArgs>(mySvc_SubscribeMyPhoneCompleted);
            myChannel.ErrorOccurred += new EventHandler<NotificationChannelErrorEventArgs>(myChannel_ErrorOccurred);
            myChannel.ChannelUriUpdated += new EventHandler<NotificationChannelUriEventArgs>(myChannel_ChannelUriUpdated);
            myChannel.HttpNotificationReceived += new EventHandler<HttpNotificationEventArgs>(myChannel_HttpNotificationReceived);
        }

        private void mySvc_SubscribeMyPhoneCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Completes off the UI thread when the call came from ChannelUriUpdated.
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                if (e.Error == null)
                    txtStatus.Text = "Subscribed";
                else txtStatus.Text = e.Error.Message;
            });
        }

        private void myChannel_HttpNotificationReceived(object sender, HttpNotificationEventArgs e)
        {
            // 
            // Push message processing, BeginInvoke to avoid cross thread exception
            //
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                //Process the Message here
                using (StreamReader reader = new StreamReader(e.Notification.Body))
                    txtStatus.Text = "Raw Msg Received: " + reader.ReadToEnd();
            });
        }

        private void myChannel_ChannelUriUpdated(object sender, NotificationChannelUriEventArgs e)
        {
            // The bound flags stop a channel from being bound again each time its URI changes.
            if (!myChannel.IsShellTileBound)
            {
                Collection<System.Uri> allowedDomains = new Collection<System.Uri>();
                // Tile notifications may only reference images from domains in this list.
                allowedDomains.Add(new System.Uri("http://127.0.0.1:81"));
                myChannel.BindToShellTile(allowedDomains);
            }

            if (!myChannel.IsShellToastBound)
            {
                myChannel.BindToShellToast();
            }

            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                txtStatus.Text = "uri updated";
            }); 

            // Each new URI is sent to the service, so the subscription follows URI changes; the
            // outcome is shown by mySvc_SubscribeMyPhoneCompleted.
            mySvc.SubscribeMyPhoneAsync(deviceID, e.ChannelUri.ToString());
        }

        private void myChannel_ErrorOccurred(object sender, NotificationChannelErrorEventArgs e)
        {
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                // The channel error message replaces whatever status text was shown.
                txtStatus.Text = e.Message;
            });
        }
    }
}
