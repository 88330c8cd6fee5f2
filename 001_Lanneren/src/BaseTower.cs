using UnityEngine;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Shared tower behaviour: finding targets in range, the recharge cycle and the optional damage
/// pulse, all stepped by fixed-time ticks.
/// </summary>
public class BaseTower : InteractiveObject
{
    #region Public vars

    public TowerTypes towerType;
    public ProjectileTypes projectileType;
    public Transform firePoint;
    public AudioClip attackSound;
    public float attackSoundVolume;

    #endregion

    #region Protected vars

    protected TowerAttributes attributes;

    /// <summary>
    /// Counts up by Time.fixedDeltaTime each tick until it reaches totalRechargeTime, then goes
    /// back to zero after a shot.
    /// </summary>
    protected float currentRechargeTime;   // Как долго его не использовали

    protected float totalRechargeTime;     // Сколько нужно ждать, чтобы использовать ее снова

    protected int totalCost;
    
    /// <summary>
    /// Cap on targetsList; FindTargets adds mobs only while the list holds fewer than this.
    /// </summary>
    protected int numberOfTargets;
    
    protected List<Mob> targetsList;

    /// <summary>
    /// Set by FindTargets; CheckRecharge fires only when this is true and the list is not empty.
    /// </summary>
    protected bool readyToAtack;
    
    protected bool hasDamagePulse;
    /// <summary>
    /// Countdown to the next pulse, in seconds of fixed time.
    /// </summary>
    protected float damagePulseTime;
    protected DamagePulse damagePulse;

    #endregion
    
    #region Public methods

    public static readonly string TOWER_TAG = "Tower";

    public override ConstructionTypes ConstructionType
    {
        get { return ConstructionTypes.Tower; }
    }

    /* Getter/Setter */

    /// <returns>Параметры башни</returns>
    public TowerAttributes Attributes
    {
        get { return attributes; }
        private set { attributes = value; }
    }

    /// <summary>
    /// Устанавливает суммарную стоимость башни(для учета улучшений).
    /// </summary>
    public int TotalCost
    {
        get { return totalCost; }
        set
        {
            this.totalCost = value;
        }
    }

    /* event handlers */

    /// <summary>
    /// Вызывается каждый раз при спауне новой башни.
    /// </summary>
    public virtual void OnSpawn()
    {
        // A tower taken from the pool starts its recharge afresh.
        currentRechargeTime = 0f;
        GlobalManager.currentLevelController.towerList.AddLast(this);
    }

    /// <summary>
    /// Вызывается каждый раз перед удалением башни.
    /// </summary>
    public virtual void OnDespawn()
    {
        GlobalManager.currentLevelController.towerList.Remove(this);
    }

    #endregion

    #region Protected methods
    
    /// <summary>
    /// Проверяет наличие того или иного улучшения.
    /// </summary>
    protected void CheckAbilities()
    {
        // Pulse state is read from the attributes once; later changes to the attributes do not
        // reach these fields until this runs again.
        if (attributes.HasDamagePulse)
        {
            hasDamagePulse = true;
            damagePulseTime = attributes.DamagePulseTime;
            // The cast gives null when the stored ability is not a DamagePulse, and the visual
            // effect is then left unset.
            damagePulse = (attributes.Abilities[TowerAbilityTypes.DamagePulse] as DamagePulse);
            if (damagePulse != null)
            {
                damagePulse.attachTransform = transform;
                damagePulse.enabled = true;
            }
        }
    }

    /// <summary>
    /// Наносит урон по вовругу башни.
    /// </summary>
    protected void DamagePulse()
    {
        // One pulse each time the countdown reaches zero, then the countdown restarts from
        // DamagePulseTime.
        if (damagePulseTime <= 0f)
        {
            // Layer mask 1 << 10 keeps only colliders on layer 10; colliders there with no Mob
            // component are skipped.
            Collider[] mobsColliders = Physics.OverlapSphere(transform.position, attributes.DamagePulseRange, 1 << 10);
            for (int i = 0; i < mobsColliders.Length; ++i)
            {
                Mob tempMob = mobsColliders[i].GetComponent<Mob>();
                if (tempMob != null)
                {
                    tempMob.DoDamage(attributes.DamagePulseValue, attributes.damageType);
                }
            }
            damagePulseTime = attributes.DamagePulseTime;
            // damagePulse can be null when the ability was not a DamagePulse (see CheckAbilities),
            // and this call has no null check.
            damagePulse.StartEffect();
        }
        else
        {
            // Uses the fixed step, so this must run from FixedUpdate or the timing will drift.
            damagePulseTime -= Time.fixedDeltaTime;
        }
    }

    /// <summary>
    /// Проверяет статус перезарядки.
    /// </summary>
    protected virtual void CheckRecharge()
    {
        // Если перезарядка прошла, находим цель
        if (currentRechargeTime >= totalRechargeTime)
        {
            // Targets are searched only once the recharge is over, not on every tick.
            FindTargets();
            if (readyToAtack && targetsList.Count > 0)
            {
                Attack();
                // Volume is the tower's own setting scaled by the global tower sound volume, e.g.
                // 0.5 × 0.8 = 0.4.
                audio.PlayOneShot(attackSound, attackSoundVolume * SoundManager.TowerSoundVolume);
                // The recharge restarts only when a shot was fired; with no target the timer stays
                // full and the search runs again on the next tick.
                currentRechargeTime = 0f;
            }
        }
        else
        {
            currentRechargeTime += Time.fixedDeltaTime;
        }
    }

