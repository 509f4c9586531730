/*
 * Small collection helpers: one boxes any sequence into an object array, and one exchanges two
 * list elements in place.
 */
using System.Collections.Generic;
using System.Linq;

namespace Nokia_QWERTY_Keyboard_Editor
{
    static class Extensions
    {
        public static object[] ToObjects<T>(this IEnumerable<T> items)
        {
            return items.Cast<object>().ToArray();
        }

        public static void Swap<T>(this IList<T> list, int a, int b)
        {
            // Keeps element a before it is overwritten; e.g. Swap(0,2) on [x,y,z] gives [z,y,x],
            // and equal indexes leave it unchanged.
            T item = list[a];
            list[a] = list[b];
            list[b] = item;
        }
    }
}
