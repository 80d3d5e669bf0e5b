/*
 * Runs a penalty shootout and a ladder of matches built from repeated wins. Shoot.EventShoot calls
 * CountKick after each kick. CountKick books the kick to side A while the keeper is AI-controlled
 * and to side B otherwise, then TurnShooterAndKeeper swaps roles. On an AI turn it also arms a 2.5
 * second timer that Update uses to fire the AI shot. Each frame Update judges the score through
 * FailedOrVictory and hands a win, loss or tie to Reset. Reset advances or clears winGameCount,
 * raises keeper level and shot speed, fills the bracket through RacingChart and sets up the next
 * match with the player kicking. The static *ToJava methods pass game events to the Android
 * activity.
 */
using UnityEngine;
using UnityEngine.UI;

public class gameManager : MonoBehaviour
{
	
    /// <summary>
    /// Set in Start; other scripts reach this instance through it, and TurnShooterAndKeeper reads
    /// randomNum through it.
    /// </summary>
    public static gameManager share;

    //Set Maximum Ball-Kicking
    public static int maxBallCount = 10; 

    //Turn start
    public int ballCount; //table ball count 6->10, 6->10->.. 
    /// <summary>
    /// Kicks and goals for side A, counted while the keeper is AI-controlled; FailedOrVictory
    /// compares them with side B's.
    /// </summary>
    public int A_ballCount;
    public int A_ballGoalCount;
    /// <summary>
    /// Kicks and goals for side B, counted while the keeper is not AI-controlled.
    /// </summary>
    public int B_ballCount;
    public int B_ballGoalCount;

    //Result of the game
    public bool A_win;
    public bool B_win;
    /// <summary>
    /// Set in Update when all maxBallCount kicks end level; Reset then clears every counter, so a
    /// tie replays the match from zero.
    /// </summary>
    public bool deuce;

    //Variables for shooting purpose
    public int winGameCount;
    /// <summary>
    /// True while an AI shot is pending after TurnShooterAndKeeper; Update counts timer up to 2.5
    /// seconds, then fires ShootAI once and clears both.
    /// </summary>
    private bool prevShoot;
    private float timer;

    //Turn end
    public int numALife;
    /// <summary>
    /// Next icon index for each side, used post-incremented in CountKick, so a side's first kick
    /// lights index 0.
    /// </summary>
    public int numBLife;

    //Images for status
    public GameObject[] ALifeGoal;
    /// <summary>
    /// Icons indexed by a side's kick number; shown by ShowLife and hidden by Reset.
    /// </summary>
    public GameObject[] ALifeMiss;
    public GameObject[] BLifeGoal;
    public GameObject[] BLifeMiss;

    //Flag(for test) on HUD
    public Image Team_0;
    /// <summary>
    /// Team_1 shows the current opponent's flag, set by Reset and RacingChart.
    /// </summary>
    public Image Team_1;

    //Menu
    public GameObject winner;
    public GameObject loser;
    public GameObject MainMenu;
    public GameObject PauseMenu;
    public GameObject SelectTeamMenu;
    public GameObject winText;
    /// <summary>
    /// Team indices drawn once in Start and used by RacingChart to fill bracket slots 0 to 7.
    /// </summary>
    public int number_0;
    public int number_1;
    public int number_2;
    public int number_3;
    public int number_01;
    public int number_11;
    public int number_21;
    public int number_31;
    /// <summary>
    /// Bracket slots: 0-7 for round 0, 8-11 for round 1, 12-13 for round 2 and 14 for the champion.
    /// </summary>
    public Image[] TeamGoupMatch;
    /// <summary>
    /// Shown by Reset after bracket wins and hidden by Onclick_ChartHide.
    /// </summary>
    public GameObject Chart; 
    public GameObject buttonBack;
    public GameObject buttonNext;

    //score change
    public int randomNum;

    //Sound
    public AudioSource _audioSource;
    public AudioClip whistle;
    public AudioClip goal;
    public AudioClip miss;
    public AudioClip saved;
    public AudioClip loss;
    public AudioClip levelUp;

