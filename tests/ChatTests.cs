/*
 * Each test gets a fresh Host, empty PlayerPrefs, a reset PhotonServer and its own GameWebServer
 * on a free loopback port, and the environment variable ROYALE_WEB holds that server's address
 * until Dispose stops the server and clears the variable. xUnit builds a new instance for every
 * test, so this setup and teardown runs around each one. The tests build a ChatScene, advance
 * frames with Host.Step and Host.Run, and check the panel toggle, the listed rows, the send
 * cooldown and the refused texts against the server's stored messages.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Example;
using UnityEngine;
using WebServer;
using Xunit;

namespace Tests
{
    public class ChatTests : IDisposable
    {
        readonly GameWebServer server;

        public ChatTests()
        {
            Host.Reset();
            PlayerPrefs.DeleteAll();
            PhotonServer.Reset();
            int port = FreePort();
            server = new GameWebServer(port);
            server.Start();
            Environment.SetEnvironmentVariable("ROYALE_WEB", "http://127.0.0.1:" + port);
        }

        /// <summary>
        /// Binding to port 0 lets the system choose a free loopback port; the probe is stopped at
        /// once so that the port number can be handed to GameWebServer.
        /// </summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            server.Stop();
            Environment.SetEnvironmentVariable("ROYALE_WEB", null);
        }

        [Fact]
        public void J1_open_and_close_toggle_the_panel_and_the_one_line_view()
        {
            ChatScene scene = ChatScene.Build();
            Host.Step();
            scene.Chat.ExitOrOpenChat();
            Assert.True(scene.Chat.CoverChat.activeSelf);
            Assert.False(scene.Chat.TextOneChat.activeSelf || scene.Chat.ImageTextOneChat.activeSelf);
            scene.Chat.ExitOrOpenChat();
            Assert.False(scene.Chat.CoverChat.activeSelf);
            Assert.True(scene.Chat.TextOneChat.activeSelf && scene.Chat.ImageTextOneChat.activeSelf);
        }

        [Fact]
        public void J2_fetch_lists_latest_messages_with_coloured_names_and_shaped_arabic()
        {
            // Sam is added last, so as the newest message it must be in row 0 and Omar in row 1.
            server.Messages.Add(new[] { "Omar", "مرحبا" });
            server.Messages.Add(new[] { "Sam", "hello" });
            ChatScene scene = ChatScene.Build();
            // The panel is still closed during these 2.1 s, and row 0 staying empty shows that
            // nothing is listed before it is opened.
            Host.Run(2.1f);
            Assert.Equal("", scene.Rows[0].text);
            scene.Chat.ExitOrOpenChat();
            // Both 2 s fetches must give the same rows, so a second fetch does not add duplicates;
            // row 2 stays empty because only two messages are stored.
            for (int fetch = 0; fetch < 2; fetch++)
            {
                Host.Run(2f);
                // A Latin row wraps the name in a colour tag and joins it to the text with a
                // colon, while the Arabic row has no tag and must match the fixer's output for the
                // whole line.
                Assert.Equal("<color=#FFFF80FF>Sam</color>:hello", scene.Rows[0].text);
                Assert.Equal("Sam", scene.NameRows[0].text);
                Assert.Equal(ArabicFixerTool.FixLine("Omar:مرحبا"), scene.Rows[1].text);
                Assert.Equal("Omar", scene.NameRows[1].text);
                Assert.Equal("", scene.Rows[2].text);
            }
        }

        [Fact]
        public void J3_send_stores_the_message_then_waits_4_seconds()
        {
            ChatScene scene = ChatScene.Build();
            Host.Step();
            Assert.True(scene.Send("Sam", "Hello"));
            // Hello is stored as hello, so the text is lowercased before sending, while the Arabic
            // message sent later is stored unchanged.
            Assert.Equal(new[] { "Sam", "hello" }, server.Messages[0]);
            Assert.Equal("", scene.Chat.InputMessege.text);
            Assert.False(scene.Chat.SendImage.enabled);
            // A second send is refused while the send image is off; after 4 s of frames it is on
            // again and sending works.
            Assert.False(scene.Send("Sam", "again"));
            Host.Run(4f);
            Assert.True(scene.Chat.SendImage.enabled);
            Assert.True(scene.Send("Omar", "مرحبا"));
            Assert.Equal(new[] { "Omar", "مرحبا" }, server.Messages[1]);
        }

        [Fact]
        public void Bad_word_and_empty_text_are_not_sent()
        {
            ChatScene scene = ChatScene.Build();
            Host.Step();
            // FISH is refused as a bad word, and empty or space-only text is refused too; nothing
            // reaches the server and the send image stays enabled, so no cooldown starts.
            Assert.False(scene.Send("Sam", "FISH"));
            Assert.False(scene.Send("Sam", ""));
            Assert.False(scene.Send("Sam", " "));
            Assert.Empty(server.Messages);
            Assert.True(scene.Chat.SendImage.enabled);
        }
    }
}
