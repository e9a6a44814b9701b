/*
 * Runs an in-game chat panel. While CoverChat is active it polls a web endpoint every two seconds,
 * splits the response into per-message slots, and writes up to 17 of them into paired Text fields:
 * one holds the full line and the other only the sender part. The slot buffers, the counter and
 * the Arabic flags are shared between polls, and they are reset only after a successful response
 * has been shown. Sending goes through SendMessege, which filters the input, starts the upload
 * coroutine and arms a four-second cooldown that Update counts down. ExitOrOpenChat toggles the
 * panel, which also switches polling on or off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Networking;

public class ChatUIscript : MonoBehaviour
{

    /// <summary>
    /// Gate for SendMessege. It is cleared when a send starts and set again by Update once
    /// sendCooldown has run down.
    /// </summary>
    bool cansend = true;
    /// <summary>
    /// Seconds left before the next send is allowed. Update restores it to 4 after each cooldown,
    /// so this initial value and that reset should match.
    /// </summary>
    float sendCooldown = 4f;
    /// <summary>
    /// Per-poll buffers with 20 slots each, filled by GetMessegeChat by appending characters. Slot
    /// n holds message n of the response, and only slots 0 to 16 are shown.
    /// </summary>
    public string[] Top17messege;
    public string[] Top17messegeNamePlayerOnly;
    /// <summary>
    /// Index of the slot being filled. It goes up by one at each message separator and is set back
    /// to 0 after the slots are shown.
    /// </summary>
    int conter;
    /// <summary>
    /// When true, the next character written into a slot is preceded by the opening color tag. Each
    /// separator sets it again, so the sender part of the following message is colored.
    /// </summary>
    bool startcolor1 = true;
    bool startcolor2 = true;

    public Text Mes1;
    public Text Mes2;
    public Text Mes3;
    public Text Mes4;
    public Text Mes5;
    public Text Mes6;
    public Text Mes7;
    public Text Mes8;
    public Text Mes9;
    public Text Mes10;
    public Text Mes11;
    public Text Mes12;
    public Text Mes13;
    public Text Mes14;
    public Text Mes15;
    public Text Mes16;
    public Text Mes17;

    //ONLY NAME
    public Text Mes1a;
    public Text Mes2a;
    public Text Mes3a;
    public Text Mes4a;
    public Text Mes5a;
    public Text Mes6a;
    public Text Mes7a;
    public Text Mes8a;
    public Text Mes9a;
    public Text Mes10a;
    public Text Mes11a;
    public Text Mes12a;
    public Text Mes13a;
    public Text Mes14a;
    public Text Mes15a;
    public Text Mes16a;
    public Text Mes17a;



    /// <summary>
    /// Whole inputs that SendMessege rejects. They are compared by exact match after lowercasing,
    /// so a word inside a longer message is not caught.
    /// </summary>
    string[] badwords;

    public InputField InputMessege;
    public Image SendImage;

    public GameObject CoverChat;
    public GameObject TextOneChat;
    public GameObject ImageTextOneChat;

    /// <summary>
    /// Starts false, so the first ExitOrOpenChat call opens the panel.
    /// </summary>
    bool isChatOpen;

    void Start()
    {
        // The arrays are created here, so any values serialized into these public arrays are
        // replaced at startup. Entries begin as null, and the += appends in GetMessegeChat treat
        // null as empty.
        Top17messege = new string[20];
        Top17messegeNamePlayerOnly = new string[20];
        badwords = new string[7] { "fish" , "fuck", "fucker" , "fuuuck", "fuuck" , "fuuuuck" , "dick" };
        // Calls GetMessege immediately and then every 2 seconds for the life of this component;
        // GetMessege itself decides whether a request is made.
        InvokeRepeating("GetMessege",0.0f,2);

        ArabicChar = new string[] 
            { "ا", "ب", "ت", "ث", "ج", "ح", "خ", "د", "ذ", 
                "ر", "ز", "س", "ش", "ص", "ض", "ط", "ظ", "ع",
                "غ", "ف", "ق", "ك", "ل", "م", "ن", "ه", "و",
                "ي", "ء" 
            };

        // One flag per slot index, used by GetMessegeChat to pass each displayed line to
        // ArabicFixerTool.FixLine at most once per poll. Indices 1 to 17 match Mes1 to Mes17.
        ForArabic = new bool[]
        {
            true , true , true , true , true , true , true , true , true,
            true , true , true , true , true , true , true , true , true,
            true , true , true , true , true , true , true , true , true,
            true , true , true , true , true , true , true , true , true
        };

    }

    /// <summary>
    /// Letters whose presence in a displayed line marks that line for ArabicFixerTool.FixLine.
    /// </summary>
    public string[] ArabicChar;
    public bool[] ForArabic;


    // Update is called once per frame
    void Update()
    {
        // While a cooldown is running the send button image stays hidden. Time.deltaTime is
        // subtracted each frame, so the wait is in seconds regardless of frame rate. Example: at
        // 60 fps, about 240 frames pass before cansend returns to true.
        if (cansend == false)
        {
            SendImage.enabled = false;
            sendCooldown -= Time.deltaTime;
            if (sendCooldown <= 0f)
            {
                SendImage.enabled = true;
                cansend = true;
                sendCooldown = 4f;
            }
        }
    }
    

    /// <summary>
    /// Target of the InvokeRepeating call in Start. Requests are made only while CoverChat is
    /// active in the hierarchy, so a closed panel does no network work.
    /// </summary>
    void GetMessege()
    {
        if (CoverChat.activeInHierarchy)
        {
            StartCoroutine(GetMessegeChat());
        }
    }

    /// <summary>
    /// Downloads the whole chat as one text and rebuilds every visible line from it. Messages are
    /// separated by '❂', and within each message '✢' ends the sender part; the text after it is the
    /// body.
    /// </summary>
    IEnumerator GetMessegeChat()
    {
        UnityWebRequest www = UnityWebRequest.Get("https://www.chat-game.example/gamedata/Chat.php");
        yield return www.Send();

        if (www.isNetworkError || www.isHttpError)
        {
            Debug.Log(www.error);
        }
        else
        {
            // Parsing starts at index 2, so the first two characters of the response are never
            // placed in any slot.
            char[] chatChars = www.downloadHandler.text.ToCharArray();
            bool endnamesquad = false;
            for (int i = 2; i < chatChars.Length; i++)
            {
                // A separator is not copied. It closes the current slot, advances conter, and
                // re-arms the color tag and the name-only copy for the next message.
                if (chatChars[i] == '❂')
                {
                    startcolor1 = true;
                    conter += 1;
                    endnamesquad = false;
                }
                else
                {
                    // Opens the color tag before the first character of a message.
                    if(startcolor1 == true)
                    {
                        Top17messege[conter] += "<color=#FFFF80FF>";

                        startcolor1 = false;
                    }

                    // The color is closed just before the '✢' is appended. endnamesquad is set
                    // first, so the '✢' and everything after it stay out of the name-only slot.
                    if(chatChars[i] == '✢')
                    {
                        Top17messege[conter] += "</color>";
                        endnamesquad = true;
                    }

                    // Worked example: after the two skipped characters, input "Ann✢hi❂Bo✢yo" with
                    // startcolor1 true gives slot 0 "<color=#FFFF80FF>Ann</color>✢hi" and
                    // name-only "Ann", then slot 1 "<color=#FFFF80FF>Bo</color>✢yo" and "Bo".
                    Top17messege[conter] += chatChars[i];

                    //for NameSquad and Player
                    if(endnamesquad == false)
                    Top17messegeNamePlayerOnly[conter] += chatChars[i];
                }
            }

            // The same block repeats for each of the 17 Text pairs: slot k goes to Mes(k+1) and
            // Mes(k+1)a, and ForArabic[k+1] guards the Arabic step.
            Mes1.text = Top17messege[0];
            Mes1a.text = Top17messegeNamePlayerOnly[0];

            // The sender marker is shown as a colon, so the example slot reads "Ann</color>:hi"
            // after the opening tag. The name-only field never holds a marker.
            Mes1.text = Mes1.text.Replace("✢", ":");

            // Checks the line against every listed Arabic letter. The flag lets only the first
            // match do any work, so FixLine runs on this line at most once in this poll.
            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes1.text.Contains(ArabicChar[i]) == true && ForArabic[1] == true)
                {
                    // Color tags are stripped before FixLine, so Arabic lines are shown without
                    // the colored sender. Only the full-line field is processed, not Mes1a.
                    Mes1.text = Mes1.text.Replace("<color=#FFFF80FF>", "");
                    Mes1.text = Mes1.text.Replace("</color>", "");

                    Mes1.text = ArabicFixerTool.FixLine(Mes1.text);

                    ForArabic[1] = false;
                }
            }

            Mes2.text = Top17messege[1];
            Mes2a.text = Top17messegeNamePlayerOnly[1];

            Mes2.text = Mes2.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes2.text.Contains(ArabicChar[i]) == true && ForArabic[2] == true)
                {
                    Mes2.text = Mes2.text.Replace("<color=#FFFF80FF>", "");
                    Mes2.text = Mes2.text.Replace("</color>", "");

                    Mes2.text = ArabicFixerTool.FixLine(Mes2.text);

                    ForArabic[2] = false;
                }
            }


            Mes3.text = Top17messege[2];
            Mes3a.text = Top17messegeNamePlayerOnly[2];

            Mes3.text = Mes3.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes3.text.Contains(ArabicChar[i]) == true && ForArabic[3] == true)
                {
                    ForArabic[1] = false;
                    Mes3.text = Mes3.text.Replace("<color=#FFFF80FF>", "");
                    Mes3.text = Mes3.text.Replace("</color>", "");

                    Mes3.text = ArabicFixerTool.FixLine(Mes3.text);

                    ForArabic[3] = false;
                }
            }

            Mes4.text = Top17messege[3];
            Mes4a.text = Top17messegeNamePlayerOnly[3];

            Mes4.text = Mes4.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes4.text.Contains(ArabicChar[i]) == true && ForArabic[4] == true)
                {
                    Mes4.text = Mes4.text.Replace("<color=#FFFF80FF>", "");
                    Mes4.text = Mes4.text.Replace("</color>", "");

                    Mes4.text = ArabicFixerTool.FixLine(Mes4.text);

                    ForArabic[4] = false;
                }
            }

            Mes5.text = Top17messege[4];
            Mes5a.text = Top17messegeNamePlayerOnly[4];

            Mes5.text = Mes5.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes5.text.Contains(ArabicChar[i]) == true && ForArabic[5] == true)
                {
                    Mes5.text = Mes5.text.Replace("<color=#FFFF80FF>", "");
                    Mes5.text = Mes5.text.Replace("</color>", "");

                    Mes5.text = ArabicFixerTool.FixLine(Mes5.text);

                    ForArabic[5] = false;
                }
            }

            Mes6.text = Top17messege[5];
            Mes6a.text = Top17messegeNamePlayerOnly[5];

            Mes6.text = Mes6.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes6.text.Contains(ArabicChar[i]) == true && ForArabic[6] == true)
                {
                    Mes6.text = Mes6.text.Replace("<color=#FFFF80FF>", "");
                    Mes6.text = Mes6.text.Replace("</color>", "");

                    Mes6.text = ArabicFixerTool.FixLine(Mes6.text);

                    ForArabic[6] = false;
                }
            }

            Mes7.text = Top17messege[6];
            Mes7a.text = Top17messegeNamePlayerOnly[6];

            Mes7.text = Mes7.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes7.text.Contains(ArabicChar[i]) == true && ForArabic[7] == true)
                {
                    Mes7.text = Mes7.text.Replace("<color=#FFFF80FF>", "");
                    Mes7.text = Mes7.text.Replace("</color>", "");

                    Mes7.text = ArabicFixerTool.FixLine(Mes7.text);

                    ForArabic[7] = false;
                }
            }

            Mes8.text = Top17messege[7];
            Mes8a.text = Top17messegeNamePlayerOnly[7];

            Mes8.text = Mes8.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes8.text.Contains(ArabicChar[i]) == true && ForArabic[8] == true)
                {
                    Mes8.text = Mes8.text.Replace("<color=#FFFF80FF>", "");
                    Mes8.text = Mes8.text.Replace("</color>", "");

                    Mes8.text = ArabicFixerTool.FixLine(Mes8.text);

                    ForArabic[8] = false;
                }
            }

            Mes9.text = Top17messege[8];
            Mes9a.text = Top17messegeNamePlayerOnly[8];

            Mes9.text = Mes9.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes9.text.Contains(ArabicChar[i]) == true && ForArabic[9] == true)
                {
                    Mes9.text = Mes9.text.Replace("<color=#FFFF80FF>", "");
                    Mes9.text = Mes9.text.Replace("</color>", "");

                    Mes9.text = ArabicFixerTool.FixLine(Mes9.text);

                    ForArabic[9] = false;
                }
            }

            Mes10.text = Top17messege[9];
            Mes10a.text = Top17messegeNamePlayerOnly[9];

            Mes10.text = Mes10.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes10.text.Contains(ArabicChar[i]) == true && ForArabic[10] == true)
                {
                    Mes10.text = Mes10.text.Replace("<color=#FFFF80FF>", "");
                    Mes10.text = Mes10.text.Replace("</color>", "");

                    Mes10.text = ArabicFixerTool.FixLine(Mes10.text);

                    ForArabic[10] = false;
                }
            }

            Mes11.text = Top17messege[10];
            Mes11a.text = Top17messegeNamePlayerOnly[10];

            Mes11.text = Mes11.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes11.text.Contains(ArabicChar[i]) == true && ForArabic[11] == true)
                {
                    Mes11.text = Mes11.text.Replace("<color=#FFFF80FF>", "");
                    Mes11.text = Mes11.text.Replace("</color>", "");

                    Mes11.text = ArabicFixerTool.FixLine(Mes11.text);

                    ForArabic[11] = false;
                }
            }

            Mes12.text = Top17messege[11];
            Mes12a.text = Top17messegeNamePlayerOnly[11];
            Mes12.text = Mes12.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes12.text.Contains(ArabicChar[i]) == true && ForArabic[12] == true)
                {
                    Mes12.text = Mes12.text.Replace("<color=#FFFF80FF>", "");
                    Mes12.text = Mes12.text.Replace("</color>", "");

                    Mes12.text = ArabicFixerTool.FixLine(Mes12.text);

                    ForArabic[12] = false;
                }
            }

            Mes13.text = Top17messege[12];
            Mes13a.text = Top17messegeNamePlayerOnly[12];

            Mes13.text = Mes13.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes13.text.Contains(ArabicChar[i]) == true && ForArabic[13] == true)
                {
                    Mes13.text = Mes13.text.Replace("<color=#FFFF80FF>", "");
                    Mes13.text = Mes13.text.Replace("</color>", "");

                    Mes13.text = ArabicFixerTool.FixLine(Mes13.text);

                    ForArabic[13] = false;
                }
            }

            Mes14.text = Top17messege[13];
            Mes14a.text = Top17messegeNamePlayerOnly[13];

            Mes14.text = Mes14.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes14.text.Contains(ArabicChar[i]) == true && ForArabic[14] == true)
                {
                    Mes14.text = Mes14.text.Replace("<color=#FFFF80FF>", "");
                    Mes14.text = Mes14.text.Replace("</color>", "");

                    Mes14.text = ArabicFixerTool.FixLine(Mes14.text);

                    ForArabic[14] = false;
                }
            }

            Mes15.text = Top17messege[14];
            Mes15a.text = Top17messegeNamePlayerOnly[14];

            Mes15.text = Mes15.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes15.text.Contains(ArabicChar[i]) == true && ForArabic[15] == true)
                {
                    Mes15.text = Mes15.text.Replace("<color=#FFFF80FF>", "");
                    Mes15.text = Mes15.text.Replace("</color>", "");

                    Mes15.text = ArabicFixerTool.FixLine(Mes15.text);

                    ForArabic[15] = false;
                }
            }

            Mes16.text = Top17messege[15];
            Mes16a.text = Top17messegeNamePlayerOnly[15];

            Mes16.text = Mes16.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes16.text.Contains(ArabicChar[i]) == true && ForArabic[16] == true)
                {
                    Mes16.text = Mes16.text.Replace("<color=#FFFF80FF>", "");
                    Mes16.text = Mes16.text.Replace("</color>", "");

                    Mes16.text = ArabicFixerTool.FixLine(Mes16.text);

                    ForArabic[16] = false;
                }
            }

            // Last displayed slot; slots 17 to 19 can be filled by parsing but are never shown.
            Mes17.text = Top17messege[16];
            Mes17a.text = Top17messegeNamePlayerOnly[16];

            Mes17.text = Mes17.text.Replace("✢", ":");

            for (int i = 0; i < ArabicChar.Length; i++)
            {
                if (Mes17.text.Contains(ArabicChar[i]) == true && ForArabic[17] == true)
                {
                    Mes17.text = Mes17.text.Replace("<color=#FFFF80FF>", "");
                    Mes17.text = Mes17.text.Replace("</color>", "");

                    Mes17.text = ArabicFixerTool.FixLine(Mes17.text);

                    ForArabic[17] = false;
                }
            }


            //idcounter
            conter = 0;

            //idmessegecleaner
            for (int i = 0; i < Top17messege.Length; i++)
            {
                // Clearing to empty strings lets the next poll append from scratch; without this,
                // each poll's text would be added after the previous one.
                Top17messege[i] = "";

            }

            for (int i = 0; i < Top17messegeNamePlayerOnly.Length; i++)
            {
                Top17messegeNamePlayerOnly[i] = "";

            }

            // Re-arms the Arabic step for the next poll. This covers indices 0 to 19 of ForArabic,
            // which includes the 1 to 17 used above.
            for (int i = 0; i < Top17messege.Length; i++)
            {
                ForArabic[i] = true;

            }

        }
        // Releases the request on both the success and error paths. On error nothing above runs,
        // so the buffers, conter and flags keep their values until a later successful poll.
        www.Dispose();
    }

    public void SendMessege()
    {
        // The lowercased text is written back into the field, so the player sees it and the upload
        // sends it lowercase.
        InputMessege.text = InputMessege.text.ToLower();
        //ANTI BAD WORDS
        if (InputMessege.text != "" && InputMessege.text != " " && InputMessege.text != "   " && InputMessege.text != badwords[0] && InputMessege.text != badwords[1] && InputMessege.text != badwords[2] && InputMessege.text != badwords[3] && InputMessege.text != badwords[4] && InputMessege.text != badwords[5] && InputMessege.text != badwords[6] && cansend == true)
        {
            // Accepts only when not on cooldown and the text is not exactly empty, a single space,
            // three spaces, or one of the badwords entries; other whitespace-only inputs pass.
            StartCoroutine(SendMesseg());
            // Cleared at once rather than when the upload finishes, so Update starts the cooldown
            // even if the request later fails.
            cansend = false;
        }
    }

    IEnumerator SendMesseg()
    {
        // Falls back to the default name when no PlayerName has been stored in PlayerPrefs.
        string playerName = PlayerPrefs.GetString("PlayerName", "Player9563");
        // Read before the first yield, so it is the same lowercased text that passed the filter in
        // SendMessege.
        string message = InputMessege.text;
        // Both values are URL-escaped and wrapped in double quote characters in the query string.
        UnityWebRequest www = UnityWebRequest.Get("https://www.chat-game.example/gamedata/sendmessege.php?name=\"" + UnityWebRequest.EscapeURL(playerName) + "\"&messege=\"" + UnityWebRequest.EscapeURL(message) + "\"");
        yield return www.Send();

        if (www.isNetworkError || www.isHttpError)
        {
            Debug.Log(www.error);
        }
        else
        {
            // The input is cleared only after a successful upload; on failure the text stays so it
            // can be sent again after the cooldown.
            InputMessege.text = "";
            Debug.Log("I Send Messege");
        }
        www.Dispose();
    }

    /// <summary>
    /// Switches between the full chat view and the single-line view. Because GetMessege checks
    /// CoverChat, closing the chat also stops polling.
    /// </summary>
    public void ExitOrOpenChat()
    {
        if(isChatOpen == true)
        {
            CoverChat.SetActive(false);
            TextOneChat.SetActive(true);
            ImageTextOneChat.SetActive(true);
            isChatOpen = false;
        }
        else
        {
            CoverChat.SetActive(true);
            TextOneChat.SetActive(false);
            ImageTextOneChat.SetActive(false);
            isChatOpen = true;
        }
    }
}