    //for Life Icons
    public Image _image;
    /// <summary>
    /// Counts up while isFade is set by ShowImage; Update hides _image after 1.5 seconds.
    /// </summary>
    float Fadetimer;
    public bool isFade;
    float t;
    /// <summary>
    /// Forward speed given to the AI's shots in TurnShooterAndKeeper; Reset raises it to 28, 30 and
    /// 32 at the fifth, sixth and seventh wins.
    /// </summary>
    public float zVelocity;

    //for bug
    public bool BugForShootChecking;
    /// <summary>
    /// Time BugForShootChecking has stayed true; Update zeroes it on any frame the flag is false.
    /// </summary>
    float bugTimer;



    void Start()
    {
        share = this;

        // Integer Random.Range excludes its upper bound, so each pick falls in its own block of
        // three: number_0 is 0 to 2, number_01 is 3 to 5, up to number_31 at 21 to 23, and no two
        // picks can be equal.
        number_0 = Random.Range(0, 3);
        number_01 = Random.Range(3, 6);
        number_1 = Random.Range(6, 9);
        number_11 = Random.Range(9, 12);
        number_2 = Random.Range(12, 15);
        number_21 = Random.Range(15, 18);
        number_3 = Random.Range(18, 21);
        number_31 = Random.Range(21, 24);

       _audioSource = this.GetComponent<AudioSource>();
        // From here on every shot result reported through Shoot.EventShoot reaches CountKick.
        Shoot.EventShoot += CountKick;

        // Notifies the Android activity; does nothing on other platforms.
        StartToJava();
    }

    /// <summary>
    /// Counts a kick for side A when the keeper is AI-controlled, else for side B, shows its icon,
    /// image and sound, then swaps shooter and keeper.
    /// </summary>
    void CountKick(bool isGoal, Area area)
    {
        // Counts both sides' kicks; Update uses this total to decide when to judge the match.
        ballCount++;
        // Read before TurnShooterAndKeeper runs at the end of this method and changes the keeper
        // setup, so the kick is booked to the side that just took it.
        if (GoalKeeperHorizontalFly.share.IsAIControl)
        {
            A_ballCount++;
            A_ballGoalCount += isGoal ? 1 : 0;
            ShowLife(true, numALife++, isGoal);
        }
        else
        {
            B_ballCount++;
            B_ballGoalCount += isGoal ? 1 : 0;
            ShowLife(false, numBLife++, isGoal);
        }
        // 0 for a goal; a missed shot whose area is Top, Left or Right gives 1 (miss); any other
        // area, such as Normal or a corner, gives 2 (saved). The same code picks both the sprite
        // and the sound.
        int image = isGoal ? 0 : (area == Area.Top || area == Area.Left || area == Area.Right) ? 1 : 2;
        ShowImage(image);
        _audioSource.PlayOneShot(image == 0 ? goal : image == 1 ? miss : saved);
        TurnShooterAndKeeper();
    }


    void Update()
    {
        if (prevShoot)
        {
            timer += Time.deltaTime;

            // Measured in scaled time, so while the game is paused with timeScale 0 the pending AI
            // shot waits.
            if (timer >= 2.5f)
            {
                ShootAI.shareAI.shoot();

                timer = 0;
                prevShoot = false;
            }
        }

        // From the sixth kick on, each frame asks FailedOrVictory whether one side can no longer
        // be caught; earlier frames skip the check.
        if (ballCount >= 6 && ballCount < maxBallCount)
        {
            FailedOrVictory();
        }
        else if (ballCount == maxBallCount)
        {
            // After all kicks a level score is a tie; otherwise FailedOrVictory decides, since
            // with both sides on 5 kicks any lead beats the 0 kicks left.
            if (A_ballGoalCount == B_ballGoalCount)
            {
                deuce = true;
            }
            else
            {
                FailedOrVictory();
            }
        }

        // Only one outcome is handled per frame, and Reset clears all three flags, so each result
        // is acted on once.
        if (A_win)
        {
            winner.SetActive(true);
            Reset();
        }
        else if (B_win)
        {
            _audioSource.PlayOneShot(loss);
            loser.SetActive(true);
            Reset();
        }
        else if (deuce)
        {
            Reset();
        }

        //for 1.5sec
        if (isFade == true)
        {
            Fadetimer += Time.deltaTime;
            if (Fadetimer >= 1.5f)
            {
                Fadetimer = 0;
                isFade = false;
                _image.gameObject.SetActive(false);
            }
        }

        // If BugForShootChecking stays true for 5 seconds, the match is given to side A and Reset
        // counts it as a win.
        if (BugForShootChecking == true)
        {
            bugTimer += Time.deltaTime;
            if (bugTimer >= 5)
            {
                A_win = true;
                Reset();
            }
        }
        else
        {
            bugTimer = 0;
        }
    }

