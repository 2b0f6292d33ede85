/*
 * Draws integers from an inclusive range in random order, never repeating one until the range is
 * used up; the constructor fills a pool and each newRandNo call removes one value at random.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace onlineserver
{
    public class clasrandom
    {
        private List<int> RemainNo;
        private Random rd = new Random();
        private int m_rd = 0;

        public clasrandom(int Low, int High)
        {
            int m = High - Low;
            // The array holds High - Low + 1 slots so both ends are included; Low 1 and High 3
            // give {1, 2, 3}.
            int[] n = new int[m+ 1];
            for (int i = 0; i <= n.Length-1; i++)
            {
                n[i] = Low + i;
            }
            RemainNo = new List<int>();
            RemainNo.AddRange(n);
        }

        public int newRandNo()
        {
            // Once the pool is empty, m_rd is left alone and the last drawn value comes back
            // again.
            if (RemainNo.Count != 0)
            {
                int i = rd.Next(0, RemainNo.Count);
                m_rd = RemainNo[i];
                RemainNo.RemoveAt(i);
            }
            return m_rd;
        }
    }
}
