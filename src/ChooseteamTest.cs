using UnityEngine;

public class ChooseteamTest : MonoBehaviour
{
    string smallTeam;
    // class var for the current smallest team size
    int minDistance;

    //Start is called before the first frame update
    void Start()
    {
        //to store the GameObjects in
        GameObject[] gos1;
        GameObject[] gos2;
        GameObject[] gos3;
        GameObject[] gos4;
        GameObject[] gos5;
        GameObject[] gos6;

        gos1 = GameObject.FindGameObjectsWithTag("Squad1");
        gos2 = GameObject.FindGameObjectsWithTag("Squad2");
        gos3 = GameObject.FindGameObjectsWithTag("Squad3");
        gos4 = GameObject.FindGameObjectsWithTag("Squad4");
        gos5 = GameObject.FindGameObjectsWithTag("Squad5");
        gos6 = GameObject.FindGameObjectsWithTag("Squad6");

        ChooseSquad(gos1.Length, gos2.Length, gos3.Length, gos4.Length, gos5.Length, gos6.Length);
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
                minDistance = teamsize[i];
                smallTeam = teamname[i];
            }
            if (teamsize[i] < minDistance)
            {
                minDistance = teamsize[i];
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
