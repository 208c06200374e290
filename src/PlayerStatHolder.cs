/*
 * Holds the player's health, kill counts and score, and turns them into score, achievements and
 * the death sequence. Enemy and pickup events call `AddScore`, `AddHealth` and `AddSoul`, which
 * bump counters that `Update` folds into `playerScore` each frame. `Start` must find the GLOBAL
 * and InGamePanel tagged objects, the main camera and "In Game UI (2D)" before `Update` can run.
 * On death, `Update` copies the tallies into the game-over panel, shows a revive or stats panel,
 * and disables this component.
 */
using UnityEngine;

public class PlayerStatHolder : MonoBehaviour
{
    public ScorePopinAdd spa;
    public GlobalReferenceobject GRO;
    public GameObject RageModeCounter;
    public GameObject RevivePanel;
    public GameObject statsPanel;
    public bool ContinueUsed;
    public GameObject CameraDetach;
    public int AmountOfTimesRaged = 0;

    public int KillsInARow = 0;
    public Texture KillTexture;

    public int Health;
    public int MaxHealth;
    public int DamageModifier;
    public float SpeedMoving;
    public int SpeedOfAttack;
    public int JumpHeight;
    public int FlightTime;

    public int SoulsCollected;
    public int TargetSouls;

    public GUIStyle textStyle;
    public GUIStyle introStart;

    private PlayerCharacteristics playerSkills;
    public int playerScore;
    int EnemyKillScore;
    public int DistanceScore;
    public int PikemenKilled;
    public int ArchersKilled;
    public int SorcerersKilled;
    public int KnightsKilled;
    public int DeamonsKilled;
    public int SoulsPickedUp;

    public GameObject InGameUI;

    public GameObject InGamePanel;
    GamePanel GP;

    AnimatedTexture AT;
    DeathCinematic DC;
    GUIScript guiscript;
    GameObject gameOverPanel;
    PlayerControls pc;
    GameObject Camera;

    public bool FirstDistantce;
    public bool SecondDistantce;
    public bool ThirdDistantce;
    public bool FourthDistantce;

    /// <summary>
    /// These counters grow in `AddScore` and `AddHealth` and are passed as amounts to the
    /// achievement tracker by `IncrementAchievements`.
    /// </summary>
    int incrementedSouls = 0;
    int incrementedHealth = 0;
    int incrementedPikemen = 0;
    int incrementedArcher = 0;
    int incrementedMage = 0;
    int incrementedKnight = 0;
    int incrementedDemon = 0;



    // Use this for initialization
    void Start ()
    {
        playerSkills = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>().playerInfo.playerSkills;
        InGamePanel = GameObject.FindGameObjectWithTag("InGamePanel");
        GP = InGamePanel.GetComponent<GamePanel>();
        AT = GetComponent<AnimatedTexture>();
        DC = GetComponent<DeathCinematic>();
        guiscript = UnityEngine.Camera.main.GetComponent<GUIScript>();
        gameOverPanel = GameObject.Find("In Game UI (2D)").GetComponent<InGameController>().GameOverPanel;
        pc = GetComponent<PlayerControls>();
        Camera = UnityEngine.Camera.main.gameObject;

	}

