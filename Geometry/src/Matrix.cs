namespace Geometry
{
    /// <summary>
    /// A rows x columns matrix of doubles, read and written by [row, column] from 0.
    /// </summary>
    public class Matrix
    {
        private readonly double[,] _Values;

        public Matrix(int rows, int columns)
        {
            _Values = new double[rows, columns];
        }

        public double this[int row, int column]
        {
            get { return _Values[row, column]; }
            set { _Values[row, column] = value; }
        }
    }
}
