/*
 * Receives phone subscriptions and pushes raw, toast and tile notifications to the subscribed
 * channel URIs over HTTP. Subscriptions live in one static dictionary shared by all service
 * instances and guarded by a lock, so they last only as long as the process. Each push method
 * builds a body, either raw text as given or XML made by Notification with escaped values. It then
 * hands that body, a target and a class header value to Push, which takes a snapshot of the
 * channels and POSTs to each in turn. A phone receives a push only if it subscribed before that
 * push.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;

namespace draroRex
{
    public class WP7Cloud : IWP7Cloud
    {
        /// <summary>
        /// Each phone's current channel URI by phone ID, kept for all later requests.
        /// </summary>
        static readonly Dictionary<Guid, String> channels = new Dictionary<Guid, String>();

        public void SubscribeMyPhone(Guid phoneID, String channelURI)
        {
            // Assigning by index replaces a phone's earlier URI, so subscribing again moves its
            // pushes to the new URI instead of sending them twice.
            lock (channels) channels[phoneID] = channelURI;
        }

        public void PushRawData(String rawMessage)
        {
            // Raw data is sent unescaped, with class "3" and without a target header or content
            // type.
            Push(rawMessage, null, "3");
        }

        public void PushToast(String toastTitle, String toastMessage)
        {
            // Toasts use target "toast" and class "2"; tiles below use target "token" and class
            // "1".
            Push(Notification("<wp:Toast><wp:Text1>{0}</wp:Text1><wp:Text2>{1}</wp:Text2></wp:Toast>", toastTitle, toastMessage), "toast", "2");
        }

        public void PushTileUpdate(String tileTitle, int tileCount, String tileImageURI)
        {
            Push(Notification("<wp:Tile><wp:BackgroundImage>{0}</wp:BackgroundImage><wp:Count>{1}</wp:Count><wp:Title>{2}</wp:Title></wp:Tile>", tileImageURI, tileCount, tileTitle), "token", "1");
        }

        static String Notification(String content, params object[] values)
        {
            // Each value is turned into a string and XML-escaped before it is placed into the
            // template, so "A & B" becomes "A &amp; B"; the template's own markup is left as
            // written.
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><wp:Notification xmlns:wp=\"WPNotification\">"
                + String.Format(content, values.Select(v => SecurityElement.Escape(Convert.ToString(v))).ToArray())
                + "</wp:Notification>";
        }

        /// <summary>
        /// POSTs the message to every subscribed channel; a channel that can't be reached or answers with an
        /// error doesn't stop the others.
        /// </summary>
        static void Push(String message, String target, String notificationClass)
        {
            byte[] body = Encoding.UTF8.GetBytes(message);
            String[] channelURIs;
            // Copying the URIs under the lock lets the slow HTTP calls run without holding it, and
            // subscriptions made during a push leave the running loop unchanged.
            lock (channels) channelURIs = channels.Values.ToArray();
            foreach (String channelURI in channelURIs)
            {
                try
                {
                    var request = WebRequest.Create(channelURI);
                    request.Method = "POST";
                    request.Headers.Add("X-NotificationClass", notificationClass);
                    if (target != null)
                    {
                        request.ContentType = "text/xml";
                        request.Headers.Add("X-WindowsPhone-Target", target);
                    }
                    using (var stream = request.GetRequestStream())
                        stream.Write(body, 0, body.Length);
                    // GetResponse raises WebException for an error status as well as for a failed
                    // connection, so both reach the catch below; closing the response releases the
                    // connection.
                    request.GetResponse().Close();
                }
                catch (WebException)
                {
                }
            }
        }
    }
}
