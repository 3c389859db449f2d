// Stand-in for Prime31 ZestKit (the package is not here): the tween runner, its interfaces and ease types; only what the
// project calls. ZestKit.instance lives on a GameObject made on first use; its Update advances every running tween.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31.ZestKit
{
    public interface ITweenable
    {
        void start();
        void stop(bool bringToCompletion = false, bool bringToCompletionImmediately = false);
        bool isRunning();
    }

    public interface ITween<T> : ITweenable where T : struct
    {
        ITween<T> setFrom(T from);
        ITween<T> setDelay(float delay);
        ITween<T> setEaseType(EaseType easeType);
        ITween<T> setLoops(LoopType loopType, int loops = 1, float delayBetweenLoops = 0f);
        ITween<T> setCompletionHandler(Action<ITween<T>> completionHandler);
    }

    public interface ITweenTarget<T> where T : struct
    {
        void setTweenedValue(T value);
        T getTweenedValue();
    }

    // What the runner, chains and parties drive: prepare (again: a loop restart, keeping the from value) and advance.
    interface ITickable
    {
        void prepare(bool again);
        bool tick(float deltaTime);
    }

    public enum LoopType { RestartFromBeginning }

    public enum EaseType { Linear, QuadOut, CubicOut }

    static class Ease
    {
        public static float ease(EaseType easeType, float t)
        {
            switch (easeType)
            {
                case EaseType.QuadOut: return 1f - (1f - t) * (1f - t);
                case EaseType.CubicOut: t -= 1f; return t * t * t + 1f;
                default: return t;
            }
        }
    }

    public class ZestKit : MonoBehaviour
    {
        static ZestKit _instance;
        readonly List<ITweenable> _activeTweens = new List<ITweenable>();

        public static ZestKit instance
        {
            get
            {
                if (_instance == null)
                    _instance = new GameObject("ZestKit").AddComponent<ZestKit>();
                return _instance;
            }
        }

        internal void addTween(ITweenable tween)
        {
            lock (_activeTweens)
                if (!_activeTweens.Contains(tween)) _activeTweens.Add(tween);
        }

        public void removeTween(ITweenable tween)
        {
            lock (_activeTweens) _activeTweens.Remove(tween);
        }

        void Update()
        {
            ITweenable[] tweens;
            lock (_activeTweens) tweens = _activeTweens.ToArray();
            foreach (ITweenable tween in tweens)
            {
                bool active;
                lock (_activeTweens) active = _activeTweens.Contains(tween);
                if (active && ((ITickable)tween).tick(Time.deltaTime)) removeTween(tween);
            }
        }
    }
}