    public void TurnShooterAndKeeper()
    {
        _audioSource.PlayOneShot(whistle);

        // An AI keeper means side A has just kicked, so the player becomes keeper: the ball moves
        // back to z -22, zVelocity is applied for the AI shot, prevShoot arms Update's timer and
        // the keeper level is set to 3.
        if (GoalKeeperHorizontalFly.share.IsAIControl)
        {
            GKHorizontalFlyDebug.share.OnToggle_BeGoalKeeper(true);
            SwitchCamera.share.onValueChange_FrontCamera(false);
            Shoot.share.reset(0f, -22f);
            Shoot.share._zVelocity = zVelocity;
            prevShoot = true;

            GoalKeeperLevel.share.setLevel(3);
        }
        else if (!GoalKeeperHorizontalFly.share.IsAIControl)
        {
            // Otherwise the player kicks next from z -11 at speed 24 against a keeper at level
            // randomNum, the level Reset last chose.
            GKHorizontalFlyDebug.share.OnToggle_BeGoalKeeper(false);
            SwitchCamera.share.onValueChange_FrontCamera(true);
            Shoot.share.reset(0f, -11f);
            GoalKeeperLevel.share.setLevel(share.randomNum);
            Shoot.share._zVelocity = 24;
        }
    }


    public void FailedOrVictory()
    {
        int num;
        // maxBallCount is split evenly here, but Update's 6 and the 5 icons cleared in
        // Reset are written out separately.
        num = maxBallCount / 2;
        // A wins when its lead is more than B's kicks left out of num. Example: after 3 kicks
        // each, A at 3 goals and B at 0 gives a lead of 3 against 5 - 3 = 2 left, so A wins; at 2
        // goals to 0 the lead of 2 is not more than 2, and play goes on.
        if (A_ballGoalCount > B_ballGoalCount)
        {
            int winning = A_ballGoalCount - B_ballGoalCount;

            if (winning > num - B_ballCount)
            {
                A_win = true;
            }
        }
        else if (A_ballGoalCount < B_ballGoalCount)
        {
            // Mirror case for B against A's kicks left; equal goal counts set neither flag.
            int winning = B_ballGoalCount - A_ballGoalCount;

            if (winning > num - A_ballCount)
            {
                B_win = true;
            }
        }
    }



    ///////// whenever winGameCount added ///////// 

