/*
 * Shared behaviour for enemies. Start pulls the player, counters and scene scripts from the
 * GlobalReferenceobject, and Update turns the enemy's own health, the player's health and StateIn
 * into an EnemyAnimated state each frame. Die or FireDie carry out a kill: they clear the player's
 * idle flag, activate the blood rush counter, spawn a soul, bump the kill counter, add score by
 * EnemyName, then disable the enemy and move it under the destroy pool. Start must run before
 * Update or Die, since those use fields it fills.
 */
using System.Collections.Generic;
using UnityEngine;
public class BaseAI : MonoBehaviour {
    public GlobalReferenceobject GRO;
    public SpecialSliderTriggers sst;

    [Header("Pop Off Related")]
    public List<GameObject> DamageParticles;
    public GameObject BloodPool;
    public GameObject BloodPool2, HeadBit, LeftArmBit, RightArmBit, LeftLegBit, RightLegBit;
    public GameObject soul;
    public GameObject Player;
    public PlayerStatHolder psh;
    public RageModeBehaviour rgb;
    public AnimatedTexture at;
    public GlobalHolder gh;
    public PlayerControls pc;
    public CameraScripts cs;
    public BuildingScripts buildScripts;
    public int HealthLeft;
    public float HealthDamageLeft;
    public List<GameObject> fireDeath;
    public int DamageDealing;
    public string StateIn;
    public string EnemyName;
    public Transform HeadT, BodyT, LeftLT, RightLT, LeftAT, RightAT, RightFoot;
    public AudioClip DieAudio;
    public EnemyAnimated texture;
    private BloodrushCounter bloodCounter;
    private KillCounter killCounter;
    private CollectorGUI colGUI;

    public bool Attacking, collidingWithEnemy;

    public bool hasAttacked, shouldAttack;

    public ColliderScript colScript;
    // Use this for initialization
    public virtual void Start () {
        Player = GRO.PlayerObject;
        psh = GRO.psh;
        pc = GRO.pc;
        at = GRO.PlayerAnimatedTexture;
        texture = GetComponent<EnemyAnimated>();
        rgb = GRO.RageModeBehaviour;
        
        buildScripts = GRO.BackgroundBuildingScripts;
        bloodCounter = GRO.BloodRushCounter;
        killCounter = GRO.KillCounter;
        colGUI = GRO.CollectorGUI;
        // Throws if the enemy has no child named OuterCollider, since Find then returns null.
        colScript = transform.Find("OuterCollider").GetComponent<ColliderScript>();
    }
    /// <summary>
    /// Refreshes only the three private counters from GRO and leaves the other references that
    /// Start sets untouched.
    /// </summary>
    public virtual void StartUpate()
    {
        bloodCounter = GRO.BloodRushCounter;
        killCounter = GRO.KillCounter;
        colGUI = GRO.CollectorGUI;

    }
    // Update is called once per frame
    public virtual void Update () {
        // The checks run in priority order: own death first, then the player's death, then a
        // running damage timer, and only then StateIn; the first match wins each frame.
        if(HealthLeft <= 0)
        {
            StateIn = "Dying";
            Die();
        }
        else if(psh.Health <= 0)
        {
            // The state test makes the victory pose start only once, so later frames skip the
            // reseed and keep the random timer running.
            if (texture.state != "Victory")
            {
                texture.state = "Victory";
                Random.seed = (int)Time.timeSinceLevelLoad + Random.Range(0, 2147482647);
                texture.timerAt = Random.Range(0, texture.maxTimer);
            }
        }
        else if (HealthDamageLeft > 0)
        {
            // HealthDamageLeft is a countdown in seconds, and while it stays positive the damage
            // animation is held at its first frame.
            HealthDamageLeft -= Time.deltaTime;
            texture.state = "Damage";
            texture.animationAt = 0;
        }
        else
        {
            // for enemy being hit
            // for enemy attacking
            switch(StateIn)
            {
                case "Idle":
                    texture.state = "Idle";
                    break;
                case "Attacking":
                    texture.state = "Slash";
                    break;
                case "Dying":
                    Die();
                    break;
                case "Moving":
                    texture.state = "Moving";
                    break;
            }
        }

    }
    void OnCollisionEnter(Collision other)
    {
        
    }
    void OnTriggerExit(Collider other)
    {
        // Leaving the trigger of the BASH-tagged object clears the player's idle flag.
        if(other.tag == "BASH")
        {
            pc.Idle = false;
        }
    }

