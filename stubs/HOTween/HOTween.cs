// Stand-in for HOTween (Holoville): a small working tween engine for the calls the game makes.
// Properties and fields are found by reflection by name on the target; a hidden "HOTween"
// GameObject advances all tweens in its LateUpdate (scaled or unscaled time).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins.Core;

namespace Holoville.HOTween.Core
{
    // Advances all tweens once a frame, after the scripts' Update.
    class HOTweenDriver : MonoBehaviour
    {
        /// <summary>
        /// Every tween advances here, in LateUpdate, including those left at UpdateType.Update,
        /// which HOTween itself advances in Update.
        /// </summary>
        void LateUpdate() { HOTween.Update(); }
    }
}

namespace Holoville.HOTween
{
    /// <summary>
    /// Only these ease types exist in this stub. HOTween has many more, such as the In, Out and
    /// InOut forms of each curve.
    /// </summary>
    public enum EaseType { Linear, EaseInCirc, EaseInElastic, EaseInOutQuart, EaseInOutSine, EaseOutBack, EaseOutBounce, EaseOutCirc, EaseOutCubic, EaseOutExpo, EaseOutQuad, EaseOutSine }
    public enum LoopType { Restart, Yoyo, YoyoInverse, Incremental }
    /// <summary>
    /// Only these two update types exist here. HOTween also has LateUpdate and FixedUpdate.
    /// </summary>
    public enum UpdateType { Update, TimeScaleIndependentUpdate }

    public static class HOTween
    {
        static readonly List<Tweener> tweens = new List<Tweener>();
        static GameObject driver;

        public static void Init()
        {
            if (driver != null) return;
            driver = new GameObject("HOTween");
            driver.AddComponent<HOTweenDriver>();
            UnityEngine.Object.DontDestroyOnLoad(driver);
        }

        public static Tweener To(object target, float duration, TweenParms parms) { return Add(new Tweener(target, duration, parms, false, 0f)); }
        public static Tweener From(object target, float duration, TweenParms parms) { return Add(new Tweener(target, duration, parms, true, 0f)); }

        // Oscillates the properties around their start value (as far as the Prop's end value, fading out
        // by the end) with one swing every 'period' seconds; the amplitude is not used.
        public static Tweener Shake(object target, float duration, TweenParms parms, float amplitude = 0.1f, float period = 0.12f)
        {
            return Add(new Tweener(target, duration, parms, false, period > 0f ? period : 0.12f));
        }

        public static int Kill(object target)
        {
            int n = 0;
            foreach (Tweener t in tweens.ToArray())
                if (t.target == target) { t.killed = true; tweens.Remove(t); n++; }
            return n;
        }

        public static bool IsTweening(object target)
        {
            foreach (Tweener t in tweens) if (t.target == target) return true;
            return false;
        }

        // Plays paused tweens with that id; no tween here is ever paused or given an id.
        public static int Play(string id) { return 0; }

        static Tweener Add(Tweener t) { Init(); tweens.Add(t); return t; }

        internal static void Update()
        {
            foreach (Tweener t in tweens.ToArray())
            {
                if (t.killed) continue;
                UnityEngine.Object uo = t.target as UnityEngine.Object;
                bool gone = t.target == null || (!ReferenceEquals(uo, null) && uo == null);
                if (gone || t.Advance(t.unscaled ? Time.unscaledDeltaTime : Time.deltaTime))
                {
                    tweens.Remove(t);
                    if (!gone) t.Complete();
                }
            }
        }
    }

    public class Tweener
    {
        // One tweened property or field: values as up to 4 floats (float, Vector3, Color, Euler angles),
        // or two quaternions slerped for an absolute Quaternion end value.
        class Prop
        {
            public PropertyInfo pi; public FieldInfo fi; public Type type;
            public object value; public bool relative, euler, slerp; public int axis = -1;
            public float[] from, to; public Quaternion qFrom, qTo;
        }

        internal readonly object target;
        internal bool killed, unscaled;
        readonly float duration, period, delay;
        readonly int loops;
        readonly LoopType loopType;
        readonly EaseType ease;
        readonly GameObject completeTarget;
        readonly string completeMessage;
        readonly List<Prop> props = new List<Prop>();
        bool started;
        int loop;
        float elapsed, waited;

        internal Tweener(object target, float duration, TweenParms p, bool isFrom, float shakePeriod)
        {
            this.target = target;
            this.duration = Math.Max(duration, 0.0001f);
            period = shakePeriod;
            delay = p.delay; loops = p.loops; loopType = p.loopType; ease = p.ease;
            unscaled = p.updateType == UpdateType.TimeScaleIndependentUpdate;
            completeTarget = p.completeTarget; completeMessage = p.completeMessage;
            Type targetType = target == null ? null : target.GetType();
            foreach (TweenParms.PropSpec s in p.props)
            {
                Prop pr = new Prop { value = s.value, relative = s.relative };
                pr.pi = targetType == null ? null : targetType.GetProperty(s.name, BindingFlags.Public | BindingFlags.Instance);
                pr.fi = targetType == null || pr.pi != null ? null : targetType.GetField(s.name, BindingFlags.Public | BindingFlags.Instance);
                if (pr.pi == null && pr.fi == null) continue;
                pr.type = pr.pi != null ? pr.pi.PropertyType : pr.fi.FieldType;
                props.Add(pr);
            }
            if (isFrom)
            {
                Start();
                foreach (Prop pr in props) { float[] a = pr.from; pr.from = pr.to; pr.to = a; Quaternion q = pr.qFrom; pr.qFrom = pr.qTo; pr.qTo = q; }
                Apply(0f);
            }
        }

