using UnityEngine;

/// <summary>
/// Tags this object with the squad that currently has the fewest tagged objects.
/// </summary>
public class ChooseteamTest : MonoBehaviour
{
    string smallTeam;
    // class var for the current smallest team size
    int minTeamSize;

    //Start is called before the first frame update
    void Start()
    {
        //to store the GameObjects in
        GameObject[] squad1;
        GameObject[] squad2;
        GameObject[] squad3;
        GameObject[] squad4;
        GameObject[] squad5;
        GameObject[] squad6;

        // Every one of these tags must be defined in the Tag Manager, or Unity throws.
        squad1 = GameObject.FindGameObjectsWithTag("Squad1");
        squad2 = GameObject.FindGameObjectsWithTag("Squad2");
        squad3 = GameObject.FindGameObjectsWithTag("Squad3");
        squad4 = GameObject.FindGameObjectsWithTag("Squad4");
        squad5 = GameObject.FindGameObjectsWithTag("Squad5");
        squad6 = GameObject.FindGameObjectsWithTag("Squad6");

        ChooseSquad(squad1.Length, squad2.Length, squad3.Length, squad4.Length, squad5.Length, squad6.Length);
    }

    void ChooseSquad(int team1, int team2, int team3, int team4, int team5, int team6)
    {
        int[] teamsize = { team1, team2, team3, team4, team5, team6 };
        string[] teamname = { "Squad1", "Squad2", "Squad3", "Squad4", "Squad5", "Squad6" };



        for (int i = 0; i < teamsize.Length; i++)
        {
            // first team is the starting minimum, then keep the smaller one
            if (i == 0)
            {
                minTeamSize = teamsize[i];
                smallTeam = teamname[i];
            }
            // Strict < keeps the earlier squad on a tie. For example, sizes 3,1,1,2,4,5 pick
            // Squad2.
            if (teamsize[i] < minTeamSize)
            {
                minTeamSize = teamsize[i];
                smallTeam = teamname[i];

            }
        }

        Debug.Log("Small Team is : " + smallTeam);

        for (int i = 0; i < teamname.Length; i++)
        {
            if (teamname[i] == smallTeam)
            {
                transform.tag = teamname[i];
            }

        }
    }




    // Update is called once per frame
    void Update()
    {

    }
}
