// Stand-in for PUN classic's PunTeams utility: the room's players sorted by the team each one set.
using System;
using System.Collections.Generic;
using UnityEngine;

public class PunTeams : MonoBehaviour
{
    public enum Team : byte { none, red, blue };

    public static Dictionary<Team, List<PhotonPlayer>> PlayersPerTeam = EmptyTeams();

    static Dictionary<Team, List<PhotonPlayer>> EmptyTeams()
    {
        Dictionary<Team, List<PhotonPlayer>> teams = new Dictionary<Team, List<PhotonPlayer>>();
        foreach (Team team in Enum.GetValues(typeof(Team))) teams[team] = new List<PhotonPlayer>();
        return teams;
    }

    internal static void UpdateTeams()
    {
        foreach (Team team in Enum.GetValues(typeof(Team)))
        {
            if (!PlayersPerTeam.ContainsKey(team)) PlayersPerTeam[team] = new List<PhotonPlayer>();
            PlayersPerTeam[team].Clear();
        }
        foreach (PhotonPlayer player in PhotonNetwork.playerList) PlayersPerTeam[player.team].Add(player);
    }
}

public static class TeamExtensions
{
    public static PunTeams.Team GetTeam(this PhotonPlayer player) { return player.team; }

    public static void SetTeam(this PhotonPlayer player, PunTeams.Team team)
    {
        if (!PhotonNetwork.connected)
        {
            Debug.LogWarning("JoinTeam was called in state: " + PhotonNetwork.State() + ". Not connectedAndReady.");
            return;
        }
        // Sets a field and rebuilds the lists at once; PUN stores the team in the player's custom
        // properties and rebuilds on the change callback.
        player.team = team;
        PunTeams.UpdateTeams();
    }
}