        // Reads the start values and works out the end values (done when the delay is over, or at once for From).
        void Start()
        {
            started = true;
            foreach (Prop pr in props)
            {
                object cur = pr.pi != null ? pr.pi.GetValue(target, null) : pr.fi.GetValue(target);
                object v = pr.value;
                if (pr.type == typeof(Quaternion))
                {
                    pr.slerp = v is Quaternion && !pr.relative && period == 0f;
                    pr.euler = !pr.slerp;
                    if (pr.slerp) { pr.qFrom = (Quaternion)cur; pr.qTo = (Quaternion)v; continue; }
                    cur = ((Quaternion)cur).eulerAngles;
                    if (v is Quaternion) v = ((Quaternion)v).eulerAngles;
                }
                pr.from = ToFloats(cur);
                pr.to = (float[])pr.from.Clone();
                ABSTweenPlugin plug = v as ABSTweenPlugin;
                if (plug != null && plug.axis >= 0)
                {
                    pr.axis = plug.axis;
                    pr.to[plug.axis] = plug.endVal + (pr.relative ? pr.from[plug.axis] : 0f);
                }
                else
                {
                    float[] e = ToFloats(plug != null ? plug.color : v);
                    for (int i = 0; i < pr.to.Length && i < e.Length; i++) pr.to[i] = e[i] + (pr.relative ? pr.from[i] : 0f);
                }
                // An absolute rotation turns the shortest way: each angle's change within ±180°.
                if (pr.euler && !pr.relative)
                    for (int i = 0; i < pr.to.Length; i++) pr.to[i] = pr.from[i] + ((pr.to[i] - pr.from[i]) % 360f + 540f) % 360f - 180f;
            }
        }

        static float[] ToFloats(object v)
        {
            if (v is Vector3) { Vector3 a = (Vector3)v; return new[] { a.x, a.y, a.z }; }
            if (v is Color) { Color c = (Color)v; return new[] { c.r, c.g, c.b, c.a }; }
            return new[] { Convert.ToSingle(v) };
        }

        void Apply(float p)
        {
            float e = Ease(ease, p);
            if (loop % 2 == 1 && loopType == LoopType.Yoyo) e = Ease(ease, 1f - p);
            if (loop % 2 == 1 && loopType == LoopType.YoyoInverse) e = 1f - e;
            if (period > 0f) e = (1f - e) * (float)Math.Sin(2 * Math.PI * p * duration / period);
            foreach (Prop pr in props)
            {
                object v;
                if (pr.slerp) v = Quaternion.SlerpUnclamped(pr.qFrom, pr.qTo, e);
                else
                {
                    float[] f = new float[pr.from.Length];
                    for (int i = 0; i < f.Length; i++) f[i] = pr.from[i] + (pr.to[i] - pr.from[i]) * e;
                    if (pr.axis >= 0)
                    {
                        float[] now = ToFloats(pr.pi != null ? pr.pi.GetValue(target, null) : pr.fi.GetValue(target));
                        now[pr.axis] = f[pr.axis];
                        f = now;
                    }
                    if (pr.euler) v = Quaternion.Euler(f[0], f[1], f[2]);
                    else if (pr.type == typeof(Vector3)) v = new Vector3(f[0], f[1], f[2]);
                    else if (pr.type == typeof(Color)) v = new Color(f[0], f[1], f[2], f[3]);
                    else v = f[0];
                }
                if (pr.pi != null) pr.pi.SetValue(target, v, null); else pr.fi.SetValue(target, v);
            }
        }

        // Moves the tween on by dt seconds; true when all loops are done.
        internal bool Advance(float dt)
        {
            if (!started)
            {
                waited += dt;
                if (waited < delay) return false;
                dt = waited - delay;
                Start();
            }
            elapsed += dt;
            while (elapsed >= duration && (loops < 0 || loop < loops - 1))
            {
                elapsed -= duration;
                loop++;
                if (loopType == LoopType.Incremental)
                    foreach (Prop pr in props)
                        if (!pr.slerp)
                            for (int i = 0; i < pr.from.Length; i++) { float d = pr.to[i] - pr.from[i]; pr.from[i] += d; pr.to[i] += d; }
            }
            bool done = elapsed >= duration;
            Apply(done ? 1f : elapsed / duration);
            return done;
        }

        internal void Complete()
        {
            if (completeTarget != null && completeMessage != null) completeTarget.SendMessage(completeMessage);
        }

        static float Ease(EaseType type, float t)
        {
            const float PI = (float)Math.PI;
            switch (type)
            {
                case EaseType.Linear: return t;
                case EaseType.EaseInCirc: return 1f - (float)Math.Sqrt(1f - t * t);
                case EaseType.EaseInElastic:
                    if (t <= 0f || t >= 1f) return t;
                    return -(float)(Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1.075f) * 2 * PI / 0.3f));
                case EaseType.EaseInOutQuart: return t < 0.5f ? 8 * t * t * t * t : 1f - 8 * (1 - t) * (1 - t) * (1 - t) * (1 - t);
                case EaseType.EaseInOutSine: return (1f - (float)Math.Cos(PI * t)) / 2f;
                case EaseType.EaseOutBack: { float u = t - 1f; return u * u * (2.70158f * u + 1.70158f) + 1f; }
                case EaseType.EaseOutBounce:
                    if (t < 1 / 2.75f) return 7.5625f * t * t;
                    if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                    if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                    t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
                case EaseType.EaseOutCirc: return (float)Math.Sqrt(1f - (t - 1f) * (t - 1f));
                case EaseType.EaseOutCubic: return 1f - (1 - t) * (1 - t) * (1 - t);
                case EaseType.EaseOutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
                case EaseType.EaseOutSine: return (float)Math.Sin(t * PI / 2);
                default: return t * (2f - t); // EaseOutQuad
            }
        }
    }
}
