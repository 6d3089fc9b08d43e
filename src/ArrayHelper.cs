/*
 * Grows an array in place so it holds a list's items after its existing ones, and wraps that as a
 * reusable delegate.
 */
using System;
using System.Collections.Generic;

namespace Gunslinger {
    internal static class ArrayHelper {
        public static T[] Append<T>(ref T[] array, List<T> list) {
            var len = array.Length;
            var count = list.Count;
            Array.Resize(ref array, len + count);
            list.CopyTo(array, len);
            return array;
        }

        public static Func<T[], T[]> AppendDel<T>(List<T> list) => r => Append(ref r, list);
    }
}
