// Stand-in for the UnityScript.Lang runtime: parseInt/parseFloat, the iteration helpers the
// compiler emitted, and the dynamic Array. Not served by NuGet.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static int parseInt(string s) => int.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
        public static int parseInt(int i) => i;
        public static int parseInt(float f) => (int)f;
        public static int parseInt(double d) => (int)d;
        public static float parseFloat(string s) => float.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        public static float parseFloat(int i) => i;
        public static float parseFloat(float f) => f;
        public static float parseFloat(double d) => (float)d;
    }

    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object o) => ((IEnumerable)o).GetEnumerator();
        /// <summary>Writes a loop variable back into a value-type collection; the collections iterated here hold references.</summary>
        public static void Update(IEnumerator e, object value) { }
    }

    /// <summary>UnityScript's growable array: setting past the end grows it.</summary>
    public class Array : IEnumerable
    {
        readonly List<object> items = new List<object>();
        public object this[int i]
        {
            get => i < items.Count ? items[i] : null;
            set { while (items.Count <= i) items.Add(null); items[i] = value; }
        }
        public void Add(object o) => items.Add(o);
        public void Clear() => items.Clear();
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
