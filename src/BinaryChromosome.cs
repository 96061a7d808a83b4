/*
 * Converts real numbers to fixed-width bit strings and back, and breeds two bit strings by uniform
 * crossover. A value in [_min, _max] is scaled onto 0 to 2^_precision − 1 and written most
 * significant bit first; DecodeChromosome and BinaryValueToDouble reverse this. BitArray index 0
 * is the lowest bit, so PrintBitArray and UniformCrossOver reverse the order when converting.
 * Every crossover draws from one shared Random.
 */
using System;
using System.Collections;

namespace GeneticOperators
{
    public class BinaryChromosome
    {
        private int _precision;
        private int _max;
        private int _min;
        /// <summary>
        /// The tick count is reduced modulo int.MaxValue so the seed fits the int constructor.
        /// </summary>
        private Random _random = new Random((int)(DateTime.Now.Ticks % int.MaxValue));

        public BinaryChromosome(int Precision, int Max, int Min)
        {
            _precision = Precision;
            _max = Max;
            _min = Min;
        }

        public double BinaryValueToDouble(int Cmin, int Cmax, int Lenght, int Binary, int Precision)
        {
            // Example: Cmin 0, Cmax 10, Lenght 4, Binary 15 gives 0 + 15/15 × 10 = 10.
            return Math.Round(Cmin + ((Binary) / (Math.Pow(2, Lenght) - 1)) * (Cmax - Cmin), Precision);
        }

        public string CreateChromosome(float x)
        {
            double y = 0;

            y = (x - _min) / (double)(_max - _min);
            // Example: x 5, _min 0, _max 10, _precision 4 gives y 0.5, then Round(7.5) = 8 (rounds
            // to even), printed as "1000".
            y = Math.Round(y * (Math.Pow(2, _precision) - 1));

            // The bytes hold the whole number y, lowest bit first, so shrinking Length keeps its
            // _precision bits.
            byte[] bytes = BitConverter.GetBytes((long)y);
            BitArray bits = new BitArray(bytes);
            bits.Length = _precision;
            return PrintBitArray(bits);
        }

        public int DecodeChromosome(string Chromosome)
        {
            int length = Chromosome.Length - 1;
            int sum = 0;

            foreach (char c in Chromosome)
            {
                if (c != '0')
                {
                    // Any character other than '0' counts as a 1, weighted by its place from the
                    // right: "101" gives 4 + 1 = 5.
                    sum += Convert.ToInt32(Math.Pow(2, length));
                }
                length--;
            }
            return sum;
        }

        public string CreateChromosome(int x)
        {
            string chromosome = "";

            // The do-while makes x = 0 produce "0" rather than an empty string.
            do
            {
                if (x % 2 == 1)
                {
                    chromosome = "1" + chromosome;
                }
                else
                {
                    chromosome = "0" + chromosome;
                }
                x = x / 2;
            } while (x >= 1);

            if (chromosome.Length < _precision)
            {
                for (int i = chromosome.Length; i < _precision; i++)
                    chromosome = "0" + chromosome;
            }
            else
            {
                // Longer results keep the leftmost bits: _precision 4 and x 37 ("100101") give
                // "1001".
                chromosome = chromosome.Substring(0, _precision);
            }

            return chromosome;
        }

        public string PrintBitArray(BitArray ba)
        {
            string result = "";
            for (int i = ba.Count - 1; i >= 0; i--)
            {
                result = result + Convert.ToInt16(ba[i]);
            }
            return result;
        }

        private bool GetBooleanValue(char c)
        {
            if (c == '0')
            {
                return false;
            }
            return true;
        }

        //Uniform Cross-Over for binary encoding. 
        public string UniformCrossOver(string ParentAChromsome, string ParentBChromsome)
        {
            bool[] ChromosomeABooleanArray = new bool[ParentAChromsome.Length];
            bool[] ChromosomeBBooleanArray = new bool[ParentBChromsome.Length];

            for (int i = 0; i < ParentAChromsome.Length; i++)
            {
                // Reversed so the string's last character lands at BitArray index 0; both parents
                // must have the same length.
                ChromosomeABooleanArray[ParentAChromsome.Length - 1 - i] = GetBooleanValue(ParentAChromsome[i]);
                ChromosomeBBooleanArray[ParentAChromsome.Length - 1 - i] = GetBooleanValue(ParentBChromsome[i]);
            }

            BitArray ParentA = new BitArray(ChromosomeABooleanArray);
            BitArray ParentB = new BitArray(ChromosomeBBooleanArray);

            BitArray Child = new BitArray(ParentA.Count);
            BitArray Mask = new BitArray(ParentA.Count);
            for (int i = 0; i < ParentA.Count; i++)
            {
                Mask[i] = Convert.ToBoolean(_random.Next(2));
            }

            BitArray XORMask = new BitArray(ParentA);
            XORMask.Xor(ParentB);
            XORMask.And(Mask);

            BitArray ChildWithORMask = new BitArray(ParentA.And(ParentB));

            // Child = (A AND B) OR ((A XOR B) AND Mask): bits where the parents agree are kept,
            // and where they differ the random mask picks the bit.
            Child = ChildWithORMask.Or(XORMask);

            return PrintBitArray(Child);
        }
    }
}
