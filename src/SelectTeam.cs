/*
 * Drives a team-selection screen. Four group buttons fill six large images with the sprites of one
 * group of six teams. Six pick buttons then record the player's team and an opponent from that
 * group into the game manager's two team images. A pick also shows a marker, activates the
 * stopOnclick image and starts a 1.5-second timer in Update, after which this object hides itself.
 * Reset restores the screen, clears the indices, draws new random values for the game manager and
 * blanks fifteen match slots.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectTeam : MonoBehaviour
{

    /// <summary>
    /// Set in Start to the latest instance; code reaching it before Start gets null.
    /// </summary>
    public static SelectTeam share;

    public Image[] bigTeam;

    public Image[] smallTeam;

    public Image[] choose;

    public Image stopOnclick;

    /// <summary>
    /// Set by any pick; Update counts time only while it is true.
    /// </summary>
    bool isStart;

    float timer;

    /// <summary>
    /// Player's team index into teamName, from 0 to 23.
    /// </summary>
    public int numTeam;

    /// <summary>
    /// Group chosen by Onclick_1 to Onclick_4, stored as 0 to 3.
    /// </summary>
    public int numTeamGroup;

    public int enemyTeam;

    public GameObject _panel;

    /// <summary>
    /// Start writes 24 names here, so the array must hold at least 24 entries; a team's index is
    /// group * 6 + position.
    /// </summary>
    public string[] teamName = new string[24];

  

    void Start()
    {
        share = this;
        teamName[0] = "team_0";
        teamName[1] = "team_1";
        teamName[2] = "team_2";
        teamName[3] = "team_3";
        teamName[4] = "team_4";
        teamName[5] = "team_5";
        teamName[6] = "team_6";
        teamName[7] = "team_7";
        teamName[8] = "team_8";
        teamName[9] = "team_9";

        teamName[10] = "team_10";
        teamName[11] = "team_11";
        teamName[12] = "team_12";
        teamName[13] = "team_13";
        teamName[14] = "team_14";
        teamName[15] = "team_15";
        teamName[16] = "team_16";
        teamName[17] = "team_17";
        teamName[18] = "team_18";
        teamName[19] = "team_19";

        teamName[20] = "team_20";
        teamName[21] = "team_21";
        teamName[22] = "team_22";
        teamName[23] = "team_23";



        // Random.Range with ints excludes the upper bound, so this yields 3, 4 or 5; Reset draws
        // it again the same way.
        gameManager.share.randomNum = Random.Range(3, 6);
        GoalKeeperLevel.share.setLevel(gameManager.share.randomNum);
    }


    void Update()
    {
        if (isStart)
        {
            // Once 1.5 seconds have accumulated the object hides itself; timer is zeroed first so
            // the next activation counts from zero.
            timer += Time.deltaTime;
            if (timer >= 1.5f)
            {
                timer = 0;
                isStart = false;
                this.gameObject.SetActive(false);
            }
        }
    }


    public void Onclick_1()
    {
        // Each sprite is looked up by name in a Resources folder; 'as Sprite' leaves null if no
        // sprite of that name is found.
        bigTeam[0].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[1].sprite = Resources.Load(teamName[1], typeof(Sprite)) as Sprite;
        bigTeam[2].sprite = Resources.Load(teamName[2], typeof(Sprite)) as Sprite;
        bigTeam[3].sprite = Resources.Load(teamName[3], typeof(Sprite)) as Sprite;
        bigTeam[4].sprite = Resources.Load(teamName[4], typeof(Sprite)) as Sprite;
        bigTeam[5].sprite = Resources.Load(teamName[5], typeof(Sprite)) as Sprite;
        // bigTeam needs at least six images.
        for (int i = 0; i < 6; i++)
        {
            bigTeam[i].gameObject.SetActive(true);
        }
        // The group number sets the offset the pick handlers use: group 0 covers team_0 to team_5.
        numTeamGroup = 0;
        _panel.SetActive(true);
    }

    public void Onclick_2()
    {
        // Group 1 maps to names 6 to 11.
        bigTeam[0].sprite = Resources.Load(teamName[6], typeof(Sprite)) as Sprite;
        bigTeam[1].sprite = Resources.Load(teamName[7], typeof(Sprite)) as Sprite;
        bigTeam[2].sprite = Resources.Load(teamName[8], typeof(Sprite)) as Sprite;
        bigTeam[3].sprite = Resources.Load(teamName[9], typeof(Sprite)) as Sprite;
        bigTeam[4].sprite = Resources.Load(teamName[10], typeof(Sprite)) as Sprite;
        bigTeam[5].sprite = Resources.Load(teamName[11], typeof(Sprite)) as Sprite;
        for (int i = 0; i < 6; i++)
        {
            bigTeam[i].gameObject.SetActive(true);
        }
        numTeamGroup = 1;
        _panel.SetActive(true);
    }

    public void Onclick_3()
    {
        // Group 2 maps to names 12 to 17.
        bigTeam[0].sprite = Resources.Load(teamName[12], typeof(Sprite)) as Sprite;
        bigTeam[1].sprite = Resources.Load(teamName[13], typeof(Sprite)) as Sprite;
        bigTeam[2].sprite = Resources.Load(teamName[14], typeof(Sprite)) as Sprite;
        bigTeam[3].sprite = Resources.Load(teamName[15], typeof(Sprite)) as Sprite;
        bigTeam[4].sprite = Resources.Load(teamName[16], typeof(Sprite)) as Sprite;
        bigTeam[5].sprite = Resources.Load(teamName[17], typeof(Sprite)) as Sprite;
        for (int i = 0; i < 6; i++)
        {
            bigTeam[i].gameObject.SetActive(true);
        }
        numTeamGroup = 2;
        _panel.SetActive(true);
    }

    public void Onclick_4()
    {
        // Group 3 maps to names 18 to 23, the last of the 24.
        bigTeam[0].sprite = Resources.Load(teamName[18], typeof(Sprite)) as Sprite;
        bigTeam[1].sprite = Resources.Load(teamName[19], typeof(Sprite)) as Sprite;
        bigTeam[2].sprite = Resources.Load(teamName[20], typeof(Sprite)) as Sprite;
        bigTeam[3].sprite = Resources.Load(teamName[21], typeof(Sprite)) as Sprite;
        bigTeam[4].sprite = Resources.Load(teamName[22], typeof(Sprite)) as Sprite;
        bigTeam[5].sprite = Resources.Load(teamName[23], typeof(Sprite)) as Sprite;
        for (int i = 0; i < 6; i++)
        {
            bigTeam[i].gameObject.SetActive(true);
        }
        numTeamGroup = 3;
        _panel.SetActive(true);
    }



    public void OnclickTeamSelect_0()
    {
        choose[0].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[0].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);
        isStart = true;
        // Position 0 is the first team of the group: group 2 gives index 12.
        numTeam = numTeamGroup * 6;
        gameManager.share.Team_0.sprite = Resources.Load(teamName[numTeam], typeof(Sprite)) as Sprite;
        // The opponent is the group's first team, moved to the second when the player picked the
        // first: group 2, pick 0 gives player 12 and opponent 13.
        enemyTeam = numTeamGroup * 6;
        if(enemyTeam == numTeam)
        {
            enemyTeam += 1;
        }
        gameManager.share.Team_1.sprite = Resources.Load(teamName[enemyTeam], typeof(Sprite)) as Sprite;
    }

    public void OnclickTeamSelect_1()
    {
        choose[1].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[1].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);
        isStart = true;
        numTeam = numTeamGroup * 6 + 1;
        gameManager.share.Team_0.sprite = Resources.Load(teamName[numTeam], typeof(Sprite)) as Sprite;
        // Example: group 1, pick 1 gives player 7 and opponent 6; 6 differs from 7, so no shift
        // happens.
        enemyTeam = numTeamGroup * 6;
        if (enemyTeam == numTeam)
        {
            enemyTeam += 1;
        }
        gameManager.share.Team_1.sprite = Resources.Load(teamName[enemyTeam], typeof(Sprite)) as Sprite;
    }

    public void OnclickTeamSelect_2()
    {
        choose[2].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[2].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);
        isStart = true;
        numTeam = numTeamGroup * 6 + 2;
        gameManager.share.Team_0.sprite = Resources.Load(teamName[numTeam], typeof(Sprite)) as Sprite;
        // Every pick except position 0 gets the group's first team as opponent.
        enemyTeam = numTeamGroup * 6;
        if (enemyTeam == numTeam)
        {
            enemyTeam += 1;
        }
        gameManager.share.Team_1.sprite = Resources.Load(teamName[enemyTeam], typeof(Sprite)) as Sprite;
    }

    public void OnclickTeamSelect_3()
    {
        choose[3].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[3].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);
        isStart = true;
        numTeam = numTeamGroup * 6 + 3;
        gameManager.share.Team_0.sprite = Resources.Load(teamName[numTeam], typeof(Sprite)) as Sprite;
        enemyTeam = numTeamGroup * 6;
        if (enemyTeam == numTeam)
        {
            enemyTeam += 1;
        }
        gameManager.share.Team_1.sprite = Resources.Load(teamName[enemyTeam], typeof(Sprite)) as Sprite;
    }

    public void OnclickTeamSelect_4()
    {
        choose[4].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[4].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);
        isStart = true;
        numTeam = numTeamGroup * 6 + 4;
        gameManager.share.Team_0.sprite = Resources.Load(teamName[numTeam], typeof(Sprite)) as Sprite;
        enemyTeam = numTeamGroup * 6;
        if (enemyTeam == numTeam)
        {
            enemyTeam += 1;
        }
        gameManager.share.Team_1.sprite = Resources.Load(teamName[enemyTeam], typeof(Sprite)) as Sprite;
    }

    public void OnclickTeamSelect_5()
    {
        choose[5].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[5].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);
        isStart = true;
        // Group 3, pick 5 gives 23, the highest valid index.
        numTeam = numTeamGroup * 6 + 5;
        gameManager.share.Team_0.sprite = Resources.Load(teamName[numTeam], typeof(Sprite)) as Sprite;
        enemyTeam = numTeamGroup * 6;
        if (enemyTeam == numTeam)
        {
            enemyTeam += 1;
        }
        gameManager.share.Team_1.sprite = Resources.Load(teamName[enemyTeam], typeof(Sprite)) as Sprite;
    }


    public void Reset()
    {
        _panel.SetActive(false);
        // Puts the game manager's speed back to 24 and its win count to 0.
        gameManager.share.zVelocity = 24;
        gameManager.share.winGameCount = 0;
        enemyTeam = 0;
        numTeam = 0;
        numTeamGroup = 0;
        stopOnclick.gameObject.SetActive(false);

        // Eight draws, each from its own block of three indices (0–2, 3–5, … 21–23), so each group
        // of six gets one from each half and no two draws can be equal.
        gameManager.share.number_0 = Random.Range(0, 3);
        gameManager.share.number_01 = Random.Range(3, 6);
        gameManager.share.number_1 = Random.Range(6, 9);
        gameManager.share.number_11 = Random.Range(9, 12);
        gameManager.share.number_2 = Random.Range(12, 15);
        gameManager.share.number_21 = Random.Range(15, 18);
        gameManager.share.number_3 = Random.Range(18, 21);
        gameManager.share.number_31 = Random.Range(21, 24);

        gameManager.share.randomNum = Random.Range(3, 6);
        GoalKeeperLevel.share.setLevel(gameManager.share.randomNum);

        // All six large images get team_0's sprite and are hidden by the loop below.
        bigTeam[0].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[1].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[2].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[3].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[4].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[5].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        // choose also needs at least six entries.
        for (int i = 0; i < 6; i++)
        {
            bigTeam[i].gameObject.SetActive(false);
            choose[i].gameObject.SetActive(false);
        }

        // TeamGoupMatch must have at least 15 entries; each gets the spaceCircle sprite.
        for (int i = 0; i < 15; i++)
        {
            gameManager.share.TeamGoupMatch[i].sprite = Resources.Load("spaceCircle", typeof(Sprite)) as Sprite;
        }

    }
}
