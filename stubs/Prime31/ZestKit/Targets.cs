// Stand-in for Prime31 ZestKit's tween targets and transform extensions (the package is not here); only what the project
// calls: PropertyTarget (a property or field by name, through reflection) and the ZK* extensions on Transform.
using System;
using System.Reflection;
using UnityEngine;

namespace Prime31.ZestKit
{
    public class PropertyTarget<T> : ITweenTarget<T> where T : struct
    {
        readonly object target;
        readonly PropertyInfo property;
        readonly FieldInfo field;

        public PropertyTarget(object target, string propertyName)
        {
            this.target = target;
            property = target.GetType().GetProperty(propertyName);
            if (property == null)
                field = target.GetType().GetField(propertyName);
            if (property == null && field == null)
                throw new ArgumentException(target.GetType().Name + " has no property " + propertyName);
        }

        public void setTweenedValue(T value)
        {
            if (property != null)
                property.SetValue(target, value, null);
            else
                field.SetValue(target, value);
        }

        public T getTweenedValue() { return (T)(property != null ? property.GetValue(target, null) : field.GetValue(target)); }
    }

    class FuncTarget<T> : ITweenTarget<T> where T : struct
    {
        readonly Func<T> get;
        readonly Action<T> set;
        public FuncTarget(Func<T> get, Action<T> set) { this.get = get; this.set = set; }
        public void setTweenedValue(T value) { set(value); }
        public T getTweenedValue() { return get(); }
    }

    public static class TransformTweenExtensions
    {
        public static ITween<Vector3> ZKpositionTo(this Transform self, Vector3 to, float duration)
        {
            return new Vector3Tween(new FuncTarget<Vector3>(() => self.position, v => self.position = v), self.position, to, duration);
        }

        public static ITween<Vector3> ZKlocalPositionTo(this Transform self, Vector3 to, float duration)
        {
            return new Vector3Tween(new FuncTarget<Vector3>(() => self.localPosition, v => self.localPosition = v), self.localPosition, to, duration);
        }

        public static ITween<Vector3> ZKlocalScaleTo(this Transform self, Vector3 to, float duration)
        {
            return new Vector3Tween(new FuncTarget<Vector3>(() => self.localScale, v => self.localScale = v), self.localScale, to, duration);
        }

        public static ITween<Quaternion> ZKlocalRotationTo(this Transform self, Quaternion to, float duration)
        {
            return new QuaternionTween(new FuncTarget<Quaternion>(() => self.localRotation, v => self.localRotation = v), self.localRotation, to, duration);
        }
    }
}
