/*
 * Exercises Echo.aspx over HTTP against the shared back end. Each sent message is stored, and the
 * page lists every stored message HTML-encoded, oldest first, with the newest last. A request
 * without a message shows the prompt and stores nothing. A fresh GUID in each text keeps messages
 * from separate runs apart.
 */
using System;
using System.Linq;
using System.Net;
using Xunit;

namespace Tests
{
    [Collection("back end")]
    public class EchoTests
    {
        const String Prompt = "Say Something...echo.aspx?Msg='Hello World'";

        // Sends the text as SimpleApp's Send button does.
        static String[] Echo(String text)
        {
            String page = new WebClient().DownloadString(BackEnd.Address + "/Echo.aspx?Msg='" + Uri.EscapeDataString(text) + "'");
            // The list is the text before "<html>", split on "<br />" with empty pieces dropped;
            // "x<br />y<br /><html>..." gives ["x", "y"].
            return page.Substring(0, page.IndexOf("<html>")).Split(new[] { "<br />" }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void MessagesComeBackEncodedOldestFirst()
        {
            String id = Guid.NewGuid().ToString("N");
            Echo("a & \"b\" " + id);
            var messages = Echo("c \"d\" & " + id).ToList();

            // The quotes around the Msg value are stored too and come back encoded as &#39;.
            int older = messages.IndexOf("&#39;a &amp; &quot;b&quot; " + id + "&#39;");
            int newer = messages.IndexOf("&#39;c &quot;d&quot; &amp; " + id + "&#39;");
            Assert.True(older >= 0 && newer == messages.Count - 1 && older < newer, String.Join("\n", messages));
        }

        [Fact]
        public void NoMessageGivesThePromptAndStoresNothing()
        {
            int before = Echo("before").Length;

            Assert.StartsWith(Prompt, new WebClient().DownloadString(BackEnd.Address + "/Echo.aspx"));
            Assert.StartsWith(Prompt, new WebClient().DownloadString(BackEnd.Address + "/Echo.aspx?Msg="));
            // The two requests without a message sit between "before" and "after", so exactly one
            // new entry shows that they stored nothing.
            Assert.Equal(before + 1, Echo("after").Length);
        }
    }
}
