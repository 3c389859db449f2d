// Stand-in for Prime31 ZestKit's tweens (the package is not here): Tween<T> with delay, ease, loops, setFrom and a
// completion handler, the value tweens, TweenChain, TweenParty and ActionTask; only what the project calls.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31.ZestKit
{
    public abstract class Tween<T> : ITween<T>, ITickable where T : struct
    {
        protected readonly ITweenTarget<T> target;
        protected T fromValue, toValue;
        protected readonly float duration;
        bool fromPinned, running;
        float delay, loopDelay, elapsed, delayLeft;
        int loops, loopsLeft;
        EaseType easeType = EaseType.QuadOut;
        Action<ITween<T>> completionHandler;

        protected Tween(ITweenTarget<T> target, T from, T to, float duration)
        {
            this.target = target;
            fromValue = from;
            toValue = to;
            this.duration = duration;
        }

        protected abstract T lerp(T from, T to, float t);

        // t is the eased progress, 0 to 1.
        protected virtual void apply(float t) { target.setTweenedValue(lerp(fromValue, toValue, t)); }

        // Called at start and at each loop restart.
        protected virtual void onPrepare(bool again) { }

        // Without setFrom the tween starts from the target's value at the time it starts.
        public ITween<T> setFrom(T from) { fromValue = from; fromPinned = true; return this; }
        public ITween<T> setDelay(float delay) { this.delay = delay; return this; }
        public ITween<T> setEaseType(EaseType easeType) { this.easeType = easeType; return this; }
        public ITween<T> setCompletionHandler(Action<ITween<T>> completionHandler) { this.completionHandler = completionHandler; return this; }

        // loops counts the replays after the first run.
        public ITween<T> setLoops(LoopType loopType, int loops = 1, float delayBetweenLoops = 0f)
        {
            this.loops = loops;
            loopDelay = delayBetweenLoops;
            return this;
        }

        public void start()
        {
            ((ITickable)this).prepare(false);
            ZestKit.instance.addTween(this);
        }

        public bool isRunning() { return running; }

        public void stop(bool bringToCompletion = false, bool bringToCompletionImmediately = false)
        {
            if (!running)
                return;
            loopsLeft = 0;
            if (bringToCompletion && !bringToCompletionImmediately)
                return;
            ZestKit.instance.removeTween(this);
            running = false;
            if (bringToCompletion)
            {
                elapsed = duration;
                apply(1f);
                complete();
            }
        }

        void ITickable.prepare(bool again)
        {
            if (!again && !fromPinned && target != null)
                fromValue = target.getTweenedValue();
            elapsed = 0;
            delayLeft = delay;
            if (!again)
                loopsLeft = loops;
            running = true;
            onPrepare(again);
        }

        bool ITickable.tick(float deltaTime)
        {
            if (!running)
                return true;
            if (delayLeft > 0)
            {
                delayLeft -= deltaTime;
                if (delayLeft > 0)
                    return false;
                deltaTime = -delayLeft;
                delayLeft = 0;
            }
            elapsed = Math.Min(elapsed + deltaTime, duration);
            apply(Ease.ease(easeType, duration > 0 ? elapsed / duration : 1f));
            if (elapsed < duration)
                return false;
            if (loopsLeft > 0)
            {
                loopsLeft--;
                ((ITickable)this).prepare(true);
                delayLeft = loopDelay;
                return false;
            }
            running = false;
            complete();
            return !running;
        }

        void complete()
        {
            if (completionHandler != null)
                completionHandler(this);
        }
    }

    public class FloatTween : Tween<float>
    {
        public FloatTween(ITweenTarget<float> target, float from, float to, float duration) : base(target, from, to, duration) { }
        protected override float lerp(float from, float to, float t) { return from + (to - from) * t; }
    }

    public class Vector3Tween : Tween<Vector3>
    {
        public Vector3Tween(ITweenTarget<Vector3> target, Vector3 from, Vector3 to, float duration) : base(target, from, to, duration) { }
        protected override Vector3 lerp(Vector3 from, Vector3 to, float t) { return Vector3.LerpUnclamped(from, to, t); }
    }

    public class QuaternionTween : Tween<Quaternion>
    {
        public QuaternionTween(ITweenTarget<Quaternion> target, Quaternion from, Quaternion to, float duration) : base(target, from, to, duration) { }
        protected override Quaternion lerp(Quaternion from, Quaternion to, float t) { return Quaternion.Slerp(from, to, t); }
    }

    public class Color32Tween : Tween<Color32>
    {
        public Color32Tween(ITweenTarget<Color32> target, Color32 from, Color32 to, float duration) : base(target, from, to, duration) { }
        protected override Color32 lerp(Color32 from, Color32 to, float t) { return Color32.Lerp(from, to, t); }
    }

    // Runs its tweens side by side over one duration; its own delay, ease (linear unless set) and loops apply to all of them.
    public class TweenParty : Tween<float>
    {
        readonly List<ITweenable> tweens = new List<ITweenable>();
        float partyTime;

        public TweenParty(float duration) : base(null, 0f, 1f, duration)
        {
            setEaseType(EaseType.Linear);
        }

        public TweenParty addTween(ITweenable tween)
        {
            tweens.Add(tween);
            return this;
        }

        protected override float lerp(float from, float to, float t) { return t; }

        protected override void onPrepare(bool again)
        {
            partyTime = 0;
            foreach (ITweenable tween in tweens)
                ((ITickable)tween).prepare(again);
        }

        protected override void apply(float t)
        {
            float step = t * duration - partyTime;
            partyTime = t * duration;
            foreach (ITweenable tween in tweens)
                ((ITickable)tween).tick(step);
            if (t >= 1f)
                foreach (ITweenable tween in tweens)
                    tween.stop(true, true);
        }
    }

    // Runs its tweens one after another.
    public class TweenChain : ITweenable, ITickable
    {
        readonly List<ITweenable> tweens = new List<ITweenable>();
        int current;
        bool running;
        Action<TweenChain> completionHandler;

        public TweenChain appendTween(ITweenable tween)
        {
            tweens.Add(tween);
            return this;
        }

        public TweenChain setCompletionHandler(Action<TweenChain> completionHandler)
        {
            this.completionHandler = completionHandler;
            return this;
        }

        public void start()
        {
            ((ITickable)this).prepare(false);
            ZestKit.instance.addTween(this);
        }

        public bool isRunning() { return running; }

        public void stop(bool bringToCompletion = false, bool bringToCompletionImmediately = false)
        {
            if (!running || (bringToCompletion && !bringToCompletionImmediately))
                return;
            ZestKit.instance.removeTween(this);
            running = false;
            if (!bringToCompletion)
            {
                if (current < tweens.Count)
                    tweens[current].stop();
                return;
            }
            for (; current < tweens.Count; current++)
            {
                if (!tweens[current].isRunning())
                    ((ITickable)tweens[current]).prepare(false);
                tweens[current].stop(true, true);
            }
            if (completionHandler != null)
                completionHandler(this);
        }

        void ITickable.prepare(bool again)
        {
            current = 0;
            running = true;
            if (tweens.Count > 0)
                ((ITickable)tweens[0]).prepare(again);
        }

        bool ITickable.tick(float deltaTime)
        {
            if (!running)
                return true;
            while (current < tweens.Count)
            {
                if (!((ITickable)tweens[current]).tick(deltaTime))
                    return false;
                deltaTime = 0;
                if (++current < tweens.Count)
                    ((ITickable)tweens[current]).prepare(false);
            }
            running = false;
            if (completionHandler != null)
                completionHandler(this);
            return !running;
        }
    }

    // Calls an action once after a delay, or every interval until stopped.
    public class ActionTask : ITweenable, ITickable
    {
        readonly Action<ActionTask> action;
        readonly float interval;
        readonly bool repeats;
        float elapsed;
        bool running;
        public object context;

        ActionTask(float interval, bool repeats, object context, Action<ActionTask> action)
        {
            this.interval = interval;
            this.repeats = repeats;
            this.context = context;
            this.action = action;
        }

        public static ActionTask every(float repeatsEvery, object context, Action<ActionTask> action)
        {
            var task = new ActionTask(repeatsEvery, true, context, action);
            task.start();
            return task;
        }

        public static ActionTask afterDelay(float delay, object context, Action<ActionTask> action)
        {
            var task = new ActionTask(delay, false, context, action);
            task.start();
            return task;
        }

        public void start()
        {
            ((ITickable)this).prepare(false);
            ZestKit.instance.addTween(this);
        }

        public bool isRunning() { return running; }

        public void stop(bool bringToCompletion = false, bool bringToCompletionImmediately = false)
        {
            running = false;
            ZestKit.instance.removeTween(this);
        }

        void ITickable.prepare(bool again)
        {
            elapsed = 0;
            running = true;
        }

        bool ITickable.tick(float deltaTime)
        {
            if (!running)
                return true;
            elapsed += deltaTime;
            if (elapsed >= interval)
            {
                elapsed -= interval;
                if (!repeats)
                    running = false;
                action(this);
            }
            return !running;
        }
    }
}
