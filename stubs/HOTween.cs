// Stand-in of Holoville.HOTween (stubs/): small working tween engine written from the game's calls, ticking on EngineHost.onUpdate.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
    public enum EaseType
    {
        Linear, EaseInSine, EaseOutSine, EaseInOutSine, EaseInQuad, EaseOutQuad, EaseInOutQuad, EaseInCubic, EaseOutCubic, EaseInOutCubic,
        EaseInBack, EaseOutBack, EaseInOutBack, EaseInElastic, EaseOutElastic, EaseInOutElastic, EaseInBounce, EaseOutBounce, EaseInOutBounce
    }

    public enum LoopType { Restart, Yoyo, Incremental }

    public enum UpdateType { Update, LateUpdate, FixedUpdate, TimeScaleIndependentUpdate }

    public class TweenDelegate
    {
        public delegate void TweenCallback();
    }

    public class TweenParms
    {
        internal class PropData
        {
            public string name;
            public object value;
            public bool isRelative;
        }

        internal List<PropData> props = new List<PropData>();
        internal EaseType ease = EaseType.EaseOutQuad;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType;
        internal UpdateType updateType;
        internal TweenDelegate.TweenCallback onComplete;

        public TweenParms Prop(string propName, object endValue)
        {
            return Prop(propName, endValue, false);
        }

        public TweenParms Prop(string propName, object endValue, bool isRelative)
        {
            props.Add(new PropData { name = propName, value = endValue, isRelative = isRelative });
            return this;
        }

        public TweenParms Ease(EaseType easeType)
        {
            ease = easeType;
            return this;
        }

        public TweenParms Delay(float delay)
        {
            this.delay = delay;
            return this;
        }

        public TweenParms Loops(int loops, LoopType loopType = LoopType.Restart)
        {
            this.loops = loops;
            this.loopType = loopType;
            return this;
        }

        public TweenParms UpdateType(UpdateType updateType)
        {
            this.updateType = updateType;
            return this;
        }

        public TweenParms OnComplete(TweenDelegate.TweenCallback callback)
        {
            onComplete = callback;
            return this;
        }
    }

    public class Tweener
    {
        // One tweened property and the from/to values of the current cycle.
        private class Plug
        {
            public PropertyInfo property;
            public TweenParms.PropData data;
            public object from;
            public object to;
        }

        public object target;
        internal bool isDead;
        private readonly TweenParms parms;
        private readonly float duration;
        private readonly List<Plug> plugs = new List<Plug>();
        private float delayLeft;
        private float elapsed;
        private int cyclesDone;
        private bool backwards;
        private bool started;

        internal UpdateType updateType
        {
            get { return parms.updateType; }
        }

        internal Tweener(object target, float duration, TweenParms parms)
        {
            this.target = target;
            this.duration = duration;
            this.parms = parms;
            delayLeft = parms.delay;
            foreach (TweenParms.PropData data in parms.props)
            {
                // This stub looks up only writable properties and skips anything else with a
                // warning, whereas HOTween also tweens public fields.
                PropertyInfo prop = target.GetType().GetProperty(data.name);
                if (prop == null || !prop.CanWrite)
                {
                    Debug.LogWarning("HOTween: " + target.GetType().Name + " has no field or property '" + data.name + "'");
                    continue;
                }
                plugs.Add(new Plug { property = prop, data = data });
            }
        }

        private void Begin()
        {
            started = true;
            foreach (Plug p in plugs)
            {
                p.from = p.property.GetValue(target);
                p.to = p.data.isRelative ? Values.Add(p.from, p.data.value) : p.data.value;
            }
        }

        private void Apply(float t)
        {
            float eased = Easing.Evaluate(parms.ease, backwards ? 1f - t : t);
            foreach (Plug p in plugs)
            {
                p.property.SetValue(target, Values.Lerp(p.from, p.to, eased));
            }
        }

        // Advances by dt; returns false once the tween is finished.
        internal bool Advance(float dt)
        {
            if (delayLeft > 0f)
            {
                delayLeft -= dt;
                if (delayLeft > 0f) return true;
                dt = -delayLeft;
                delayLeft = 0f;
            }
            if (!started) Begin();
            elapsed += dt;
            if (elapsed < duration)
            {
                Apply(elapsed / duration);
                return true;
            }
            Apply(1f);
            cyclesDone++;
            if (parms.loops >= 0 && cyclesDone >= Math.Max(1, parms.loops))
            {
                isDead = true;
                if (parms.onComplete != null) parms.onComplete();
                return false;
            }
            elapsed = duration > 0f ? Math.Min(elapsed - duration, duration) : 0f;
            if (parms.loopType == LoopType.Yoyo)
            {
                backwards = !backwards;
            }
            else if (parms.loopType == LoopType.Incremental)
            {
                foreach (Plug p in plugs)
                {
                    object step = Values.Sub(p.to, p.from);
                    p.from = p.to;
                    p.to = Values.Add(p.to, step);
                }
            }
            return true;
        }
    }

    public static class HOTween
    {
        private static readonly List<Tweener> tweens = new List<Tweener>();

        public static Tweener To(object target, float duration, TweenParms parms)
        {
            if (target == null || parms == null)
            {
                Debug.LogError("HOTween: null target or parameters");
                return null;
            }
            // Hook the engine once (re-adding keeps a single subscription).
            EngineHost.onUpdate -= Tick;
            EngineHost.onUpdate += Tick;
            EngineHost.onReset -= Clear;
            EngineHost.onReset += Clear;
            Tweener tweener = new Tweener(target, duration, parms);
            tweens.Add(tweener);
            return tweener;
        }

        private static void Clear()
        {
            tweens.Clear();
        }

        private static void Tick()
        {
            foreach (Tweener t in tweens.ToArray())
            {
                if (t.isDead) continue;
                // a destroyed target ends its tweens
                UnityEngine.Object o = t.target as UnityEngine.Object;
                if (!ReferenceEquals(o, null) && o == null)
                {
                    t.isDead = true;
                    continue;
                }
                // LateUpdate and FixedUpdate tweens tick here too.
                float dt = t.updateType == UpdateType.TimeScaleIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime;
                try
                {
                    t.Advance(dt);
                }
                catch (Exception e)
                {
                    t.isDead = true;
                    EngineHost.Report(e);
                }
            }
            tweens.RemoveAll(t => t.isDead);
        }

        public static int Kill(object target)
        {
            int count = 0;
            foreach (Tweener t in tweens)
            {
                if (!t.isDead && t.target == target)
                {
                    t.isDead = true;
                    count++;
                }
            }
            return count;
        }
    }

    // Ease curves on t in 0..1: Linear, else the Quad curve of the ease's direction (In, Out or InOut).
    internal static class Easing
    {
        /// <summary>
        /// Every ease other than Linear gets a quadratic curve here, following only its In, Out or
        /// InOut direction, unlike HOTween, where sine, cubic, back, elastic and bounce eases each
        /// have their own curve and back and elastic overshoot.
        /// </summary>
        public static float Evaluate(EaseType ease, float t)
        {
            string name = ease.ToString();
            if (ease == EaseType.Linear) return t;
            if (name.StartsWith("EaseInOut")) return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
            return name.StartsWith("EaseIn") ? t * t : 1f - (1f - t) * (1f - t);
        }
    }

    // Arithmetic on the tweened value types the game uses: Vector3 and Quaternion.
    internal static class Values
    {
        /// <summary>
        /// Only Vector3 and Quaternion values can be tweened in this stub; other types that HOTween
        /// handles, such as float, Color or Vector2, throw NotSupportedException here.
        /// </summary>
        public static object Lerp(object a, object b, float t)
        {
            if (a is Vector3 v3) return v3 + ((Vector3)b - v3) * t;
            if (a is Quaternion qa) return Quaternion.Slerp(qa, (Quaternion)b, t);
            throw new NotSupportedException("HOTween: cannot tween a " + (a == null ? "null" : a.GetType().Name));
        }

        public static object Add(object a, object b)
        {
            if (a is Vector3 v3) return v3 + (Vector3)b;
            if (a is Quaternion qa) return (Quaternion)b * qa;
            throw new NotSupportedException("HOTween: cannot add to a " + (a == null ? "null" : a.GetType().Name));
        }

        public static object Sub(object a, object b)
        {
            if (a is Vector3 v3) return v3 - (Vector3)b;
            if (a is Quaternion qa) return qa * Quaternion.Inverse((Quaternion)b);
            throw new NotSupportedException("HOTween: cannot subtract from a " + (a == null ? "null" : a.GetType().Name));
        }
    }
}