    public void Reset()
    {
        // On a win, levelUp plays, Android is told the match is over and the new winGameCount
        // picks the next stage.
        if (A_win){
            _audioSource.PlayOneShot(levelUp);
            OverToJava();
            winGameCount++;
            // Wins 1 to 4 step to the next opponent in teamName order, wins 5 to 7 use the bracket
            // with a higher keeper level and AI shot speed, and win 8 is the title.
            switch (winGameCount){
                case 1:
                    // Keeper level for the player's next kicks, 3 to 5 because the upper bound is
                    // excluded; TurnShooterAndKeeper reads it again through randomNum.
                    randomNum = Random.Range(3,6); //for goalkeeper's level
                    GoalKeeperLevel.share.setLevel(randomNum);
                    // The opponent index steps by one and skips the player's own team. Example:
                    // enemyTeam 2 and numTeam 3 gives 3, which matches, so it becomes 4.
                    SelectTeam.share.enemyTeam += 1; //for enemy's team
                    if (SelectTeam.share.enemyTeam == SelectTeam.share.numTeam){
                        SelectTeam.share.enemyTeam += 1;
                    }
                    Team_1.sprite = Resources.Load(SelectTeam.share.teamName[SelectTeam.share.enemyTeam], typeof(Sprite)) as Sprite;
                    break;
                case 2:        
                    randomNum = Random.Range(3,6);
                    GoalKeeperLevel.share.setLevel(randomNum);
                    SelectTeam.share.enemyTeam += 1;
                    if (SelectTeam.share.enemyTeam == SelectTeam.share.numTeam){
                        SelectTeam.share.enemyTeam += 1;
                    }
                    Team_1.sprite = Resources.Load(SelectTeam.share.teamName[SelectTeam.share.enemyTeam], typeof(Sprite)) as Sprite;
                    break;
                case 3:
                    randomNum = Random.Range(3,6);
                    GoalKeeperLevel.share.setLevel(randomNum);
                    SelectTeam.share.enemyTeam += 1;
                    if (SelectTeam.share.enemyTeam == SelectTeam.share.numTeam){
                        SelectTeam.share.enemyTeam += 1;
                    }
                    Team_1.sprite = Resources.Load(SelectTeam.share.teamName[SelectTeam.share.enemyTeam], typeof(Sprite)) as Sprite;
                    break;
                case 4:
                    randomNum = Random.Range(3,6);
                    GoalKeeperLevel.share.setLevel(randomNum);
                    SelectTeam.share.enemyTeam += 1;
                    if (SelectTeam.share.enemyTeam == SelectTeam.share.numTeam){
                        SelectTeam.share.enemyTeam += 1;
                    }
                    Team_1.sprite = Resources.Load(SelectTeam.share.teamName[SelectTeam.share.enemyTeam], typeof(Sprite)) as Sprite;
                    break;
                case 5:
                    // zVelocity speeds up the AI's next shots, and randomNum 7 fixes the keeper
                    // level for this round.
                    zVelocity = 28f;
                    randomNum = 7;
                    GoalKeeperLevel.share.setLevel(randomNum);
                    // Round 0 fills slots 0 to 7 and puts the first bracket opponent in Team_1;
                    // rounds 1 and 2 at the next wins read these slots, so the rounds must run in
                    // this order.
                    RacingChart(SelectTeam.share.numTeamGroup, SelectTeam.share.numTeam, 0);
                    Chart.SetActive(true);
                    break;
                case 6:
                    zVelocity = 30f;
                    randomNum = 8;
                    GoalKeeperLevel.share.setLevel(randomNum);
                    // Round 1 reads round 0's slots 0 to 7 to fill slots 8 to 11.
                    RacingChart(SelectTeam.share.numTeamGroup, SelectTeam.share.numTeam, 1);
                    Chart.SetActive(true);
                    break;
                case 7:
                    zVelocity = 32f;
                    randomNum = 9;
                    GoalKeeperLevel.share.setLevel(randomNum);
                    // Round 2 reads slots 8 to 11 to fill the final pair, 12 and 13.
                    RacingChart(SelectTeam.share.numTeamGroup, SelectTeam.share.numTeam, 2);
                    Chart.SetActive(true);
                    break;
                case 8:
                    // For the final win the player's flag goes into slot 14, the win text is shown
                    // and Next is swapped for Back, so Onclick_Back is the way out.
                    TeamGoupMatch[14].sprite = Resources.Load(SelectTeam.share.teamName[SelectTeam.share.numTeam], typeof(Sprite)) as Sprite;
                    Chart.SetActive(true);
                    winText.SetActive(true);
                    buttonBack.SetActive(true);
                    buttonNext.SetActive(false);
                    break;
            }
        }
        else if (B_win){
            // A loss sets winGameCount to 0, so the next win starts again at stage 1.
            OverToJava();
            winGameCount = 0; //initialize win game for retry
        }

        //initialize set
        deuce = false;
        // Clearing the result flags stops Update from handling the same result again next frame.
        A_win = false;
        B_win = false;
 
        ballCount = 0;

        A_ballCount = 0;
        A_ballGoalCount = 0;
        B_ballCount = 0;
        B_ballGoalCount = 0;

        numALife = 0;
        numBLife = 0;

        // Drops any pending AI shot so it cannot fire into the new match.
        timer = 0;
        prevShoot = false;

        // Each new match starts like the player-shoots branch of TurnShooterAndKeeper at z -11 with
        // the player's shot speed, leaving keeper level and the AI's shot speed as set above.
        GKHorizontalFlyDebug.share.OnToggle_BeGoalKeeper(false);
        SwitchCamera.share.onValueChange_FrontCamera(true);
        Shoot.share._zVelocity = 24;
        Shoot.share.BallPositionZ = -11f;
        DemoShoot.share.Reset(false);

        for (int i = 0; i < 5; i++)
        {
            ALifeGoal[i].SetActive(false);
            ALifeMiss[i].SetActive(false);
            BLifeGoal[i].SetActive(false);
            BLifeMiss[i].SetActive(false);
        }
    }
    /////////////////////////////////////////////// 


