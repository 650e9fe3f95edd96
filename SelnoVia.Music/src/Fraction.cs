/*
 * Holds a fraction as public numerator and denominator, and + adds two by cross-multiplying and
 * then dividing both parts by their greatest common divisor, found by Euclid's remainder loop.
 */
namespace SelnoVia.Music
{
  public class Fraction
  {
    public int num;
    public int den;

    public Fraction(int num, int den)
    {
      this.num = num;
      this.den = den;
    }

    /// <summary>
    /// The sum in lowest terms: 1/4 + 1/8 = 3/8.
    /// </summary>
    public static Fraction operator +(Fraction left, Fraction right)
    {
      int num = left.num * right.den + right.num * left.den;
      int den = left.den * right.den;
      int divisor = GreatestCommonDivisor(num, den);
      return new Fraction(num / divisor, den / divisor);
    }

    private static int GreatestCommonDivisor(int a, int b)
    {
      while (b != 0)
      {
        int rest = a % b;
        a = b;
        b = rest;
      }
      // Both zero gives 1, so a 0/0 sum is divided by 1 rather than by zero.
      return a == 0 ? 1 : a;
    }
  }
}
