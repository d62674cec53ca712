// Stand-in for the Boo.Lang runtime that Unity's UnityScript compiler emitted calls to:
// the generator base classes and RuntimeServices. Not served by NuGet.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Boo.Lang
{
    /// <summary>
    /// Any mix of operands other than two ints, two floats included, is added here as double, while
    /// Boo's runtime keeps the operands' numeric type and gives a float for two floats.
    /// </summary>
    public abstract class GenericGenerator<T> : IEnumerable<T>
    {
        public abstract IEnumerator<T> GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A hand-written state machine: MoveNext switches on _state, and Yield records the next state.</summary>
    public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
    {
        protected int _state;
        protected T _current;
        public T Current => _current;
        object IEnumerator.Current => _current;
        public abstract bool MoveNext();
        public virtual void Reset() => throw new NotSupportedException();
        public virtual void Dispose() { }
        protected bool Yield(int state, T value) { _state = state; _current = value; return true; }
        protected bool YieldDefault(int state) { _state = state; _current = default; return true; }
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        static string Str(object o) => o is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : o?.ToString() ?? "";

        public static string op_Addition(string a, string b) => a + b;
        public static string op_Addition(string a, object b) => a + Str(b);
        public static string op_Addition(object a, string b) => Str(a) + b;
        public static object op_Addition(object a, object b)
        {
            if (a is string || b is string) return Str(a) + Str(b);
            if (a is int x && b is int y) return x + y;
            return Convert.ToDouble(a, CultureInfo.InvariantCulture) + Convert.ToDouble(b, CultureInfo.InvariantCulture);
        }

        /// <summary>Equal values compare equal across numeric types, as Boo does.</summary>
        public static bool EqualityOperator(object a, object b)
        {
            if (a == null || b == null) return a == b;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string) && !(a is bool) && !(b is bool))
                return Convert.ToDouble(a, CultureInfo.InvariantCulture) == Convert.ToDouble(b, CultureInfo.InvariantCulture);
            return a.Equals(b);
        }

        public static bool UnboxBoolean(object o) => Convert.ToBoolean(o, CultureInfo.InvariantCulture);
        public static int UnboxInt32(object o) => Convert.ToInt32(o, CultureInfo.InvariantCulture);
        public static float UnboxSingle(object o) => Convert.ToSingle(o, CultureInfo.InvariantCulture);
    }
}
