/*
 * Runs the auto-battling player. The Attack coroutine keeps choosing the nearest Enemy-tagged
 * object, walks to it and plays swing animations, and the animation's hit event calls
 * AttackDamage, which damages enemies in reach. Damage and Die handle incoming hits and branch on
 * DataManager.Instance.ModeNumber. After a field death the mine worker carries the body, and
 * reaching Exit triggers ReStart. The HP bar and name label are created in Start and placed in
 * screen space in every LateUpdate. The animation helpers map the actor's main weapon type to clip
 * names.
 */
using Tallelio;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerMoveNew : MonoBehaviour, IAnimEventListener
{
    //===Adventure Character===

    public DevCharacter actor;
    /// <summary>
    /// Remembers the last clip family, so Walk is started once per approach instead of on every
    /// loop pass.
    /// </summary>
    private ANIM m_last_anim;

    private enum ANIM
    {
        NONE,
        WALK,
        ATTACK,
        DAMAGE,
        DEATH,
    }

    //====================
    public GameObject[] EnemySet;
    /// <summary>
    /// Serves as a search marker: each search starts it at the GameManager object and replaces it
    /// with any enemy that is at least as close.
    /// </summary>
    public GameObject Target;
    public GameObject gameManager;
    public GameObject playerImage;

    public GameObject HUD_barPrefab;
    protected GameObject playerHPBar;

    public GameObject Info_Prefab;
    protected GameObject playerInfo;

    public GameObject ShieldBlock;
    public GameObject DamageText_Prefab;

    public GameObject MineWorker;
    public GameObject Exit;
    public GameObject TopChallengeResult;

    /// <summary>
    /// True while the Attack coroutine runs. Attack_Start checks it so that a second loop is not
    /// started.
    /// </summary>
    public bool Attack_CoOn;

    void Start()
    {

        gameManager = GameObject.FindGameObjectWithTag("GameManager");
        // Both HUD objects are created once here. LateUpdate moves them to screen coordinates on
        // every frame.
        playerHPBar = Instantiate(HUD_barPrefab, transform.position + new Vector3(0, 0.3f, 0), Quaternion.Euler(0f, 0f, 0f));
        playerInfo = Instantiate(Info_Prefab, transform.position + new Vector3(0, -0.5f, 0), Quaternion.Euler(0f, 0f, 0f));
        // Started by name so that Attack_Start can start it the same way after a restart.
        StartCoroutine("Attack");

        weaponChange();
    }

    //==========Adventure Character========

    public void Attack1()
    {
        // Bow has no attack clip of its own here and uses the melee attack. MELEE and unknown
        // weapon types share the default branch.
        switch (actor.main_weapon_type)
        {
            case PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_melee_attack1", false);
                break;
            case PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_attack1", false);
                break;
            case PACKAGE_TYPE.WEAPON_MELEE:
            default:
                actor.PlayAnimation("anim_melee_attack1", false);
                break;
        }
    }

    public void Attack2()
    {
        switch (actor.main_weapon_type)
        {
            case PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_melee_attack2", true);
                break;
            case PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_attack2", true);
                break;
            case PACKAGE_TYPE.WEAPON_MELEE:
            default:
                actor.PlayAnimation("anim_melee_attack2", true);
                break;
        }
    }

    public void Stab()
    {
        actor.PlayAnimation("anim_melee_stab", true);
    }

    public void Casting()
    {
        actor.PlayAnimation("anim_staff_casting", true);
    }

    public void Damage()
    {
        switch (actor.main_weapon_type)
        {
            case PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_bow_damage", true);
                break;
            case PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_damage", true);
                break;
            case PACKAGE_TYPE.WEAPON_MELEE:
            default:
                actor.PlayAnimation("anim_melee_damage", true);
                break;
        }
    }

    public void Death()
    {
        actor.PlayAnimation("anim_death1", true);
    }


    public void Idle()
    {
        switch (actor.main_weapon_type)
        {
            case PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_bow_idle", false);
                break;
            case PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_idle", false);
                break;
            case PACKAGE_TYPE.WEAPON_MELEE:
            default:
                actor.PlayAnimation("anim_melee_idle", false);
                break;
        }
    }

    public void Jump()
    {
        switch (actor.main_weapon_type)
        {
            case PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_bow_jump", true);
                break;
            case PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_jump", true);
                break;
            case PACKAGE_TYPE.WEAPON_MELEE:
            default:
                actor.PlayAnimation("anim_melee_jump", true);
                break;
        }
    }

    public void Walk()
    {
        switch (actor.main_weapon_type)
        {
            case PACKAGE_TYPE.WEAPON_BOW:
                actor.PlayAnimation("anim_bow_walk", false);
                break;
            case PACKAGE_TYPE.WEAPON_STAFF:
                actor.PlayAnimation("anim_staff_walk", false);
                break;
            case PACKAGE_TYPE.WEAPON_MELEE:
            default:
                actor.PlayAnimation("anim_melee_walk", false);
                break;
        }
    }


    //======================================
    

    private IEnumerator Attack()
    {
        Attack_CoOn = true;
        // In this do-while, the body runs at least once even if the player is already dead. The
        // loop ends only when player_die or player_TopDie is true after a pass.
        do
        {
            // FindGameObjectsWithTag returns an empty array when nothing matches, so with no
            // enemies Target stays the GameManager object.
            EnemySet = GameObject.FindGameObjectsWithTag("Enemy");
            Target = GameObject.FindGameObjectWithTag("GameManager");

            if (EnemySet != null)
            {



                if (Target.tag == "GameManager")
                {

                    // distance3 is recomputed from the current Target on each pass, so this ends
                    // on the nearest enemy, and ties go to the later index. Example: manager at
                    // 3.0 and enemies at 1.0, 0.4 and 0.7 give Target 1.0, then 0.4, and it stays
                    // at 0.4. If the manager is nearer than every enemy, it stays the Target.
                    for (int i = 0; i < EnemySet.Length; i++)
                    {
                        float distance2 = Vector2.Distance(gameObject.transform.position, EnemySet[i].transform.position);
                        float distance3 = Vector2.Distance(gameObject.transform.position, Target.transform.position);

                        if (distance2 <= distance3)
                        {
                            Target = EnemySet[i];
                        }
                    }

                }

                Vector2 dir = Target.transform.position - transform.position;

                if (dir.x < 0)
                {
                    transform.rotation = Quaternion.Euler(0, 180, 0);
                }
                else
                {
                    transform.rotation = Quaternion.Euler(0, 0, 0);
                }

                float distance = Vector2.Distance(gameObject.transform.position, Target.transform.position);

                // The player walks only toward a real enemy more than 0.5 units away. With no
                // enemy it stands still, facing the manager object.
                if (Target.tag != "GameManager" && distance > 0.5f)
                {
                    if (m_last_anim != ANIM.WALK)
                    {
                        Walk();
                        m_last_anim = ANIM.WALK;
                    }
                    transform.Translate(dir.normalized * DataManager.Instance.playerMoveSpeed * Time.deltaTime, Space.World);
                }
                // Within 0.5 units, each enemy in reach on the side the player faces triggers a
                // sound and an attack clip. Only the animation plays here; the damage comes later
                // from OnAnimation_Hitting.
                if (distance <= 0.5f)
                {
                    for (int i = 0; i < EnemySet.Length; i++)
                    {
                        if (EnemySet[i] != null)
                        {

                            float distance2 = Vector2.Distance(gameObject.transform.position, EnemySet[i].transform.position);

                            if (distance2 <= 0.5f)
                            {

                                if (dir.x >= 0)
                                {
                                    if ((EnemySet[i].transform.position - transform.position).x >= 0)
                                    {
                                        transform.rotation = Quaternion.Euler(0, 0, 0);

                                        SoundManager.Instance.PlaySound("sword"); //공격사운드

                                        // Random.Range(0, 3) returns 0, 1 or 2, so Attack1 plays
                                        // two times in three and Attack2 one time in three.
                                        if(Random.Range(0, 3) != 0)
                                        {
                                            Attack1();
                                        }
                                        else
                                        {
                                            Attack2();
                                        }
                                        m_last_anim = ANIM.ATTACK;
                                        
                                    }
                                }
                                else if (dir.x < 0)
                                {
                                    if ((EnemySet[i].transform.position - transform.position).x < 0)
                                    {
                                        transform.rotation = Quaternion.Euler(0, 180, 0);

                                        SoundManager.Instance.PlaySound("sword"); //공격사운드

                                        if (Random.Range(0, 3) != 0)
                                        {
                                            Attack1();
                                        }
                                        else
                                        {
                                            Attack2();
                                        }
                                        m_last_anim = ANIM.ATTACK;
                                        
                                    }
                                }
                            }
                        }
                    }
                    // After a swing the loop waits attackSpeed seconds and then the 0.01 s below
                    // as well, so the pause between swings is attackSpeed plus 0.01 s.
                    yield return new WaitForSeconds(DataManager.Instance.attackSpeed);
                }
                // Yielding on every pass lets the walk advance one step per resume. Without it the
                // loop would never return control while walking.
                yield return new WaitForSeconds(0.01f);
            }
        } while (DataManager.Instance.player_die == false && DataManager.Instance.player_TopDie == false);

        // Cleared so that Attack_Start can start the loop again after a death or a tower failure.
        Attack_CoOn = false;
    }

    // The attack animation's hit frame lands the swing.
    public void OnAnimation_Hitting(int _index)
    {
        AttackDamage();
    }

    public void OnAnimation_AttackMove()
    {
    }

    /// <summary>
    /// Repeats the targeting from Attack at the hit moment, so an enemy that has left reach or
    /// moved behind the player between swing and hit takes no damage.
    /// </summary>
    public void AttackDamage() //칼 휘두를때 데미지 주기 
    {
        EnemySet = GameObject.FindGameObjectsWithTag("Enemy");
        Target = GameObject.FindGameObjectWithTag("GameManager");

        if (EnemySet != null)
        {



            if (Target.tag == "GameManager")
            {

                for (int i = 0; i < EnemySet.Length; i++)
                {
                    float distance2 = Vector2.Distance(gameObject.transform.position, EnemySet[i].transform.position);
                    float distance3 = Vector2.Distance(gameObject.transform.position, Target.transform.position);

                    if (distance2 <= distance3)
                    {
                        Target = EnemySet[i];
                    }
                }

            }

            Vector2 dir = Target.transform.position - transform.position;

            if (dir.x < 0)
            {
                transform.rotation = Quaternion.Euler(0, 180, 0);
            }
            else
            {
                transform.rotation = Quaternion.Euler(0, 0, 0);
            }

            float distance = Vector2.Distance(gameObject.transform.position, Target.transform.position);


            // Every enemy within 0.5 units on the side the player faces gets EnemyFSM.Damage, so
            // one swing can hit several enemies. Each Enemy-tagged object needs an EnemyFSM
            // component.
            if (distance <= 0.5f)
            {
                for (int i = 0; i < EnemySet.Length; i++)
                {
                    if (EnemySet[i] != null)
                    {
                        float distance2 = Vector2.Distance(gameObject.transform.position, EnemySet[i].transform.position);

                        if (distance2 <= 0.5f)
                        {
                            if (dir.x >= 0)
                            {
                                if ((EnemySet[i].transform.position - transform.position).x >= 0)
                                {
                                    transform.rotation = Quaternion.Euler(0, 0, 0);

                                    EnemySet[i].GetComponent<EnemyFSM>().Damage();
                                }
                            }
                            else if (dir.x < 0)
                            {
                                if ((EnemySet[i].transform.position - transform.position).x < 0)
                                {
                                    transform.rotation = Quaternion.Euler(0, 180, 0);

                                    EnemySet[i].GetComponent<EnemyFSM>().Damage();
                                }
                            }
                        }
                    }
                }
            }
        }
    }



    void Update()
    {
        // HUD values are read from DataManager on every frame, so changes to HP, level or name by
        // other scripts show up without notifying this class.
        playerHPBar.GetComponent<Hpbar>().HP(DataManager.Instance.max_hp, DataManager.Instance.playerCurrent_hp);
        playerInfo.GetComponent<InfoText>().Text("Lv " + DataManager.Instance.playerLevel + " " + DataManager.Instance.playerName);

        if (DataManager.Instance.player_die == false)
        {
            // Position is clamped to x in [-2.6, 2.6] and y in [2.0, 3.2] only while the player is
            // alive, so the dead body can be carried outside this area toward Exit.
            Vector3 wallMin = new Vector3(-2.6f, 2.0f, 0);
            Vector3 wallMax = new Vector3(2.6f, 3.2f, 0.0f);
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, wallMin.x, wallMax.x), Mathf.Clamp(transform.position.y, wallMin.y, wallMax.y), transform.position.z);
        }
    }

    private void LateUpdate()
    {
        // The HUD objects are placed at screen pixel positions, using the same offsets as in
        // Start.
        playerHPBar.transform.position = Camera.main.WorldToScreenPoint(gameObject.transform.position + new Vector3(0, 0.3f, 0));
        playerInfo.transform.position = Camera.main.WorldToScreenPoint(gameObject.transform.position + new Vector3(0, -0.5f, 0));

        if(DataManager.Instance.player_die == true) //죽어도 광부의 곁으로 이동
        {
            float distance = Vector2.Distance(gameObject.transform.position, MineWorker.transform.position);
            // Once the worker is within 0.2 units, the player is snapped to it on every frame, so
            // the body follows the worker toward Exit.
            if (distance < 0.2f)
            {
                gameObject.transform.position = MineWorker.transform.position;
            }
        }

        // This check runs whether the player is alive or dead. Within 0.2 units of Exit, ReStart
        // is called.
        float distance2 = Vector2.Distance(gameObject.transform.position, Exit.transform.position);
        if (distance2 < 0.2f)
        {
            ReStart();
        }

    }


    //데미지 적용
    public void Damage(GameObject Enemy)
    {
        // Dodge chance is (playerLevel + miss + 50 - enemyLevel) / 500. For example, level 10,
        // miss 5 and enemy level 15 give 50/500 = 10%. If the dodge fails, crit chance is
        // (enemyLevel + enemyCritical_per + 50 - playerLevel) / 1200, for example 60/1200 = 5%. A
        // crit doubles enemyAttack before defense is subtracted.
        float damage = 0;

        // 회피 계산
        if (Random.Range(0f, 1f) < (DataManager.Instance.playerLevel + DataManager.Instance.miss + 50 - Enemy.GetComponent<EnemyFSM>().enemyLevel) / 500f)
        {
            // A dodge leaves damage at 0. That value passes the damage < 0 check below, so it
            // subtracts nothing, shows a 0 text and does not show the shield.
            damage = 0;
        }
        // 치명타
        else if (Random.Range(0f, 1f) < (Enemy.GetComponent<EnemyFSM>().enemyLevel + Enemy.GetComponent<EnemyFSM>().enemyCritical_per + 50 - DataManager.Instance.playerLevel) / 1200f)
        {
            SoundManager.Instance.PlaySound("hit");
            SoundManager.Instance.PlaySound("hit");
            damage = (Enemy.GetComponent<EnemyFSM>().enemyAttack * 2) - DataManager.Instance.defense;
        }
        // 일반 계산
        else
        {

            SoundManager.Instance.PlaySound("hit");
            damage = Enemy.GetComponent<EnemyFSM>().enemyAttack - DataManager.Instance.defense;

        }

        // When defense exceeds the attack, the shield shows for 0.3 s until Block hides it. The
        // text shows -1 and HP is not changed.
        if (damage < 0)
        {
            ShieldBlock.SetActive(true);
            Invoke("Block", 0.3f);
            damage = -1;
        }
        else
        {
            DataManager.Instance.playerCurrent_hp -= damage;
        }


        //데미지 텍스트 관련
        GameObject damageText = Instantiate(DamageText_Prefab, Camera.main.WorldToScreenPoint(gameObject.transform.position + new Vector3(0, 0.5f, 0)),
        Quaternion.Euler(new Vector3(0f, 0f, 0f)));
        damageText.GetComponent<Text>().color = new Vector4(255, 255, 0, 255);
        damageText.GetComponent<Damage_Text>().Text(damage);
        m_last_anim = ANIM.DAMAGE;
        // The text object is removed after one second, whatever its motion.
        Destroy(damageText, 1.0f);

        // Any hit that leaves HP at or below zero, including a crit, goes to Die, which then
        // branches on the mode.
        if (DataManager.Instance.playerCurrent_hp <= 0)
        {
            Die();
        }

    }

    public void Block()
    {
        ShieldBlock.SetActive(false);
    }

    /// <summary>
    /// Mode 0 marks the player dead, which ends the Attack loop and sends the mine worker out. Mode
    /// 1 refills HP and returns to field mode without a death. Modes 2 and 3 set player_TopDie and
    /// open the result panel after 2 s. Any other ModeNumber does nothing.
    /// </summary>
    public void Die()
    {
        if (DataManager.Instance.ModeNumber == 0)
        {
            SoundManager.Instance.StopSound("BGM");
            DataManager.Instance.player_die = true;
            Death();
            m_last_anim = ANIM.DEATH;
            // Each field death adds the current level to playerTotalLevel.
            DataManager.Instance.playerTotalLevel += DataManager.Instance.playerLevel;
            DataManager.Instance.MessageBox("용사가 죽었습니다.\n장비강화나 상점을 통해 더 강해지세요!");
        }
        else if (DataManager.Instance.ModeNumber == 1)
        {
            DataManager.Instance.InfoMessage("당신의 능력은 여기까지 입니다. 다시 도전하세요.");
            DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
            gameManager.GetComponent<ModeButton>().fieldReid_Button();
        }
        else if (DataManager.Instance.ModeNumber == 2)
        {
            DataManager.Instance.player_TopDie = true;
            Death();
            m_last_anim = ANIM.DEATH;
            DataManager.Instance.InfoMessage("당신의 능력은 여기까지 입니다. 다시 도전하세요.");
            Invoke("TopChallengeResult_Open", 2f);
        }
        else if (DataManager.Instance.ModeNumber == 3)
        {
            DataManager.Instance.player_TopDie = true;
            Death();
            m_last_anim = ANIM.DEATH;
            DataManager.Instance.InfoMessage("당신의 능력은 여기까지 입니다. 다시 도전하세요.");
            Invoke("TopChallengeResult_Open", 2f);
        }
        
    }

    /// <summary>
    /// Die calls this by name through Invoke, so renaming it stops the delayed call.
    /// </summary>
    public void TopChallengeResult_Open()
    {
        DataManager.Instance.player_TopDie = true;
        TopChallengeResult.SetActive(true);
    }

    /// <summary>
    /// HP is refilled here and again inside fieldReid_Button after StatCalculation.
    /// </summary>
    public void Go_FieldReid()
    {
        DataManager.Instance.playerCurrent_hp = DataManager.Instance.max_hp;
        gameManager.GetComponent<ModeButton>().fieldReid_Button();
    }

    /// <summary>
    /// LateUpdate calls this on every frame the player is within 0.2 units of Exit. It clears the
    /// scene, resets the name, both stage counters and the base stats, then starts the game and
    /// resets the character.
    /// </summary>
    private void ReStart() // Die된 이후 
    {
        gameManager.GetComponent<GameManager>().Clear();
        Idle();
        DataManager.Instance.playerName = string.Empty;
        DataManager.Instance.stageFirst = 1;
        DataManager.Instance.stageSecond = 1;
        DataManager.Instance.PlayerStatStart();
        gameManager.GetComponent<GameManager>().GameStart();
        gameManager.GetComponent<GameManager>().CharacterSetting();
        weaponChange();
        // Called by name with a one-second delay. Attack_Start does nothing if the loop is still
        // running.
        Invoke("Attack_Start", 1f);
    }

    public void Attack_Start()
    {
        if(Attack_CoOn == false)
        {
            StartCoroutine("Attack");
        }
       
    }
    public void weaponChange()
    {
    }

    //===================
}
