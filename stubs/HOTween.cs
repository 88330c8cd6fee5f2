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
        internal TweenDelegate.TweenCallback onStart;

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

        public TweenParms OnStart(TweenDelegate.TweenCallback callback)
        {
            onStart = callback;
            return this;
        }
    }

    public class Tweener
    {
        // One tweened member: its accessor and the from/to values of the current cycle.
        private class Plug
        {
            public FieldInfo field;
            public PropertyInfo property;
            public Type type;
            public TweenParms.PropData data;
            public object from;
            public object to;

            public object Get(object target)
            {
                return field != null ? field.GetValue(target) : property.GetValue(target, null);
            }

            public void Set(object target, object value)
            {
                if (field != null) field.SetValue(target, value);
                else property.SetValue(target, value, null);
            }
        }

        public object target;
        public bool isComplete;
        internal bool isDead;
        private readonly TweenParms parms;
        private readonly float duration;
        private readonly List<Plug> plugs = new List<Plug>();
        private readonly bool isFrom;
        private float delayLeft;
        private float elapsed;
        private int cyclesDone;
        private bool backwards;
        private bool started;

        internal UpdateType updateType
        {
            get { return parms.updateType; }
        }

        internal Tweener(object target, float duration, TweenParms parms, bool isFrom)
        {
            this.target = target;
            this.duration = duration;
            this.parms = parms;
            this.isFrom = isFrom;
            delayLeft = parms.delay;
            foreach (TweenParms.PropData data in parms.props)
            {
                Plug plug = Resolve(target.GetType(), data);
                if (plug == null)
                {
                    Debug.LogWarning("HOTween: " + target.GetType().Name + " has no field or property '" + data.name + "'");
                    continue;
                }
                plugs.Add(plug);
            }
            if (isFrom)
            {
                // From: the target jumps to the given value at once and goes back to its current one.
                foreach (Plug p in plugs)
                {
                    p.to = p.Get(target);
                    p.from = EndValue(p, p.to);
                    p.Set(target, p.from);
                }
            }
        }

        private static Plug Resolve(Type type, TweenParms.PropData data)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo prop = t.GetProperty(data.name, flags);
                if (prop != null && prop.CanRead && prop.CanWrite && prop.GetIndexParameters().Length == 0)
                {
                    return new Plug { property = prop, type = prop.PropertyType, data = data };
                }
                FieldInfo field = t.GetField(data.name, flags);
                if (field != null)
                {
                    return new Plug { field = field, type = field.FieldType, data = data };
                }
            }
            return null;
        }

        private object EndValue(Plug p, object start)
        {
            object value = Convert(p.data.value, p.type);
            return p.data.isRelative ? Values.Add(start, value) : value;
        }

        private static object Convert(object value, Type type)
        {
            if (value != null && value.GetType() != type && value is IConvertible && type.IsPrimitive)
            {
                return System.Convert.ChangeType(value, type);
            }
            return value;
        }

        private void Begin()
        {
            started = true;
            if (!isFrom)
            {
                foreach (Plug p in plugs)
                {
                    p.from = p.Get(target);
                    p.to = EndValue(p, p.from);
                }
            }
            if (parms.onStart != null) parms.onStart();
        }

        private void Apply(float t)
        {
            float eased = Easing.Evaluate(parms.ease, backwards ? 1f - t : t);
            foreach (Plug p in plugs)
            {
                p.Set(target, Values.Lerp(p.from, p.to, eased));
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
                Finish();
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

        private void Finish()
        {
            isComplete = true;
            isDead = true;
            if (parms.onComplete != null) parms.onComplete();
        }

        public void Kill()
        {
            isDead = true;
        }

        public void Complete()
        {
            if (isDead) return;
            try
            {
                if (!started) Begin();
                // Last cycle of an even Yoyo count ends back at the start value.
                backwards = parms.loopType == LoopType.Yoyo && parms.loops > 1 && parms.loops % 2 == 0;
                Apply(1f);
                Finish();
            }
            catch (Exception e)
            {
                isDead = true;
                HOTween.Report(e);
            }
        }
    }

    public static class HOTween
    {
        private static readonly List<Tweener> tweens = new List<Tweener>();

        public static Tweener To(object target, float duration, TweenParms parms)
        {
            return Add(target, duration, parms, false);
        }

        public static Tweener From(object target, float duration, TweenParms parms)
        {
            return Add(target, duration, parms, true);
        }

        private static Tweener Add(object target, float duration, TweenParms parms, bool isFrom)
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
            Tweener tweener = new Tweener(target, duration, parms, isFrom);
            tweens.Add(tweener);
            return tweener;
        }

        private static void Clear()
        {
            tweens.Clear();
        }

        internal static void Report(Exception e)
        {
            // A script callback's error, as the engine reports them.
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            EngineHost.Errors.Add(e);
            Debug.LogException(e);
        }

        private static bool IsDestroyed(object target)
        {
            UnityEngine.Object o = target as UnityEngine.Object;
            return !ReferenceEquals(o, null) && o == null;
        }

        private static void Tick()
        {
            foreach (Tweener t in tweens.ToArray())
            {
                if (t.isDead) continue;
                if (IsDestroyed(t.target))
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
                    Report(e);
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

        public static int Kill()
        {
            int count = 0;
            foreach (Tweener t in tweens)
            {
                if (!t.isDead)
                {
                    t.isDead = true;
                    count++;
                }
            }
            return count;
        }

        public static int Complete(object target)
        {
            int count = 0;
            foreach (Tweener t in tweens.ToArray())
            {
                if (!t.isDead && t.target == target)
                {
                    t.Complete();
                    count++;
                }
            }
            return count;
        }

        public static bool IsTweening(object target)
        {
            foreach (Tweener t in tweens)
            {
                if (!t.isDead && t.target == target) return true;
            }
            return false;
        }
    }

    // Ease curves on t in 0..1. Back, Elastic and Bounce have no overshoot here: Back/Elastic use the Cubic
    // and Bounce the Quad curve of the same direction.
    internal static class Easing
    {
        public static float Evaluate(EaseType ease, float t)
        {
            switch (ease)
            {
                case EaseType.Linear: return t;
                case EaseType.EaseInSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
                case EaseType.EaseOutSine: return (float)Math.Sin(t * Math.PI / 2);
                case EaseType.EaseInOutSine: return (1f - (float)Math.Cos(t * Math.PI)) / 2f;
                case EaseType.EaseInQuad:
                case EaseType.EaseInBounce: return t * t;
                case EaseType.EaseOutQuad:
                case EaseType.EaseOutBounce: return 1f - (1f - t) * (1f - t);
                case EaseType.EaseInOutQuad:
                case EaseType.EaseInOutBounce: return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
                case EaseType.EaseInCubic:
                case EaseType.EaseInBack:
                case EaseType.EaseInElastic: return t * t * t;
                case EaseType.EaseOutCubic:
                case EaseType.EaseOutBack:
                case EaseType.EaseOutElastic: return 1f - (1f - t) * (1f - t) * (1f - t);
                default: return t < 0.5f ? 4f * t * t * t : 1f - 4f * (1f - t) * (1f - t) * (1f - t);
            }
        }
    }

    // Arithmetic on the tweenable value types: float, int, Vector2, Vector3, Color, Quaternion.
    internal static class Values
    {
        public static object Lerp(object a, object b, float t)
        {
            if (a is float fa) return fa + ((float)b - fa) * t;
            if (a is int ia) return (int)Math.Round(ia + ((int)b - ia) * t);
            if (a is Vector2 v2) return v2 + ((Vector2)b - v2) * t;
            if (a is Vector3 v3) return v3 + ((Vector3)b - v3) * t;
            if (a is Color ca)
            {
                Color cb = (Color)b;
                return new Color(ca.r + (cb.r - ca.r) * t, ca.g + (cb.g - ca.g) * t, ca.b + (cb.b - ca.b) * t, ca.a + (cb.a - ca.a) * t);
            }
            if (a is Quaternion qa) return Quaternion.Slerp(qa, (Quaternion)b, t);
            throw new NotSupportedException("HOTween: cannot tween a " + (a == null ? "null" : a.GetType().Name));
        }

        public static object Add(object a, object b)
        {
            if (a is float fa) return fa + (float)b;
            if (a is int ia) return ia + (int)b;
            if (a is Vector2 v2) return v2 + (Vector2)b;
            if (a is Vector3 v3) return v3 + (Vector3)b;
            if (a is Color ca)
            {
                Color cb = (Color)b;
                return new Color(ca.r + cb.r, ca.g + cb.g, ca.b + cb.b, ca.a + cb.a);
            }
            if (a is Quaternion qa) return (Quaternion)b * qa;
            throw new NotSupportedException("HOTween: cannot add to a " + (a == null ? "null" : a.GetType().Name));
        }

        public static object Sub(object a, object b)
        {
            if (a is float fa) return fa - (float)b;
            if (a is int ia) return ia - (int)b;
            if (a is Vector2 v2) return v2 - (Vector2)b;
            if (a is Vector3 v3) return v3 - (Vector3)b;
            if (a is Color ca)
            {
                Color cb = (Color)b;
                return new Color(ca.r - cb.r, ca.g - cb.g, ca.b - cb.b, ca.a - cb.a);
            }
            if (a is Quaternion qa) return qa * Quaternion.Inverse((Quaternion)b);
            throw new NotSupportedException("HOTween: cannot subtract from a " + (a == null ? "null" : a.GetType().Name));
        }
    }
}
