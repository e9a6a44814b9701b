/*
 * Runs one scripted scenario chosen by the first command-line argument, then prints what happened.
 * Main turns on Host.Echo and dispatches by name: most names go to a scene's Play method, while
 * "grenade" builds a PropsScene at the origin, starts a 1 s fuse, runs 3 s and reports which props
 * are gone. PlayMatch advances the match one second at a time and prints the player's phase, the
 * countdown text, the plane's x and the player's position until the player has landed.
 */
using System;
using UnityEngine;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Host.Echo = true;
            // With no argument the match scenario runs; an unknown name only prints the usage
            // line.
            string play = args.Length > 0 ? args[0] : "match";
            switch (play)
            {
                case "match":
                    PlayMatch();
                    break;
                case "grenade":
                    PropsScene props = PropsScene.Build(new Vector3(0, 0, 0));
                    props.Grenade.WhenExplo(1f);
                    Host.Run(3f);
                    // Unity's == treats a destroyed object as null, so these checks report which
                    // of the crate (8 units away), the wall (12) and the far crate (30) the blast
                    // removed.
                    Console.WriteLine("crate destroyed: " + (props.Crate == null) + ", wall destroyed: " + (props.Wall == null) + ", far crate stands: " + (props.FarCrate != null));
                    break;
                case "chat":
                    ChatScene.Play();
                    break;
                case "friends":
                    FriendsScene.Play();
                    break;
                case "items":
                    MatchScene.PlayItems();
                    break;
                case "fights":
                    MatchScene.PlayFights();
                    break;
                case "props":
                    MatchScene.PlayProps();
                    break;
                case "controls":
                    MatchScene.PlayControls();
                    break;
                default:
                    Console.WriteLine("usage: dotnet run --project example -- [match|grenade|chat|friends|items|fights|props|controls]");
                    break;
            }
        }

        // From the lobby countdown to landing: countdown, plane, jump, glider, landing and the safe zone placed.
        static void PlayMatch()
        {
            MatchScene scene = MatchScene.Build();
            bool jumped = false;
            // Stops after 240 s, or on the first second in which the player has jumped and is no
            // longer in the air; jumped is latched below so that landing shows up as that change.
            for (int second = 0; second < 240 && !(jumped && !scene.Me.IjumpedAndImInAir); second++)
            {
                Host.Run(1f, 0.05f);
                jumped = jumped || scene.Me.IjumpedAndImInAir;
                // The flags are tested in the order plane, glider, free fall; "landed" needs
                // jumped latched with none of them set.
                string state = scene.Me.IminPlane ? "on the plane" : scene.Me.ImInGlider ? "gliding" : scene.Me.IjumpedAndImInAir ? "free fall" : jumped ? "landed" : "waiting";
                Console.WriteLine("[" + second + " s] " + state + " | " + scene.Me.countdown.text + " | plane x " + (scene.AirPlane != null ? scene.AirPlane.transform.position.x.ToString("0") : "-") + " | player " + scene.Me.transform.position);
            }
        }
    }
}
