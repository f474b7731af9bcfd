/*
 * Reduces a long series to about MaxAllowedDataPoints chart points by cutting it into fixed-size
 * groups and emitting two points per full group. Y keeps each group's minimum and maximum in the
 * order they occurred, so spikes survive; X keeps the samples at the quarter and three-quarter
 * positions of the group. Set MaxAllowedDataPoints, then ValuesCount, then call Reset before
 * feeding values. AddValueX and AddValueY keep separate counters, so the two lists only stay the
 * same length if both get the same number of values.
 */
using System;
using System.Collections;

namespace SoldeVo
{
    public class DataResampler
    {
        private int m_ValuesCount;
        private int groupSize;
        private double xValueQ1;
        private double xValueQ3;
        private int groupCounterX;
        private double minY;
        private double maxY;
        private int currentYMinIndex;
        private int currentYMaxIndex;
        private int groupCounterY;
        private int nMaxAllowedDataPoints = 400;
        internal ArrayList arrValuesY = new ArrayList();
        internal ArrayList arrValuesX = new ArrayList();

        public DataResampler()
        {

        }

        internal int ValuesCount
        {
            set
            {
                this.m_ValuesCount = Math.Max(0, value);
                // Example: 10000 values with the default 400 give 2*(10000/400)=50 per group, so
                // 200 groups add two points each, 400 in all. Values left over in an unfilled last
                // group are never emitted.
                this.groupSize = 2 * (this.m_ValuesCount / this.nMaxAllowedDataPoints);
            }

            get
            {
                return this.m_ValuesCount;
            }
        }

        internal int MaxAllowedDataPoints
        {
            set
            {
                // The group size is only worked out in the ValuesCount setter, so this must be set
                // before it.
                this.nMaxAllowedDataPoints = value;
            }

            get
            {
                return this.nMaxAllowedDataPoints;
            }
        }

        internal void Reset()
        {
            // These opposite extremes make the first value of a group become both its min and its
            // max.
            minY = double.MaxValue;
            maxY = double.MinValue;
            arrValuesY.Clear();
            groupCounterY = 0;
            groupCounterX = 0;
            arrValuesX.Clear();
        }

        internal void ReverseData()
        {
            // Both lists are reversed together, so each X pair stays aligned with its Y pair.
            arrValuesY.Reverse();
            arrValuesX.Reverse();
        }

        internal void AddValueY(double y)
        {
            groupCounterY++;

            if (y > maxY)
            {
                maxY = y;
                // The index counts from 1 within the group and is compared with the min index when
                // the group is flushed.
                currentYMaxIndex = groupCounterY;
            }

            if (y < minY)
            {
                minY = y;
                currentYMinIndex = groupCounterY;
            }

            if (groupCounterY >= groupSize)
            {
                // keep the order in which the extremes occurred
                if (currentYMinIndex < currentYMaxIndex)
                {
                    arrValuesY.Add(minY);
                    arrValuesY.Add(maxY);
                }
                else
                {
                    arrValuesY.Add(maxY);
                    arrValuesY.Add(minY);
                }

                maxY = double.MinValue;
                minY = double.MaxValue;
                groupCounterY = 0;
            }
        }

        internal void AddValueX(double x)
        {
            groupCounterX++;

            // With groupSize 50 this takes the 12th and the 37th value of each group.
            if (groupCounterX == groupSize / 4)
            {
                xValueQ1 = x;
            }

            if (groupCounterX == 3 * groupSize / 4)
            {
                xValueQ3 = x;
            }

            if (groupCounterX >= groupSize)
            {
                arrValuesX.Add(xValueQ1);
                arrValuesX.Add(xValueQ3);
                groupCounterX = 0;
            }
        }
    }
}