    /// <summary>
    /// Поиск цели определенного типа.
    /// </summary>
    protected void FindTargets()
    {
        // The list and the ready flag are rebuilt from scratch on every search.
        targetsList.Clear();
        readyToAtack = false;

        // Ищем мобов в лоу радиусе средствами юнити
        Collider[] mobsColliders = Physics.OverlapSphere(transform.position, attributes.attackRange, 1 << 10);
        for (int i = 0; i < mobsColliders.Length; ++i)
        {
            Mob tempMob = mobsColliders[i].GetComponent<Mob>();
            // An anti-air tower takes flying mobs only, the others ground mobs only.
            if (tempMob != null && attributes.AirTower == tempMob.isAir)
            {
                // Если недостаточное кол-во, то добавляем мобов в массив целей
                if (numberOfTargets > targetsList.Count)
                {
                    targetsList.Add(tempMob);
                    readyToAtack = true;
                }
                // Если достаточно, то ищем цель лучшую, чем худшая в нашем массиве
                else if (numberOfTargets == targetsList.Count)
                {
                    // With a full list the tower counts as ready unless the first kept target has
                    // left the attack range.
                    readyToAtack = true;

                    List<MobSearchPair> mobsInRadius = new List<MobSearchPair>();

                    // Заполняем наш вспомогательный список
                    for (int j = 0; j < targetsList.Count; ++j)
                    {
                        mobsInRadius.Add(new MobSearchPair((targetsList[j].transform.position - transform.position).sqrMagnitude, targetsList[j]));
                    }

                    // Проверяем на непревышение радиуса атаки
                    if (mobsInRadius[0].sqrDistToTower <= attributes.SqrAttackRange)
                    {
                        MobSearchPair worstMob = mobsInRadius[0];
                        for (int k = 0; k < mobsInRadius.Count; ++k)
                        {
                            // и если есть хуже цель, то заменяем ее в нашей таблице
                            if (worstMob.mob.SqrDistanceToEnd < mobsInRadius[k].mob.SqrDistanceToEnd)
                            {
                                worstMob = mobsInRadius[k];
                            }
                        }
                        // Если в колизиях есть мобы дальше чем в нашей таблице, заменяем на тех, кто ближе
                        if (worstMob.sqrDistToTower > (tempMob.transform.position - transform.position).sqrMagnitude)
                        {
                            // И удаляем худшего моба из таблицы
                            for (int j = 0; j < mobsInRadius.Count; ++j)
                            {
                                // Instance IDs are compared, so every slot holding that same mob
                                // is replaced.
                                if (worstMob.mob.GetInstanceID() == targetsList[j].GetInstanceID())
                                    targetsList[j] = tempMob;
                            }
                            
                        }
                    }
                    else
                    {
                        readyToAtack = false;
                    }
                    // This list is rebuilt on every pass, so sorting it has no effect on the
                    // targets.
                    mobsInRadius.Sort();
                }
            }
        }
    }

    /// <summary>
    /// The default shot: a projectile of projectileType from firePoint at each target, with the
    /// tower's damage.
    /// </summary>
    protected virtual void Attack()
    {
        for (int i = 0; i < targetsList.Count; ++i)
        {
            Projectile projectile = PoolManager.Spawn(projectileType);
            projectile.transform.position = firePoint.position;
            projectile.transform.rotation = firePoint.rotation;
            projectile.parentTower = this;
            projectile.target = targetsList[i];
        }
    }

    #endregion
    
    #region Unity methods
    
    /// <summary>
    /// Описывает действия при старте башни.
    /// </summary>
    protected virtual void Awake()
    {
        // Each tower gets its own copy of its type's attributes (written to XML and read back),
        // with the upgrades bought in the profile applied.
        XmlNode towerNode = Common.CreateNode(new XmlDocument(), "Tower");
        TowerManager.GetAttributes(towerType).WriteToXml(towerNode);
        attributes = new TowerAttributes();
        attributes.ReadFromXML(towerNode);
        foreach (KeyValuePair<TowerUpgradeTypes, int> boughtUpgrade in Profile.Current.towerUpgrades)
        {
            Dictionary<int, TowerUpgrade> upgrades = UpgradeManager.GetTowerUpgrades(boughtUpgrade.Key);
            for (int level = 1; level <= boughtUpgrade.Value; ++level)
            {
                if (upgrades[level].towers.Contains(towerType))
                {
                    attributes.Upgrade(upgrades[level]);
                }
            }
        }
        numberOfTargets = 1;
        totalRechargeTime = attributes.rateOfFire;
        targetsList = new List<Mob>();
        CheckAbilities();
    }

    /// <summary>
    /// Описывает действия при обновлении состояния башни.
    /// </summary>
    protected virtual void FixedUpdate()
    {
        CheckRecharge();
        if (hasDamagePulse)
        {
            DamagePulse();
        }
    }
    
    #endregion
}
