/*
 * Immutable pair of two values fixed at construction; ToString is their only output, printed as
 * (first, second).
 */
using System;

namespace MELVATIA.SIAP.Entidades.Grupos
{
    /// <summary>
    /// Par de valores
    /// </summary>
    [Serializable]
    public class Tupla<T1, T2>
    {
        private readonly T1 elemento1;
        private readonly T2 elemento2;

        public Tupla(T1 elemento1, T2 elemento2)
        {
            this.elemento1 = elemento1;
            this.elemento2 = elemento2;
        }

        public override string ToString()
        {
            // Null elements print as empty text.
            return "(" + elemento1 + ", " + elemento2 + ")";
        }
    }
}
