using System;
using System.Collections.Generic;

using TheoryLibrary;
using static TheoryLibrary.Enums;

namespace SYRANO.Objects
{
    internal sealed class RandomGenerator
    {
        /// <summary>
        /// Shared by every caller. The seed is only the millisecond part of the clock, so it is one
        /// of 1000 values.
        /// </summary>
        static Random random_ = new Random(DateTime.Now.Millisecond);

        /// <summary>
        /// Returns a random element of the Degree enumerator.
        /// </summary>
        public static Degree GetRandomDegree()
        {
            // Next excludes its upper bound, hence the +1 so subtonic can be picked. This assumes
            // tonic to subtonic are contiguous integers.
            return (Degree)random_.Next((int)Degree.tonic, (int)Degree.subtonic + 1);
        }
        /// <summary>
        /// Returns a list of random Duration elements between the
        /// given minimum and maximum.
        /// </summary>
        /// <param name="minimum">The minimum length of the durations.</param>
        /// <param name="maximum">The maxiumm length of the durations.</param>
        public static Duration[] GetRandomDurations(Duration minimum, Duration maximum, int beats)
        {
            /*     
                       MINIMUM                    MAXIMUM
             HERE        |                          |
                ^      [0]  [1]  [2]  [3]  [4]  [5]  [6]
                .       .    .         .         .    .
             whole    half  quarter eighth  8th    32nd 64th
             dotted  2DOT
             half   3DOT
                    4DOT

             NOTE: Our Duration values for actual lengths are 96 = WHOLE,
             48 = HALF, 24 = QUARTER, etc.
             */

            int[] values = (int[])Enum.GetValues(typeof(Duration));

            // These hold array indexes, not tick values. Lower index means shorter duration, as in
            // the diagram. A bound not found in the enum leaves its index at 0.
            int minValue = 0;
            int maxValue = 0;
            for (int i = 0; i < values.Length; ++i)
            {
                if (values[i] == (int)minimum)
                    minValue = i;
                if (values[i] == (int)maximum)
                    maxValue = i;
            }

            List<Duration> returnDurations = new List<Duration>();
            // i counts ticks already filled. Every pick is checked to fit, so the total ends at
            // exactly PPQ * beats. If beats is zero or negative, the result is empty.
            for (int i = 0; i < (Constants.PPQ * beats); )
            {                
                int index = 0;

                // if durations elongate into next measure, use a shorter duration;
                // if even the minimum does, shorter ones fill the rest
                while (minValue > 0 && i + values[minValue] > (Constants.PPQ * beats)) minValue--;
                bool tooLong = false;
                // Retry until the pick fits the remaining space. Shrinking minValue above keeps at
                // least one index that fits whenever values[0] does.
                do
                {
                    index = random_.Next(minValue, maxValue + 1);
                    tooLong = (i + values[index] > (Constants.PPQ * beats));
                } while (tooLong);                
                
                returnDurations.Add((Duration)values[index]);
                i += values[index];
            }

            return returnDurations.ToArray();
        }
        /// <summary>
        /// Takes an existing Duration[] and scales it up or down as
        /// needed to fit within minimum and maximum.
        /// </summary>
        public static Duration[] ResizeDurations(Duration[] target, Duration minimum, Duration maximum, int beats)
        {            
            // Running tick total of the durations kept so far.
            int absDuration = 0;

            int measureLength = (Constants.PPQ * beats);

            List<Duration> returnDuration = new List<Duration>();

            // Once the measure is full, the remaining target elements are dropped.
            for (int i = 0; i < target.Length && absDuration < measureLength; ++i)
            {
                Duration dur = target[i];

                // if the target duration is too small, *2;
                while (dur < minimum)
                    dur = (Duration)Enum.ToObject(typeof(Duration), (int)dur * 2);

                // if the target duration is too big, /2;
                while (dur > maximum || absDuration + (int)dur > measureLength)
                    dur = (Duration)Enum.ToObject(typeof(Duration), (int)dur / 2);

                // add this new duration to our array
                returnDuration.Add(dur);
                absDuration += (int)dur;
                
            }

            // if we didn't fill the measure with the current durations,
            // ie, absDuration still < measureLength, then we need to generate
            // more durations to fill
            if(absDuration < measureLength)
            {
                // Example: with diff = 2 * PPQ + r, two whole beats are filled randomly and the
                // leftover r is filled by the loop below.
                int diff = measureLength - absDuration;
                int measures = diff / Constants.PPQ;

                Duration[] addDur = RandomGenerator.GetRandomDurations(minimum, maximum, measures);
                returnDuration.AddRange(addDur);

                // a gap shorter than a beat takes the longest durations that fit
                for (int gap = diff % Constants.PPQ, dur = (int)maximum; gap > 0; dur /= 2)
                    while (dur <= gap)
                    {
                        returnDuration.Add((Duration)dur);
                        gap -= dur;
                    }
            }

            return returnDuration.ToArray();
        }

        /// <summary>
        /// Returns a random integer between the two parameters.
        /// </summary>
        public static int GetRandomInt(int minimum, int maximum)
        {
            // Both bounds are inclusive. maximum must be below int.MaxValue so that maximum + 1
            // does not overflow.
            return random_.Next(minimum, maximum + 1);
        }

        /// <summary>
        /// Returns a random boolean value.
        /// </summary>
        public static bool GetRandomBool()
        {
            // Next(0, 2) yields 0 or 1.
            return (random_.Next(0, 2) == 1);
        }

        /// <summary>
        /// Returns a true/false based on a probability value
        /// between 0.0 - 1.0.
        /// </summary>
        /// <param name="probability">Must be between 0.0 and 1.0.</param>
        public static bool GetRandomBool(double probability)
        {
            if (probability < 0 || probability > 1)
                throw new ArgumentOutOfRangeException(
                    "probability must be between 0 and 1");

            if (probability == 0)
                return false;

            // NextDouble is in [0, 1), so a probability of 1 always returns true.
            return random_.NextDouble() < probability;
        }

        /// <summary>
        /// Returns a random Inversion parameter.
        /// </summary>
        public static Inversion GetRandomInversion()
        {
            // Inclusive of third; assumes first to third are contiguous integers.
            return (Inversion)random_.Next((int)Inversion.first, (int)Inversion.third + 1);
        }

    }
}
