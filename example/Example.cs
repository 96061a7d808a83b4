/*
 * Prints one sample result of each encoding, decoding, crossover and mutation operation for an
 * 8-bit chromosome on the range 0 to 10.
 */
#:project ../src/GeneticOperators.csproj
using GeneticOperators;

BinaryChromosome chromosome = new BinaryChromosome(8, 10, 0);

string fromInt = chromosome.CreateChromosome(6);
Console.WriteLine($"CreateChromosome(6): {fromInt}");
Console.WriteLine($"DecodeChromosome({fromInt}): {chromosome.DecodeChromosome(fromInt)}");
// 255 has all eight bits set, which is the top of the range.
Console.WriteLine($"BinaryValueToDouble(0, 10, 8, 255, 2): {chromosome.BinaryValueToDouble(0, 10, 8, 255, 2)}");
Console.WriteLine($"CreateChromosome(5f): {chromosome.CreateChromosome(5f)}");
Console.WriteLine($"UniformCrossOver(11110000, 11001100): {chromosome.UniformCrossOver("11110000", "11001100")}");
Console.WriteLine($"MutateBit('0'): {Mutation.MutateBit('0')}");