    public void ShowLife(bool isA, int num, bool isGoal)
    {
        // num is the side's 0-based kick number from CountKick; the goal or miss icon at that
        // index stays shown until Reset hides it.
        if (isA)
        {
            if (isGoal)
            {
                ALifeGoal[num].SetActive(true);
            }
            else
            {
                ALifeMiss[num].SetActive(true);
            }
        }
        else
        {
            if (isGoal)
            {
                BLifeGoal[num].SetActive(true);
            }
            else
            {
                BLifeMiss[num].SetActive(true);
            }
        }
    }

    /////////// for Life Icons /////////// 
    public void ShowImage(int image)
    {
        // 0 is goal, 1 miss and 2 saved, and 3 also loads miss; sprites load by name from a
        // Resources folder, and Update hides the image 1.5 seconds after isFade is set.
        switch (image)
        {
            case 0:
                _image.sprite = Resources.Load("goal", typeof(Sprite)) as Sprite;
                break;
            case 1:
                _image.sprite = Resources.Load("miss", typeof(Sprite)) as Sprite;
                break;
            case 2:
                _image.sprite = Resources.Load("saved", typeof(Sprite)) as Sprite;
                break;
            case 3:
                _image.sprite = Resources.Load("miss", typeof(Sprite)) as Sprite;
                break;
        }
        _image.gameObject.SetActive(true);
        isFade = true;
    }
    /////////////////////////////////////////////// 

    /////////// for Menu /////////// 
    /* Main Menu */
    public void Onclick_Play()
    {
        MainMenu.SetActive(false);
        SelectTeamMenu.SetActive(true);
        // Restores normal time in case the game was left paused.
        Time.timeScale = 1;
    }
    public void Onclick_Exit()
    {
        ExitToJava();
    }
    /* Pasue Menu */
    public void Onclick_Pause()
    {
        // Time.timeScale 0 makes Time.deltaTime zero, freezing every timer in Update until
        // Onclick_Continue sets it back to 1.
        PauseToJava();
        Time.timeScale = 0;
        PauseMenu.SetActive(true);
    }
    public void Onclick_More()
    {
        MoreToJava();
    }
    public void Onclick_Continue()
    {
        PauseMenu.SetActive(false);
        Time.timeScale = 1;
    }
    public void Onclick_Return()
    {
        // Goes back to the main menu and clears team choice and match. Update clears the result
        // flags in the frame they are set, so this Reset leaves winGameCount as it is.
        PauseMenu.SetActive(false);
        winner.SetActive(false);
        loser.SetActive(false);
        MainMenu.SetActive(true);
        SelectTeam.share.Reset();
        Reset();
    }
    /* result Menu */
    public void Onclick_Next()
    {
        // Only hides the panel; Reset already set up the next match when the win was found.
        winner.SetActive(false);
    }
    public void Onclick_ChartHide()
    {
        Chart.SetActive(false);
    }
    public void Onclick_Back()
    {
        // Undoes the final-win layout from Reset case 8 so Next is shown again after later wins.
        winText.SetActive(false);
        buttonBack.SetActive(false);
        buttonNext.SetActive(true);
        winner.SetActive(false);
        MainMenu.SetActive(true);
        SelectTeam.share.Reset();
        Reset();
    }
    /////////////////////////////////////////////// 

