// Stand-in for HOTween (Holoville): the fluent TweenParms and the axis/colour plug-ins the game passes to Prop.
using System.Collections.Generic;
using UnityEngine;

namespace Holoville.HOTween
{
    public class TweenParms
    {
        internal struct PropSpec { public string name; public object value; public bool relative; }

        internal readonly List<PropSpec> props = new List<PropSpec>();
        internal EaseType ease = EaseType.EaseOutQuad;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal UpdateType updateType;
        internal GameObject completeTarget;
        internal string completeMessage;

        public TweenParms Prop(string name, object value) { return Prop(name, value, false); }
        public TweenParms Prop(string name, object value, bool isRelative)
        {
            props.Add(new PropSpec { name = name, value = value, relative = isRelative });
            return this;
        }
        public TweenParms Ease(EaseType easeType) { ease = easeType; return this; }
        public TweenParms Delay(float seconds) { delay = seconds; return this; }
        public TweenParms Loops(int count) { loops = count; return this; }
        public TweenParms Loops(int count, LoopType type) { loops = count; loopType = type; return this; }
        public TweenParms UpdateType(UpdateType type) { updateType = type; return this; }
        public TweenParms OnComplete(GameObject target, string method) { completeTarget = target; completeMessage = method; return this; }
    }
}

namespace Holoville.HOTween.Plugins.Core
{
    public abstract class ABSTweenPlugin
    {
        internal int axis = -1;
        internal float endVal;
        internal Color color;
    }

    public class PlugColor : ABSTweenPlugin
    {
        public PlugColor(Color endVal) { color = endVal; }
    }
}

namespace Holoville.HOTween.Plugins
{
    // Tween only one axis of a Vector3 to endVal (or by endVal when relative).
    public class PlugVector3X : Core.ABSTweenPlugin { public PlugVector3X(float endVal) { axis = 0; this.endVal = endVal; } }
    public class PlugVector3Y : Core.ABSTweenPlugin { public PlugVector3Y(float endVal) { axis = 1; this.endVal = endVal; } }
    public class PlugVector3Z : Core.ABSTweenPlugin { public PlugVector3Z(float endVal) { axis = 2; this.endVal = endVal; } }
}
