/*
 * Drives WP7Cloud through the SimpleApp WCF proxy against the shared back end and checks what
 * reaches fake phone channels. Each Channel is an HttpListener on a free loopback port under a
 * unique path. A test subscribes a channel's URI, starts Receive, makes the push call, and then
 * waits through Arrived. Subscriptions are never removed and every test uses new phone IDs, so
 * channels from earlier tests remain subscribed, and later pushes also try their closed listeners,
 * which the service's catch passes over.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;
using SimpleApp.svcCloud;
using Xunit;

namespace Tests
{
    [Collection("back end")]
    public class PushTests
    {
        /// <summary>
        /// A phone's push channel: a loopback listener that answers each notification POSTed to its URI.
        /// </summary>
        class Channel : IDisposable
        {
            readonly HttpListener listener = new HttpListener();
            public readonly String Uri;

            public Channel()
            {
                // Binding to port 0 lets the system pick a free port, which is released at once so
                // HttpListener can take it; the GUID path keeps the prefixes of different channels
                // apart.
                var port = new TcpListener(IPAddress.Loopback, 0);
                port.Start();
                // HttpListener prefixes must end with a slash.
                Uri = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/" + Guid.NewGuid().ToString("N") + "/";
                port.Stop();
                listener.Prefixes.Add(Uri);
                listener.Start();
            }

            /// <summary>
            /// Request and Body are set on the Receive task's thread and read only after the test
            /// has awaited that task.
            /// </summary>
            public HttpListenerRequest Request;
            public String Body;

            // Starts waiting for the next notification; the task ends once it is read and answered.
            public Task Receive()
            {
                return Task.Run(() =>
                {
                    // GetContext blocks until a request under the prefix arrives, or until Dispose
                    // closes the listener.
                    var context = listener.GetContext();
                    Request = context.Request;
                    Body = new StreamReader(Request.InputStream).ReadToEnd();
                    // Closing the response sends the default 200 answer, which lets the service's
                    // GetResponse return and move on to the next channel.
                    context.Response.Close();
                });
            }

            public void Dispose()
            {
                listener.Close();
            }
        }

        // Makes one of the proxy's calls and waits for its Completed event, as MainPage does.
        static async Task Call(Action<WP7CloudClient, EventHandler<AsyncCompletedEventArgs>> call)
        {
            var client = new WP7CloudClient();
            client.Endpoint.Address = new EndpointAddress(BackEnd.Address + "/WP7Cloud.svc");
            var completed = new TaskCompletionSource<AsyncCompletedEventArgs>();
            call(client, (sender, e) => completed.SetResult(e));
            // Error holds any fault or transport failure of the call; null means the service
            // method returned normally.
            Assert.Null((await completed.Task).Error);
        }

        // Waits at most ten seconds for the notification that Receive started waiting for.
        static async Task Arrived(Task received)
        {
            // The delay acts as a timeout without cancelling the wait; if it wins, the status
            // check fails and GetContext stays blocked until the channel is disposed.
            await Task.WhenAny(received, Task.Delay(10000));
            Assert.Equal(TaskStatus.RanToCompletion, received.Status);
        }

        static Task Subscribe(Guid phoneID, String channelURI)
        {
            // The handler is attached before the async call starts, so the Completed event cannot
            // fire unobserved.
            return Call((client, completed) => { client.SubscribeMyPhoneCompleted += completed; client.SubscribeMyPhoneAsync(phoneID, channelURI); });
        }

        static Task PushRawData(String rawMessage)
        {
            return Call((client, completed) => { client.PushRawDataCompleted += completed; client.PushRawDataAsync(rawMessage); });
        }

        [Fact]
        public async Task SubscribedPhoneReceivesRawData()
        {
            using (var channel = new Channel())
            {
                await Subscribe(Guid.NewGuid(), channel.Uri);
                // Receive must already be running before the push, because the service waits for
                // each channel's answer before the call completes.
                var received = channel.Receive();
                await PushRawData("hello <wörld> & you");

                await Arrived(received);
                Assert.Equal("3", channel.Request.Headers["X-NotificationClass"]);
                // The body arrives unchanged: raw data is not escaped, and "ö" survives because it
                // is sent as UTF-8, which StreamReader reads by default.
                Assert.Equal("hello <wörld> & you", channel.Body);
            }
        }

        [Fact]
        public async Task ToastAndTileArriveAsEscapedXml()
        {
            using (var channel = new Channel())
            {
                await Subscribe(Guid.NewGuid(), channel.Uri);
                var received = channel.Receive();
                await Call((client, completed) => { client.PushToastCompleted += completed; client.PushToastAsync("A & B", "<now>"); });

                await Arrived(received);
                var toast = channel.Request;
                Assert.Equal(new[] { "text/xml", "toast", "2" }, new[] { toast.ContentType, toast.Headers["X-WindowsPhone-Target"], toast.Headers["X-NotificationClass"] });
                // The expected text shows the escaping: "&" becomes "&amp;", and "<" and ">"
                // become "&lt;" and "&gt;".
                Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\"?><wp:Notification xmlns:wp=\"WPNotification\"><wp:Toast>"
                    + "<wp:Text1>A &amp; B</wp:Text1><wp:Text2>&lt;now&gt;</wp:Text2></wp:Toast></wp:Notification>", channel.Body);

                // Each Receive handles one request, so a new one is started for the tile.
                received = channel.Receive();
                await Call((client, completed) => { client.PushTileUpdateCompleted += completed; client.PushTileUpdateAsync("\"Tile\"", 7, "http://127.0.0.1:81/a.png?x=1&y=2"); });

                await Arrived(received);
                var tile = channel.Request;
                Assert.Equal(new[] { "text/xml", "token", "1" }, new[] { tile.ContentType, tile.Headers["X-WindowsPhone-Target"], tile.Headers["X-NotificationClass"] });
                // The quotes in the title become "&quot;", the "&" in the image URI becomes
                // "&amp;", and the count 7 is written as text.
                Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\"?><wp:Notification xmlns:wp=\"WPNotification\"><wp:Tile>"
                    + "<wp:BackgroundImage>http://127.0.0.1:81/a.png?x=1&amp;y=2</wp:BackgroundImage><wp:Count>7</wp:Count>"
                    + "<wp:Title>&quot;Tile&quot;</wp:Title></wp:Tile></wp:Notification>", channel.Body);
            }
        }

        [Fact]
        public async Task SecondSubscriptionOfAPhoneMovesItsPushesToTheNewUri()
        {
            using (var oldChannel = new Channel())
            using (var newChannel = new Channel())
            {
                var phoneID = Guid.NewGuid();
                await Subscribe(phoneID, oldChannel.Uri);
                await Subscribe(phoneID, newChannel.Uri);
                var toOld = oldChannel.Receive();
                var toNew = newChannel.Receive();
                await PushRawData("moved");

                await Arrived(toNew);
                // Push has posted to every subscribed channel before the call returns, so any post
                // to the old URI would already have completed toOld.
                Assert.False(toOld.IsCompleted);
            }
        }

        [Fact]
        public async Task UnreachableOrFailingChannelsDoNotStopThePushToTheOthers()
        {
            using (var channel = new Channel())
            {
                // Nothing is expected to listen on loopback port 1, so this channel cannot be
                // reached.
                await Subscribe(Guid.NewGuid(), "http://127.0.0.1:1/");
                // The dot segments resolve to /not-found/ on the channel's port, outside the
                // listener's prefix, so the listener answers with an error and Receive is not
                // completed.
                await Subscribe(Guid.NewGuid(), channel.Uri + "../not-found/");
                await Subscribe(Guid.NewGuid(), channel.Uri);
                var received = channel.Receive();
                await PushRawData("still here");

                await Arrived(received);
                // The body shows that the push went on past the two failing channels subscribed
                // before this one.
                Assert.Equal("still here", channel.Body);
            }
        }
    }
}