    // Update is called once per frame
    void Update ()
    {
        if (GetComponent<CinematicAnimation>() != null)
        {
            // Scores from -19 to 4 turn the GUI script on; scores above 5 instead activate the
            // game panel, with the kill display shown only below 50.
            if (playerScore < 5 && playerScore > -20)
            {
                guiscript.enabled = true;
            }
            else if (playerScore > 5)
            {
                if (playerScore < 50)
                {
                    GP.showKill = true;
                }
                else
                {
                    GP.showKill = false;
                }

                GP.isActive = true;
            }
        }

        if (Health <= 0)
        {
            // Switches off all four skills and lets `PlayerControls.SkillUpdate` apply that before
            // the death cinematic starts.
            playerSkills.superFlight.Activated = false;
            playerSkills.stoneSkin.Activated = false;
            playerSkills.soulAttract.Activated = false;
            playerSkills.soulDoubleUp.Activated = false;
            GetComponent<PlayerControls>().SkillUpdate();

            Health = 0;
            AT.enabled = false;
            DC.enabled = true;
            DC.deathType = "DeathOne";
            DeathTally dt = gameOverPanel.GetComponent<DeathTally>();
            {
                // Slot order is pikemen, archers, knights, sorcerers, demons, then distance, which
                // differs from the `AddScore` type order.
                dt.totalKillCounts[0] = PikemenKilled;
                dt.totalKillCounts[1] = ArchersKilled;
                dt.totalKillCounts[2] = KnightsKilled;
                dt.totalKillCounts[3] = SorcerersKilled;
                dt.totalKillCounts[4] = DeamonsKilled;
                dt.totalKillCounts[5] = DistanceScore;

            }

            // Only the first death offers the revive panel; any later death goes straight to the
            // stats panel.
            if (!ContinueUsed)
            {
                RevivePanel.SetActive(true);
                ContinueUsed = true;
            }
            else
            {
                statsPanel.SetActive(true);
            }
            GameObject.FindGameObjectWithTag("BGBUILDING").GetComponent<BuildingScripts>().Stop = true;
            // Disabling this component stops `Update`, so the death block runs once per death
            // unless something re-enables it.
            enabled = false;
            GetComponent<AnimatedTexture>().enabled = false;
            CameraDetach.GetComponent<cameraDropoff>().BreakOff();
            Camera.GetComponent<GUIScript>().enabled = false;
        }
        else if(Health > MaxHealth)
        {
            Health = MaxHealth;
        }
        else if (Health < 0)
        {
            Health = 0;
        }

        // Weighted kill sum, e.g. 3 pikemen and 1 knight give 300 + 500 = 800 points.
        EnemyKillScore = (PikemenKilled * 100) +
                     (ArchersKilled * 250) +
                     (SorcerersKilled * 750) +
                     (KnightsKilled * 500) +
                     (DeamonsKilled * 150) +
                     (SoulsPickedUp * 50);

        // Distance travelled from the start point minus 75, so the first 75 units count as
        // negative score.
        DistanceScore = -75 + ((int)Vector3.Distance( pc.startPoint, transform.position ));

        // Each threshold unlocks its achievement once, guarded by its flag; e.g. 4000 / 6.6 ≈
        // 606.1, so DistanceScore must reach 607, about 682 units from the start.
        if ((DistanceScore * 6.6f) > 4000 && !FirstDistantce)
        {
            FirstDistantce = true;
            GRO.AT.UnlockAchievement(ACHID.DistanceAchievements[0]);

        }
        if ((DistanceScore * 6.6f) > 10000 && !SecondDistantce)
        {
            SecondDistantce = true;
            GRO.AT.UnlockAchievement(ACHID.DistanceAchievements[1]);
        }
        if ((DistanceScore * 6.6f) > 20000 && !ThirdDistantce)
        {
            GRO.AT.UnlockAchievement(ACHID.DistanceAchievements[2]);
            ThirdDistantce = true;
        }

        // Recomputed from scratch every frame, so score is not stored between frames except
        // through the counters.
        playerScore = DistanceScore + EnemyKillScore;

        SoulsCollected = playerSkills.SoulsAcquired;

	}

    public void IncrementAchievements()
    {

        GRO.AT.IncrementAchievement(ACHID.PikemenAchievments, incrementedPikemen);
        GRO.AT.IncrementAchievement(ACHID.ArcherAchievments, incrementedArcher);
        GRO.AT.IncrementAchievement(ACHID.MageAchievments, incrementedMage);
        GRO.AT.IncrementAchievement(ACHID.KnightAchievments, incrementedKnight);
        GRO.AT.IncrementAchievement(ACHID.DemonAchievments, incrementedDemon);
        GRO.AT.IncrementAchievement(ACHID.SoulAchievements, incrementedSouls);
        GRO.AT.IncrementAchievement(ACHID.HeartAchievements, incrementedHealth);
    }

    /// <summary>
    /// `type` picks the enemy or pickup: 0 pikeman, 1 archer, 2 sorcerer, 3 knight, 4 demon, 5
    /// soul; any other value changes nothing.
    /// </summary>
    public void AddScore(int type)
    {
        switch (type)
        {
            //Pikemen = 100
            case 0:
                PikemenKilled++;
                incrementedPikemen++;
                spa.SpawnScore(100);
                break;
            //Archers = 250
            case 1:
                ArchersKilled++;
                incrementedArcher++;
                spa.SpawnScore(250);
                break;
            //Sorcerers = 750 
            case 2:
                SorcerersKilled++;
                incrementedMage++;
                spa.SpawnScore(750);
                break;
            //Knights = 500
            case 3:
                KnightsKilled++;
                incrementedKnight++;
                spa.SpawnScore(500);
                break;
            //Deamon = 150
            case 4:
                DeamonsKilled++;
                incrementedDemon++;
                spa.SpawnScore(150);
                break;
            //Soul = 50
            case 5:
                SoulsPickedUp++;
                incrementedSouls++;
                spa.SpawnScore(50);
                break;
        }


    }
    public void AddHealth(int amnt)
    {
        incrementedHealth += amnt;
        // Health may exceed `MaxHealth` here; the next `Update` clamps it back.
        Health = Health + amnt;
    }
    /// <summary>
    /// The `amnt` argument is unused; each call adds one soul, or two when the soul double-up skill
    /// is active, crediting the achievement the same number of times.
    /// </summary>
    public void AddSoul(int amnt)
    {
        GRO.AT.IncrementAchievement(ACHID.SoulAchievements, 1);
        playerSkills.SoulsAcquired++;
        if (GetComponent<PlayerControls>().GRO.GH.playerInfo.playerSkills.soulDoubleUp.Activated)
        {
            GRO.AT.IncrementAchievement(ACHID.SoulAchievements, 1);
            playerSkills.SoulsAcquired++;
        }
    }


    public void Reset()
    {
        Health = MaxHealth;
        
    }
}
