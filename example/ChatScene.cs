/*
 * Builds a chat panel in code, wires its rows into ChatUIscript by reflection, and plays a short
 * scripted conversation through the host's frame stepping. Build makes the panel with the one-line
 * view objects on it and a cover child. The cover holds the input, the send image and 34 text
 * rows. Send sets the name pref and the input text, calls SendMessege, steps one frame and reports
 * success from the game's log. Play opens the chat, sends messages with pauses between them,
 * prints the newest rows and closes the chat again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    // The menu's chat panel: ChatUIscript with its 17 message rows and 17 name rows, the input, the send button and the closed one-line view.
    public class ChatScene
    {
        public ChatUIscript Chat;
        public Text[] Rows = new Text[17];
        public Text[] NameRows = new Text[17];

        public static ChatScene Build()
        {
            ChatScene scene = new ChatScene();
            GameObject panel = new GameObject("ChatPanel");
            panel.AddComponent<RectTransform>();
            scene.Chat = panel.AddComponent<ChatUIscript>();
            // The input, the send image and every row are children of the cover, so they share its
            // active state; the one-line view objects sit on the panel beside it.
            GameObject cover = PropsScene.Placeholder("CoverChat", panel);
            scene.Chat.CoverChat = cover;
            scene.Chat.TextOneChat = Ui<Text>("TextOneChat", panel).gameObject;
            scene.Chat.ImageTextOneChat = Ui<Image>("ImageTextOneChat", panel).gameObject;
            scene.Chat.InputMessege = Ui<InputField>("InputMessege", cover);
            scene.Chat.SendImage = Ui<Image>("SendImage", cover);
            for (int i = 0; i < 17; i++)
            {
                scene.Rows[i] = Ui<Text>("Mes" + (i + 1), cover);
                scene.NameRows[i] = Ui<Text>("Mes" + (i + 1) + "a", cover);
                // Both lookups need public fields named exactly Mes1 to Mes17 and Mes1a to Mes17a
                // on ChatUIscript. GetField returns null for an unknown name, and SetValue would
                // then throw. For i = 0 the names are "Mes1" and "Mes1a".
                typeof(ChatUIscript).GetField("Mes" + (i + 1)).SetValue(scene.Chat, scene.Rows[i]);
                typeof(ChatUIscript).GetField("Mes" + (i + 1) + "a").SetValue(scene.Chat, scene.NameRows[i]);
            }
            return scene;
        }

        // A UI child with one component (its RectTransform comes with it).
        public static T Ui<T>(string name, GameObject parent) where T : Component
        {
            GameObject child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child.AddComponent<T>();
        }

        // Types the text under the given player name, presses Send and runs one frame; true when the game reports it sent.
        public bool Send(string playerName, string text)
        {
            // Lines already in the log are counted first, so only a new "I Send Messege" line
            // logged during this send makes the result true. For example, 2 before and 3 after
            // returns true, and 2 and 2 returns false.
            int sent = Host.Log.FindAll(line => line == "I Send Messege").Count;
            // The sender's name reaches the chat through the "PlayerName" pref, not as an argument
            // to SendMessege.
            PlayerPrefs.SetString("PlayerName", playerName);
            Chat.InputMessege.text = text;
            Chat.SendMessege();
            Host.Step();
            return Host.Log.FindAll(line => line == "I Send Messege").Count > sent;
        }

        /// <summary>
        /// Prints the first rows entries of both arrays side by side; a value above 17 runs past
        /// the arrays.
        /// </summary>
        public void Print(int rows)
        {
            for (int i = 0; i < rows; i++)
            {
                Console.WriteLine("  Mes" + (i + 1) + ": " + Rows[i].text + "   (name row: " + NameRows[i].text + ")");
            }
        }

        public static void Play()
        {
            Host.Reset();
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ROYALE_WEB")))
            {
                Console.WriteLine("ROYALE_WEB is not set: start the web server stand-in and point the game at it (README).");
            }
            ChatScene scene = Build();
            Host.Step();
            // ExitOrOpenChat is a toggle here: the first call opens the chat and the second call
            // further down closes it. Both calls are followed by a print of the cover's and the
            // one-line view's active flags.
            scene.Chat.ExitOrOpenChat();
            Console.WriteLine("chat open: " + scene.Chat.CoverChat.activeSelf + ", one-line view shown: " + scene.Chat.TextOneChat.activeSelf);
            Console.WriteLine("Sam sends \"Hello everyone\": sent " + scene.Send("Sam", "Hello everyone"));
            Console.WriteLine("send button shown during the wait: " + scene.Chat.SendImage.enabled);
            Host.Run(4f);
            Console.WriteLine("Omar sends \"مرحبا بالجميع\": sent " + scene.Send("Omar", "مرحبا بالجميع"));
            Host.Run(4f);
            Console.WriteLine("rows (latest first):");
            scene.Print(3);
            Console.WriteLine("Sam sends \"FISH\": sent " + scene.Send("Sam", "FISH") + ", input left: \"" + scene.Chat.InputMessege.text + "\"");
            // An empty text is also sent, so the printed flag shows whether SendMessege accepts
            // it.
            Console.WriteLine("Sam sends \"\": sent " + scene.Send("Sam", ""));
            Host.Run(2f);
            Console.WriteLine("rows after the next fetch:");
            scene.Print(3);
            scene.Chat.ExitOrOpenChat();
            Console.WriteLine("chat open: " + scene.Chat.CoverChat.activeSelf + ", one-line view shown: " + scene.Chat.TextOneChat.activeSelf);
        }
    }
}
