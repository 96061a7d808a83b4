/*
 * Pins down BinaryChromosome with xUnit facts on encoding, decoding, range scaling, uniform
 * crossover and BitArray printing, and most of them share one 5-bit chromosome over 0 to 10.
 */
using System;
using System.Collections;
using Xunit;

namespace GeneticOperators.Tests
{
    public class BinaryChromosomeTests
    {
        private BinaryChromosome _chromosome = new BinaryChromosome(5, 10, 0);

        [Fact]
        public void CreateChromosomeFromIntPadsOrKeepsLeftmostBits()
        {
            Assert.Equal("00110", _chromosome.CreateChromosome(6));
            // 100 is 1100100 in binary, which is longer than five bits, so only its leftmost five
            // bits, 11001, are kept.
            Assert.Equal("11001", _chromosome.CreateChromosome(100));
            Assert.Equal("00000", _chromosome.CreateChromosome(0));
        }

        [Fact]
        public void DecodeChromosomeReadsLeftmostAsMostSignificant()
        {
            Assert.Equal(5, _chromosome.DecodeChromosome("101"));
            // A non-binary character is read as a zero bit here.
            Assert.Equal(5, _chromosome.DecodeChromosome("x01"));
            Assert.Equal(0, _chromosome.DecodeChromosome(""));
        }

        [Fact]
        public void BinaryValueToDoubleMapsOntoRangeAndRounds()
        {
            Assert.Equal(10, _chromosome.BinaryValueToDouble(0, 10, 4, 15, 2));
            Assert.Equal(0, _chromosome.BinaryValueToDouble(0, 10, 4, 0, 2));
            // With 4 bits each step is 10 / 15 ≈ 0.667, and rounding to two places gives 0.67.
            Assert.Equal(0.67, _chromosome.BinaryValueToDouble(0, 10, 4, 1, 2));
        }

        [Fact]
        public void CreateChromosomeFromFloatEncodesValueOnRange()
        {
            BinaryChromosome chromosome = new BinaryChromosome(6, 20, 4);
            // This is half of one step on the 6-bit grid (16 / 63 ≈ 0.254), the most a round trip
            // may drift.
            double halfStep = (20 - 4) / 63.0 / 2;

            Assert.Equal("111111", chromosome.CreateChromosome(20f));
            Assert.Equal("000000", chromosome.CreateChromosome(4f));
            int binary = chromosome.DecodeChromosome(chromosome.CreateChromosome(9.3f));
            Assert.InRange(chromosome.BinaryValueToDouble(4, 20, 6, binary, 6), 9.3 - halfStep, 9.3 + halfStep);
        }

        [Fact]
        public void UniformCrossOverKeepsSharedBitsAndMixesTheOthers()
        {
            Assert.Equal("11110000", _chromosome.UniformCrossOver("11110000", "11110000"));
            int[] ones = new int[4];
            for (int i = 0; i < 200; i++)
            {
                string child = _chromosome.UniformCrossOver("11001100", "11000011");
                Assert.StartsWith("1100", child);
                for (int j = 0; j < 4; j++)
                    ones[j] += child[4 + j] - '0';
            }
            // Each differing position must come out as 1 at least once and as 0 at least once in
            // 200 children, so neither parent always wins.
            Assert.All(ones, n => Assert.InRange(n, 1, 199));
            // A second parent shorter than the first is indexed past its end.
            Assert.Throws<IndexOutOfRangeException>(() => _chromosome.UniformCrossOver("1100", "110"));
        }

        [Fact]
        public void PrintBitArrayPrintsHighestIndexFirst()
        {
            Assert.Equal("001", _chromosome.PrintBitArray(new BitArray(new[] { true, false, false })));
        }
    }
}
