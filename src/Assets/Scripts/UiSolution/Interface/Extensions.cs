/*
 * DoNotContain returns a new list of the elements of list that other lacks, and DoContain returns
 * those that other holds; source order and duplicates are kept.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CarParkingGame.UiSolution.Interface
{
    public static class Extensions
    {
        public static List<T> DoNotContain<T>(this List<T> list, List<T> other)
        {
            var result = new List<T>();
            foreach (T element in list)
            {
                // Contains scans other on every pass, so the cost grows with the product of both
                // lengths; neither input list is changed.
                if (!other.Contains(element))
                {
                    result.Add(element);
                }
            }
            return result;
        }

        public static List<T> DoContain<T>(this List<T> list, List<T> other)
        {
            var result = new List<T>();
            foreach (T element in list)
            {
                if (other.Contains(element))
                {
                    result.Add(element);
                }
            }
            return result;
        }
    }
}
