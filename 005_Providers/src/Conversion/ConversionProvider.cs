using System.Collections.Generic;
using Common.Enums;
using Common.Extensions;
using UnitsNet;

namespace Providers.Conversion
{
    /// <summary>
    /// The conversion provider that the program registers in the service locator. Levels (Z) are
    /// taken in m and shown in m or ft.
    /// </summary>
    public class ConversionProvider : IConversionProvider
    {
        private readonly Dictionary<DataValueType, object> _items = new Dictionary<DataValueType, object>
        {
            { DataValueType.Z, new ConversionItem<Length>(x => Length.FromMeters(x), (x, unitSystem) => x.FromMetersOrFeet(unitSystem)) }
        };

        public object Get(DataValueType dataValueType)
        {
            return _items[dataValueType];
        }
    }
}
