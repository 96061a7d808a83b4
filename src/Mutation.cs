namespace GeneticOperators
{
    public class Mutation
    {
        //Simple Mutation Operator just flip a bit. 
        public static char MutateBit(char c)
        {
            // Any character other than '0' becomes '0'.
            if (c == '0')
                return '1';
            else
                return '0';
        }
    }
}
