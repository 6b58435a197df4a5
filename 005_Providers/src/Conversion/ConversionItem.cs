using System;
using Common.Enums;
using UnitsNet;

namespace Providers.Conversion
{
    /// <summary>
    /// Turns a number in the system unit into a quantity T, and a quantity into the text shown in
    /// a unit system.
    /// </summary>
    public class ConversionItem<T>
    {
        private readonly Func<double, T> _toSystem;
        private readonly Func<T, UnitSystem, string> _fromString;

        public ConversionItem(Func<double, T> toSystem, Func<T, UnitSystem, string> fromString)
        {
            _toSystem = toSystem;
            _fromString = fromString;
        }

        public T ToSystem(double value)
        {
            return _toSystem(value);
        }

        public string FromString(T value, UnitSystem unitSystem)
        {
            return _fromString(value, unitSystem);
        }
    }
}
