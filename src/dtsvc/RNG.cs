using System;
using System.Collections.Generic;
using System.Linq;

namespace dtsvc {
    public static class RNG {
        private static readonly Random Random = new Random();

        /// <summary>
        /// count random numbers from min up to maxExclusive; none comes twice unless allowed.
        /// </summary>
        public static List<int> GetRandoms(int count, int min, int maxExclusive, bool allowDuplication) {
            if (allowDuplication) {
                return Enumerable.Range(0, count).Select(i => Random.Next(min, maxExclusive)).ToList();
            }
            return Enumerable.Range(min, maxExclusive - min).OrderBy(i => Random.Next()).Take(count).ToList();
        }
    }
}
