/*
 * Array helpers that copy the input into a List, change the copy and return a new array. The array
 * that was passed in is left untouched.
 */
using System.Collections.Generic;

namespace Daldevel.Utils
{
    public static class ArrayUtils
    {
        public static T[] AddRangeToArray<T>(T[] aArray, T[] aObjects)
        {
            List<T> aList;

            // A null array is treated as empty, so adding to null gives an array that holds only
            // the new items.
            if (aArray == null)
                aList = new List<T>();
            else
                aList = new List<T>(aArray);

            // aObjects must not be null, because List.AddRange throws ArgumentNullException for
            // it.
            aList.AddRange(aObjects);

            return aList.ToArray();
        }

        public static T[] AddToArray<T>(T[] aArray, T aObject)
        {
            List<T> aList;

            if ( aArray == null)
                aList = new List<T>();
            else
                aList = new List<T>(aArray);

            aList.Add(aObject);

            return aList.ToArray();
        }

        public static T[] AddAtBeginingToArray<T>(T[] aArray, T aObject)
        {
            List<T> aList;

            if (aArray == null)
                aList = new List<T>();
            else
                aList = new List<T>(aArray);

            aList.Insert(0, aObject);

            return aList.ToArray();
        }

        public static T[] Remove<T>(T[] aArray, T aObject)
        {
            if (aArray == null)
                return aArray;

            List<T> aList = new List<T>(aArray);

            // Only the first element equal to aObject by default equality is removed, so removing
            // 1 from [1, 2, 1] gives [2, 1]. A null array comes back as null.
            aList.Remove(aObject);

            return aList.ToArray();
        }
    }
}
