using Lanneren.Mobarena;
using UnityEngine;

/// <summary>
/// An attacker walking its track from waypoint to waypoint at its speed.
/// </summary>
public class Mob : MonoBehaviour
{
    public MobTypes mobType;
    public float maxHealth;
    public float speed;
    public ArmorTypes armorType;
    /// <summary>
    /// Gold paid when the mob is killed.
    /// </summary>
    public int gold;
    /// <summary>
    /// Health taken when the mob reaches the goal.
    /// </summary>
    public int damage = 1;
    public bool isBoss;
    public MobHealthBar healthBar;

    [System.NonSerialized] public bool isAir;
    [System.NonSerialized] public int waveIndex;
    /// <summary>
    /// Times the mob went back to the pool (died, reached the goal).
    /// </summary>
    [System.NonSerialized] public int despawnCount;

    private float health;
    private Track track;
    private bool canSwim;

    public bool CanSwim
    {
        get { return canSwim; }
    }

    public float Health
    {
        get { return health; }
    }

    /// <summary>
    /// Squared length of the way still to walk to the goal.
    /// </summary>
    public float SqrDistanceToEnd
    {
        get
        {
            if (track == null)
            {
                return 0f;
            }
            float _distance = (track.endWaypoint.position - transform.position).magnitude + track.endWaypoint.distanceToEnd;
            return _distance * _distance;
        }
    }

    public void StartAt(Waypoint aWaypoint)
    {
        health = maxHealth;
        transform.position = aWaypoint.position;
        track = aWaypoint.NextTrack(this, null);
        if (healthBar != null)
        {
            healthBar.SetTarget(this);
        }
    }

    /// <summary>
    /// The damage is scaled by the damage table for the mob's armour.
    /// </summary>
    public void DoDamage(float aDamage, DamageTypes aDamageType)
    {
        if (health <= 0f)
        {
            return;
        }
        health -= aDamage * DamageManager.GetDamageMultiplier(aDamageType, armorType);
        if (healthBar != null)
        {
            healthBar.Value = health / maxHealth;
        }
        if (health <= 0f)
        {
            GlobalManager.currentLevelController.RemoveMob(this, true);
        }
    }

    private void Awake()
    {
        isAir = GetComponent<Flying>() != null;
        canSwim = GetComponent<Swimming>() != null;
    }

    private void OnDisable()
    {
        ++despawnCount;
    }

    private void FixedUpdate()
    {
        if (track == null)
        {
            return;
        }
        Vector3 _target = track.endWaypoint.position;
        float _step = speed * Time.fixedDeltaTime;
        Vector3 _way = _target - transform.position;
        if (_way.magnitude > _step)
        {
            transform.position += _way.normalized * _step;
            return;
        }
        transform.position = _target;
        Track _fromTrack = track;
        track = null;
        _fromTrack.endWaypoint.PerformActions(this);
        if (gameObject.activeSelf)
        {
            track = _fromTrack.endWaypoint.NextTrack(this, _fromTrack);
        }
    }
}
