/*
 * Checks that MutateBit turns '0' into '1', and turns both '1' and a non-binary character into
 * '0'.
 */
using Xunit;

namespace GeneticOperators.Tests
{
    public class MutationTests
    {
        [Fact]
        public void MutateBitFlipsZeroAndTurnsAnythingElseToZero()
        {
            Assert.Equal('1', Mutation.MutateBit('0'));
            Assert.Equal('0', Mutation.MutateBit('1'));
            Assert.Equal('0', Mutation.MutateBit('x'));
        }
    }
}