    /////////// for Chart Setting /////////// 
    public void RacingChart(int numTeamGroup, int numTeam, int round)
    {
        // numTeamGroup (0 to 3) is the player's quarter of round 0. Each round writes flags into
        // TeamGoupMatch and leaves the player's opponent in Team_1.
        switch (round)
        {
            case 0:
                // Round 0 pairs are slots 0 v 2, 1 v 3, 4 v 6 and 5 v 7, as round 1 reads them;
                // the player takes slot 1, 3, 5 or 7 and faces the other odd slot of the same
                // pair.
                switch (numTeamGroup)
                {
                    case 0:
                        // If the player's team was drawn for slot 0, the second pick of that block
                        // takes its place. Example: numTeam 1 and number_0 1 put team number_01 (3
                        // to 5) in slot 0 and the player in slot 1.
                        if (numTeam != number_0)
                        {
                            TeamGoupMatch[0].sprite = Resources.Load(SelectTeam.share.teamName[number_0], typeof(Sprite)) as Sprite;
                        }
                        else
                        {
                            TeamGoupMatch[0].sprite = Resources.Load(SelectTeam.share.teamName[number_01], typeof(Sprite)) as Sprite;
                        }
                        TeamGoupMatch[1].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[2].sprite = Resources.Load(SelectTeam.share.teamName[number_1], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[3].sprite = Resources.Load(SelectTeam.share.teamName[number_11], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[4].sprite = Resources.Load(SelectTeam.share.teamName[number_2], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[5].sprite = Resources.Load(SelectTeam.share.teamName[number_21], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[6].sprite = Resources.Load(SelectTeam.share.teamName[number_3], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[7].sprite = Resources.Load(SelectTeam.share.teamName[number_31], typeof(Sprite)) as Sprite;
                        Team_1.sprite = TeamGoupMatch[3].sprite;
                        break;
                    case 1:
                        // Same swap for slot 2 when the player's team equals number_1.
                        if (numTeam != number_1)
                        {
                            TeamGoupMatch[2].sprite = Resources.Load(SelectTeam.share.teamName[number_1], typeof(Sprite)) as Sprite;
                        }
                        else
                        {
                            TeamGoupMatch[2].sprite = Resources.Load(SelectTeam.share.teamName[number_11], typeof(Sprite)) as Sprite;
                        }
                        TeamGoupMatch[0].sprite = Resources.Load(SelectTeam.share.teamName[number_0], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[1].sprite = Resources.Load(SelectTeam.share.teamName[number_01], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[3].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[4].sprite = Resources.Load(SelectTeam.share.teamName[number_2], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[5].sprite = Resources.Load(SelectTeam.share.teamName[number_21], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[6].sprite = Resources.Load(SelectTeam.share.teamName[number_3], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[7].sprite = Resources.Load(SelectTeam.share.teamName[number_31], typeof(Sprite)) as Sprite;
                        Team_1.sprite = TeamGoupMatch[1].sprite;
                        break;
                    case 2:
                        if (numTeam != number_2)
                        {
                            TeamGoupMatch[4].sprite = Resources.Load(SelectTeam.share.teamName[number_2], typeof(Sprite)) as Sprite;
                        }
                        else
                        {
                            TeamGoupMatch[4].sprite = Resources.Load(SelectTeam.share.teamName[number_21], typeof(Sprite)) as Sprite;
                        }
                        TeamGoupMatch[0].sprite = Resources.Load(SelectTeam.share.teamName[number_0], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[1].sprite = Resources.Load(SelectTeam.share.teamName[number_01], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[2].sprite = Resources.Load(SelectTeam.share.teamName[number_1], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[3].sprite = Resources.Load(SelectTeam.share.teamName[number_11], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[5].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[6].sprite = Resources.Load(SelectTeam.share.teamName[number_3], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[7].sprite = Resources.Load(SelectTeam.share.teamName[number_31], typeof(Sprite)) as Sprite;
                        Team_1.sprite = TeamGoupMatch[7].sprite;
                        break;
                    case 3:
                        // Team_1 is set again below to slot 5, the player's opponent in the 5 v 7
                        // pair.
                        if (numTeam != number_3)
                        {
                            TeamGoupMatch[6].sprite = Resources.Load(SelectTeam.share.teamName[number_3], typeof(Sprite)) as Sprite;
                            Team_1.sprite = Resources.Load(SelectTeam.share.teamName[number_3], typeof(Sprite)) as Sprite;
                        }
                        else
                        {
                            TeamGoupMatch[6].sprite = Resources.Load(SelectTeam.share.teamName[number_31], typeof(Sprite)) as Sprite;
                            Team_1.sprite = Resources.Load(SelectTeam.share.teamName[number_31], typeof(Sprite)) as Sprite;
                        }
                        TeamGoupMatch[0].sprite = Resources.Load(SelectTeam.share.teamName[number_0], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[1].sprite = Resources.Load(SelectTeam.share.teamName[number_01], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[2].sprite = Resources.Load(SelectTeam.share.teamName[number_1], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[3].sprite = Resources.Load(SelectTeam.share.teamName[number_11], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[4].sprite = Resources.Load(SelectTeam.share.teamName[number_2], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[5].sprite = Resources.Load(SelectTeam.share.teamName[number_21], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[7].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                        Team_1.sprite = TeamGoupMatch[5].sprite;
                        break;
                }
                break;
            case 1:
                // Groups 0 and 1 advance the player to slot 9, and each other round-1 slot takes
                // the winner of its pair, chosen at random.
                if (numTeamGroup <= 1)
                {
                    TeamGoupMatch[9].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[8].sprite = TeamGoupMatch[0].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[8].sprite = TeamGoupMatch[2].sprite;
                    }
                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[10].sprite = TeamGoupMatch[4].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[10].sprite = TeamGoupMatch[6].sprite;
                    }
                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[11].sprite = TeamGoupMatch[5].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[11].sprite = TeamGoupMatch[7].sprite;
                    }
                    // Slot 8, the winner of 0 v 2, faces the player in slot 9.
                    Team_1.sprite = TeamGoupMatch[8].sprite;
                }
                else
                {
                    // Groups 2 and 3 put the player in slot 11, facing slot 10, the random winner
                    // of 4 v 6.
                    TeamGoupMatch[11].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[8].sprite = TeamGoupMatch[0].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[8].sprite = TeamGoupMatch[2].sprite;
                    }
                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[9].sprite = TeamGoupMatch[1].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[9].sprite = TeamGoupMatch[3].sprite;
                    }
                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[10].sprite = TeamGoupMatch[4].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[10].sprite = TeamGoupMatch[6].sprite;
                    }
                    Team_1.sprite = TeamGoupMatch[10].sprite;
                }
                break;
            case 2:
                // The player takes slot 12 or 13 by group, and the other finalist is drawn at
                // random from the round-1 pair on the other side: 10 or 11 against slot 12, 8 or 9
                // against slot 13.
                if (numTeamGroup <= 1)
                {
                    TeamGoupMatch[12].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;

                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[13].sprite = TeamGoupMatch[10].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[13].sprite = TeamGoupMatch[11].sprite;
                    }
                    Team_1.sprite = TeamGoupMatch[13].sprite;
                }
                else
                {
                    TeamGoupMatch[13].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[12].sprite = TeamGoupMatch[8].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[12].sprite = TeamGoupMatch[9].sprite;
                    }
                    Team_1.sprite = TeamGoupMatch[12].sprite;
                }
                break;
            }
        }
    
    ////////////// for JAVA ////////////// 
    public static void StartToJava()//application start
    {
        // Calls start(0) on the current Android activity through UnityPlayer; on any other
        // platform nothing happens.
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("start", 0);
        }
    }
    public static void OverToJava()//reset
    {
        // Same bridge, calling over(1); Reset sends it after each win or loss.
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("over", 1);
        }
    }
    public static void ExitToJava()//exit
    {
        // Same bridge, calling exit(2) from Onclick_Exit.
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("exit", 2);
        }
    }
    public static void MoreToJava()//more
    {
        // Same bridge, calling more(3) from Onclick_More.
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("more", 3);
        }
    }
    public static void PauseToJava()
    {
        // Same bridge, calling pause(4) before Onclick_Pause freezes time.
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("pause", 4);
        }
    }
    /////////////////////////////////////////////// 
}