    public virtual void Die()
    {
            // A kill made while the player's animation is Burst Uppercut counts toward the
            // shoryuken tally.
            if (GRO.PlayerAnimatedTexture.state == "Burst Uppercut")
        {
            GRO.SST.IncrementShoryuken();
        }

        pc.Idle = false;
        bloodCounter.Activate = true;
        if(soul != null)
        {

            GameObject tempY = Instantiate(soul);
            tempY.SetActive(true);
            tempY.transform.position = new Vector3(transform.position.x + 3f, transform.position.y, transform.position.z);
        }
        
        rgb.killsInARow += 1;
        buildScripts.Stop = false;
        killCounter.Increment = true;

        Vector2 pos = new Vector2(Camera.main.WorldToScreenPoint(transform.position).x, Screen.height - Camera.main.WorldToScreenPoint(transform.position).y);

        // Score index by name is Pikeman 0, Archer 1, Mage 2, Knight 3, as PlayerStatHolder.AddScore
        // counts them. Any other name awards no score.
        if (EnemyName == "Pikeman")
        {
            GRO.psh.AddScore(0);
        }
        else if (EnemyName == "Archer")
        {
            GRO.psh.AddScore(1);
        }
        else if (EnemyName == "Knight")
        {
            GRO.psh.AddScore(3);
        }
        else if (EnemyName == "Mage")
        {
            GRO.psh.AddScore(2);
        }




        if (HeadBit != null)
        {
            HeadBit.SetActive(true);
            HeadBit.transform.position = HeadT.position;
            // Unparenting each body part keeps it in the scene after the enemy object is
            // deactivated below; each assigned bit needs its matching transform, or the position
            // copy throws.
            HeadBit.transform.parent = null;
        }
        if (LeftArmBit != null)
        {
            LeftArmBit.SetActive(true);
            LeftArmBit.transform.position = LeftAT.position;
            LeftArmBit.transform.parent = null;
        }
        if (RightArmBit != null)
        {
            RightArmBit.SetActive(true);
            RightArmBit.transform.position = RightAT.position;
            RightArmBit.transform.parent = null;
        }
        if (LeftLegBit != null)
        {
            LeftLegBit.SetActive(true);
            LeftLegBit.transform.position = LeftLT.position;
            LeftLegBit.transform.parent = null;
        }
        if (RightLegBit != null)
        {
            RightLegBit.SetActive(true);
            RightLegBit.transform.position = RightLT.position;
            RightLegBit.transform.parent = null;
        }
        

        // The enemy is disabled and parked under the destroy pool rather than destroyed.
        gameObject.SetActive(false);
        gameObject.transform.parent = GRO.DestroyPool.transform;

        // Every kill by this path resets the global time scale to normal speed.
        Time.timeScale = 1f;
    }
    public virtual void FireDie()
    {
        GRO.SST.IncrementCountRoasty();
        // Falls back to GRO's controls while pc is still null, as it is before Start has run.
        if (pc != null)
        {
            pc.Idle = false;
        }
        else
        {
            GRO.pc.Idle = false;
        }
        
        GRO.BloodRushCounter.Activate = true;
        if (soul != null)
        {

            GameObject tempY = Instantiate(soul);
            tempY.SetActive(true);
            tempY.transform.position = new Vector3(transform.position.x + 3f, transform.position.y, transform.position.z);
        }
        
        GRO.BackgroundBuildingScripts.Stop = false;
        int collected = 0;
        // Any exception from setting the kill counter, such as a null killCounter, is swallowed so
        // the rest of the death still runs.
        try
        {
            killCounter.Increment = true;
        }
        catch (System.Exception)
        {
        }
        Vector2 pos = new Vector2(Camera.main.WorldToScreenPoint(transform.position).x, Screen.height - Camera.main.WorldToScreenPoint(transform.position).y);

        if (EnemyName == "Pikeman")
        {
            GRO.psh.AddScore(0);
        }
        else if (EnemyName == "Archer")
        {
            GRO.psh.AddScore(1);
        }
        else if (EnemyName == "Knight")
        {
            GRO.psh.AddScore(3);
        }
        else if (EnemyName == "Mage")
        {
            GRO.psh.AddScore(2);
        }

        // collected is not changed above, so this branch runs and picks one fireDeath prefab at
        // random; Random.Range's exclusive upper bound keeps the index inside the list.
        if (collected == 0)
        {
            // Seeding from whole seconds since the level loaded makes deaths within the same
            // second pick the same particle.
            Random.seed = (int) Time.timeSinceLevelLoad;
            GameObject tempParticle = Instantiate(fireDeath[Random.Range(0,fireDeath.Count)]);
            tempParticle.transform.position = this.transform.position;
            tempParticle.SetActive(true);
        }
        

        gameObject.SetActive(false);
        gameObject.transform.parent = GRO.DestroyPool.transform;

    }
        /// <summary>
        /// This is the lower-root launch angle with g = -9, returned as radians times -100. For
        /// x=10, y=0, speed 10 it gives sqrt(1900)=43.59, a tangent of 56.41/-90, so about 56. An
        /// out-of-reach target makes the root negative and gives NaN.
        /// </summary>
        public float CaluclateAngleOfTrajection(Vector3 fromPos, Vector3 TargetPos, float FireSpeed)
    {
        float AngleInRadians = 0;
        float g = -9;
        float numerator = 0;
        float x = TargetPos.x - fromPos.x;
        float speedSquared = FireSpeed * FireSpeed;
        float speedToFour = FireSpeed * FireSpeed * FireSpeed * FireSpeed;
        //h in the formula  
        float y = TargetPos.y - fromPos.y;
        float xSquared = x * x;
        numerator = speedSquared - Mathf.Sqrt(speedToFour - g * (g * xSquared + 2 * y * speedSquared));

        float gTimesX = g * x;
        float tangent = numerator / gTimesX;
        AngleInRadians = Mathf.Atan(tangent);
        return AngleInRadians * -100;
    }


    public float CalculateParabola(Vector3 TargetPos)
    {
        // The horizontal term is a fifth of the 2D distance to the target, and z is ignored.
        float displacementX = Vector2.Distance(new Vector2(TargetPos.x, TargetPos.y), new Vector2(transform.position.x, transform.position.y)) * 0.2f;
        float gravity = -9.8f;
        // Mathf.Sin takes radians, so this is the sine of 80 radians, about -0.994, and dividing
        // the negative gravity term by it leaves a positive value under the root. For example, a
        // target 10 units away gives 2, then -19.6 / -0.994 = 19.7, whose root 4.44 is returned as
        // 444.
        float sineInput = Mathf.Sin(80f);
        float heightNumerator = gravity * displacementX;
        float finalInput = heightNumerator / sineInput;


        return Mathf.Sqrt(finalInput) * 100;
    }

    public void SpawnBlood()
    {
        // An empty list spawns nothing; otherwise one random particle is enabled and restarted,
        // even if it is already active.
        if(DamageParticles.Count > 0)
        {
            int index = Random.Range(0, DamageParticles.Count);
            DamageParticles[index].SetActive(true);
            DamageParticles[index].GetComponent<AnimatedParticle>().ReProcess();
        }
    }
}
